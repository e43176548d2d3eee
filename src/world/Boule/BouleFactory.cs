/*
 * Builds boule descriptions for shields, spider parts, triceratops, train, turrets and snake, with
 * each static method returning a new description instance per call. Most methods look up a tile
 * set by name in pGameData.TileSets and pass fixed layer, expiry and flag values to a description
 * constructor. They then adjust fields such as m_manualDrawOnly, rotationCenter, the radii or
 * m_DeliverDamageToEnnemy. Two of those fields matter elsewhere: BouleCorpSerpentDraw reads isCorp
 * to decide whether a segment recolours, and HitableBoule reads m_DeliverDamageToEnnemy to decide
 * whether a hit reaches the owner's AI.
 */
using GameInstanceNameSpace;
using System;
using Microsoft.Xna.Framework;
namespace world.Boule
{
	public class BouleFactory
	{
		/// <summary>
		/// Shared speed factor passed to the snake body and tail ground descriptions, so they all
		/// move at the same rate. As a public const, its value is compiled into any code that reads
		/// it.
		/// </summary>
		public const float SNAKE_MOVE_FACTOR = 0.3f;
		

		
		public static BouleShieldDescription CreateBouleShieldDescription(GameData pGameData)
		{
			
			// Expiry is 430 here, where every other description in this class passes -1.
			return new BouleShieldDescription(pGameData, 7,pGameData.TileSets["BouleShield30"], 430L, 
				1f, 0.1f,
				25, 5,
				true,true,false,false
				);
		}
		
		
		/// <summary>
		/// Same tile set, expiry and flags as CreateBouleShieldDescription. Only 1f becomes 1.5f,
		/// and 25, 5 become 50, 12.
		/// </summary>
		public static BouleShieldDescription CreateBouleSuperShieldDescription(GameData pGameData)
		{
			
			return new BouleShieldDescription(pGameData, 7,pGameData.TileSets["BouleShield30"], 430L, 
				1.5f, 0.1f,
				50, 12,
				true,true,false,false
				);
		}
		
		public static BouleSpiderTeteDescription CreateBouleSpiderTeteDescription(GameData pGameData)
		{
			BouleSpiderTeteDescription desc = new BouleSpiderTeteDescription(pGameData, 5,
				pGameData.TileSets["spiderH111"], -1L, 
				2,false,false,true,false
			);
			
			// Spider parts are flagged m_manualDrawOnly. The head, neck and antenna share the same
			// flag pattern except for the last boolean, which is false only for the head.
			desc.m_manualDrawOnly = true;
			
			return desc;
		}
		
		public static BouleSpiderCouDescription CreateBouleSpiderCouDescription(GameData pGameData)
		{
			BouleSpiderCouDescription desc = new BouleSpiderCouDescription(pGameData, 5,
				pGameData.TileSets["spiderCou42"], -1L, 
				2,false,false,true,true
			);
			
			desc.m_manualDrawOnly = true;
			
			return desc;
		}
		
		public static BouleSpiderAntenneDescription CreateBouleSpiderAntenneDescription(GameData pGameData)
		{
			BouleSpiderAntenneDescription desc = new BouleSpiderAntenneDescription(pGameData, 3,
				pGameData.TileSets["spiderAntenne21"], -1L, 
				2,false,false,true,true
			);
			
			desc.m_manualDrawOnly = true;
			
			return desc;
		}				
		
		/// <summary>
		/// Every leg turns off m_autoAdjustRotRad and sets its own rotationCenter. Only leg 1 on
		/// each side also shifts its anchor by -PI/2.
		/// </summary>
		public static HitableAutoPosBouleDescription CreateBouleSpiderLeftLeg1Description(GameData pGameData)
		{
			HitableAutoPosBouleDescription desc = new HitableAutoPosBouleDescription(
				pGameData, 7,
				pGameData.TileSets["spiderLeftLeg1_50_50"], -1L, 
				0);
			desc.m_manualDrawOnly = true;
			desc.m_autoAdjustRotRad = false;
			desc.m_AnchorRadDecal = (float)(-Math.PI / 2);//origine en bas à droite, le tileset regle le décalage ensuite
			desc.rotationCenter = new Vector2(39f,42f);//game map pixel from right bottom corner
			
			return desc;
		}
		
		public static HitableAutoPosBouleDescription CreateBouleSpiderLeftLeg2Description(GameData pGameData)
		{
			HitableAutoPosBouleDescription desc = new HitableAutoPosBouleDescription(
				pGameData, 7,
				pGameData.TileSets["spiderLeftLeg2_35_12"], -1L, 
				0);
			desc.m_manualDrawOnly = true;
			desc.m_autoAdjustRotRad = false;
			desc.rotationCenter = new Vector2(33f,5f);//game map pixel from right bottom corner
			
			return desc;
		}
		public static HitableAutoPosBouleDescription CreateBouleSpiderLeftLeg3Description(GameData pGameData)
		{
			HitableAutoPosBouleDescription desc = new HitableAutoPosBouleDescription(
				pGameData, 7,
				pGameData.TileSets["spiderLeftLeg3_21_91"], -1L, 
				0);
			desc.m_manualDrawOnly = true;
			desc.m_autoAdjustRotRad = false;
			desc.rotationCenter = new Vector2(18f,1f);//game map pixel from right bottom corner
			
			
			return desc;
		}
		
		/// <summary>
		/// Right-leg rotation centres mirror the left ones horizontally with y unchanged: 39
		/// becomes 10, 33 becomes 1 and 18 becomes 2, so the x pairs sum to 49, 34 and 20 for legs
		/// 1, 2 and 3.
		/// </summary>
		public static HitableAutoPosBouleDescription CreateBouleSpiderRightLeg1Description(GameData pGameData)
		{
			HitableAutoPosBouleDescription desc = new HitableAutoPosBouleDescription(
				pGameData, 7,
				pGameData.TileSets["spiderRightLeg1_50_50"], -1L, 
				0);
			desc.m_manualDrawOnly = true;
			desc.m_AnchorRadDecal = (float)(-Math.PI / 2);//origine en bas à droite, le tileset regle le décalage ensuite
			desc.m_autoAdjustRotRad = false;
			desc.rotationCenter = new Vector2(10f,42f);//game map pixel from right bottom corner
			
			return desc;
		}
		
		public static HitableAutoPosBouleDescription CreateBouleSpiderRightLeg2Description(GameData pGameData)
		{
			HitableAutoPosBouleDescription desc = new HitableAutoPosBouleDescription(
				pGameData, 7,
				pGameData.TileSets["spiderRightLeg2_35_12"], -1L, 
				0);
			desc.m_manualDrawOnly = true;
			desc.m_autoAdjustRotRad = false;
			desc.rotationCenter = new Vector2(1f,5f);//game map pixel from right bottom corner
			
			return desc;
		}
		public static HitableAutoPosBouleDescription CreateBouleSpiderRightLeg3Description(GameData pGameData)
		{
			HitableAutoPosBouleDescription desc = new HitableAutoPosBouleDescription(
				pGameData, 7,
				pGameData.TileSets["spiderRightLeg3_21_91"], -1L, 
				0);
			desc.m_manualDrawOnly = true;
			desc.m_autoAdjustRotRad = false;
			desc.rotationCenter = new Vector2(2f,1f);//game map pixel from right bottom corner
			
			
			return desc;
		}
		
		
		public static BouleTriceratopsDescription CreateBouleTriceratopsTeteDescription(GameData pGameData)
		{

			
			// The head differs from the rump, shoulder and centre descriptions only in its third
			// boolean, which is true instead of false.
			return new BouleTriceratopsDescription(pGameData, 5,pGameData.TileSets["BullHead"], -1L, 
				0, false, false,true,true);

		}
		public static BouleTriceratopsDescription CreateBouleTriceratopsCulDescription(GameData pgamedata)
		{
			return new BouleTriceratopsDescription(pgamedata,5,pgamedata.TileSets["CulTriceratops_64"],-1L,
											0, false, false, false, true);
		}
		
		public static BouleTriceratopsDescription CreateBouleTriceratopsEpauleDescription(GameData pgamedata)
		{
			return new BouleTriceratopsDescription(pgamedata,5,pgamedata.TileSets["EpauleTriceratops_64"],-1L,
											0, false, false, false, true);
		}

		public static BouleTriceratopsDescription CreateBouleTriceratopsCentreDescription(GameData pgamedata)
		{
			return new BouleTriceratopsDescription(pgamedata,5,pgamedata.TileSets["TriceratopsCentre64"],-1L,
			                                       0, false, false, false, true);
		}
		
		/// <summary>
		/// The three train descriptions share layer 3 and all flags, and differ only in tile set
		/// and the last integer: 1000, 1500 and 10000.
		/// </summary>
		public static BouleTrainWagonTeteDescription CreateBouleTrainTeteDescription(GameData pgamedata)
		{
			BouleTrainWagonTeteDescription description = new BouleTrainWagonTeteDescription(pgamedata, 3, pgamedata.TileSets["TrainHead"], -1L, 1,
			                                                                                false, false, false, false, 1000);
			return description;
								
		}		
		
		public static BouleTrainWagon1Description CreateBouleTrainWagon1Description(GameData pgamedata)
		{
			BouleTrainWagon1Description description = new BouleTrainWagon1Description(pgamedata, 3, pgamedata.TileSets["TrainWagon"], -1L, 1,
			                                                                                false, false, false, false, 1500);
			return description;
								
		}
		
		public static BouleTrainWagon2Description CreateBouleTrainWagon2Description(GameData pgamedata)
		{
			BouleTrainWagon2Description description = new BouleTrainWagon2Description(pgamedata, 3, pgamedata.TileSets["TrainWagon2"], -1L, 1,
			                                                                                false, false, false, false, 10000);
			return description;
								
		}
		public static HitableAutoPosBouleDescription CreateBouleTrainWagon1TopDescription(GameData pgamedata)
		{
			return new HitableAutoPosBouleDescription(pgamedata,5, pgamedata.TileSets["TrainWagonTop"], -1L 	,0);
		}	
		public static HitableAutoPosBouleDescription CreateBouleTrainWagon2TopDescription(GameData pgamedata)
		{
			return new HitableAutoPosBouleDescription(pgamedata,5, pgamedata.TileSets["TrainWagon2Top"], -1L 	,0);
		}
		public static HitableAutoPosBouleDescription CreateBouleTrainWagon2OmbreDescription(GameData pgamedata)
		{
			var maDesc = new HitableAutoPosBouleDescription(pgamedata,5, pgamedata.TileSets["TrainWagon2Ombre"], -1L 	,0);
			// Same as the top descriptions apart from m_alpha, which is set to 150 after
			// construction.
			maDesc.m_alpha = 150;
			return maDesc;
		}
		public static BouleTrainWagon1PorteDescription CreateBouleTrainWagon1PorteDescription(GameData pgamedata)
		{

			// Shares the final 1500 with CreateBouleTrainWagon1Description and sets its own
			// rotation centre.
			BouleTrainWagon1PorteDescription bouleporte = new BouleTrainWagon1PorteDescription(pgamedata,5,pgamedata.TileSets["TrainWagonPorte"], -1L,1,false,false,false,false,1500);
			bouleporte.rotationCenter = new Vector2(105f,128f);
			return bouleporte;
		}
		public static BouleTrainWagon2PorteDescription CreateBouleTrainWagon2PorteDescription(GameData pgamedata)
		{

			// Uses the shorter constructor form, with no final integer and the last two flags
			// true, unlike the wagon 1 door.
			BouleTrainWagon2PorteDescription bouleporte = new BouleTrainWagon2PorteDescription(pgamedata,5,pgamedata.TileSets["TrainWagon2Porte188_34"], -1L,1,false,false,true,true);
			
			return bouleporte;
		}										
		public static BouleTourelleCannonDescription CreateBouleTourelleCannonDescription(GameData pgamedata)
		{
			
			BouleTourelleCannonDescription boulecanon = new BouleTourelleCannonDescription(pgamedata,5, pgamedata.TileSets["TourelleCanon64"],-1L,0,false,false,false,false);
			boulecanon.rotationCenter = new Vector2(21f,12f);
			return boulecanon;
		}
		/// <summary>
		/// Train cannon and mortar differ only in tile set. Both use layer 4 and rotation centre
		/// (27,24), unlike the layer 5 standalone cannon at (21,12).
		/// </summary>
		public static BouleTourelleCannonDescription CreateBouleTourelleCannonTrainDescription(GameData pgamedata)
		{
			BouleTourelleCannonDescription boulecanon = new BouleTourelleCannonDescription(pgamedata,4, pgamedata.TileSets["turretTrain_canon56"],-1L,0,false,false,false,false);
			boulecanon.rotationCenter = new Vector2(27f,24f);
			return boulecanon;			
		}
		public static BouleTourelleCannonDescription CreateBouleTourelleMortarTrainDescription(GameData pgamedata)
		{
			BouleTourelleCannonDescription boulecanon = new BouleTourelleCannonDescription(pgamedata,4, pgamedata.TileSets["turretTrain_mortar56"],-1L,0,false,false,false,false);
			boulecanon.rotationCenter = new Vector2(27f,24f);
			return boulecanon;			
		}
		

		/// <summary>
		/// The snake head reuses the triceratops description type through the extended constructor,
		/// adding two more flags, a radial acceleration gain of 0.2 and a final 1f.
		/// </summary>
		public static BouleTriceratopsDescription CreateBouleSnakeHeadDescription(GameData pGameData)
		{
			
			//collide
			const float GAIN_RADIAL_ACCELERATION = 0.2f;
			
			return new BouleTriceratopsDescription(pGameData, 5,pGameData.TileSets["TeteSerpent256"], -1L, 
				2, false, false,true,
			                                       true, true, GAIN_RADIAL_ACCELERATION, 1f);

		}
		
		public static BouleCorpSerpentDrawDescription CreateBouleSnakeBodyDrawDescription(GameData pGameData)
		{
			

			BouleCorpSerpentDrawDescription desc = new  BouleCorpSerpentDrawDescription(
				pGameData, 3, pGameData.TileSets["CorpSerpent128"], -1L, 
				2, false,false,false,
				false
				);
			// With this off, HitableBoule.Hit drops strikes on the drawn body, so they never reach
			// the owner's AI.
			desc.m_DeliverDamageToEnnemy = false;
			
			return desc;
		}
		
		
		/// <summary>
		/// Tileless, collidable ground boule whose size is set after construction.
		/// </summary>
		public static HitableAutoPosBouleDescription CreateBouleSnakeBodySolDescription(GameData pGameData)
		{
			float REL_SPEED_B = SNAKE_MOVE_FACTOR;//N'est pas operationnel
			
			//Pas de gain accélération
			
			//Pas de taille
			
			HitableAutoPosBouleDescription desc = new  HitableAutoPosBouleDescription(
				pGameData, 3, null, //pas de style graphique
				-1L, 
				2, false,false,true,
				true,//Boule de sol relatif à la carte
				true,
				REL_SPEED_B//Facteur de vitesse
				, 1f //pas de ddecal accel, par défaut
			);
			// 1.2291666 is 59/48, consistent with pixelRadius 59. The tail below uses the same
			// ratio with 85/48.
			desc.rayonBoule= 1.2291666f;
			desc.rayonBouleX= 1.2291666f;
			desc.rayonBouleY= 1.2291666f;
			desc.pixelRadius = 59;
			
			return desc;
		}
		
		
		public static BouleCorpSerpentDrawDescription CreateBouleSnakeQueueDrawDescription(GameData pGameData)
		{
			
			BouleCorpSerpentDrawDescription desc = new  BouleCorpSerpentDrawDescription(
				pGameData, 3, pGameData.TileSets["QueueSerpent"], -1L, 
				2, false,false,false,false
				);
			desc.rotationCenter = new Vector2(85f,1f);//Par défaut c'est un point au centre de la tuile, là j'ai un point en bas a droite à 1 pixel du bord
			// The hit shape is stretched along X: rayonBouleX is 1.7708334 (85/48), while
			// rayonBoule and rayonBouleY are 85 times smaller, matching the x of 85 in
			// rotationCenter.
			desc.rayonBoule= 1.7708334f/85;
			desc.rayonBouleX= 1.7708334f;
			desc.rayonBouleY= 1.7708334f/85;
			desc.pixelRadius = 1;
			
			//Atention, on active pas le collide parce que les rayons soint pas changés
			desc.m_DeliverDamageToEnnemy = false;
			// With isCorp false, BouleCorpSerpentDraw.Tick skips its colour update, so the tail
			// does not blink with the body.
			desc.isCorp = false;
			
			return desc;
		}
			
		/// <summary>
		/// Invisible, tileless, collidable ground boule with map speed factor 0 and acceleration
		/// offset 0. It passes 50 where the snake descriptions pass 2.
		/// </summary>
		public static HitableAutoPosBouleDescription CreateHitableAutoPosPourLittleSnakeBouleDescription(GameData pGameData)
		{
			return new  HitableAutoPosBouleDescription(
				pGameData, 0, //0 pas visible
				null,//pas de style graphique
				-1L, 
				50,
				false,false,true,//Collidable
				true,//Boule de sol relatif à la carte
				false,
				0f//Facteur de vitesse du à la map
				, 0f //pas de ddecal accel, mis en conf player
			);//Le décalage d'accélération est dans la config
		}
		
		
		
		public static HitableAutoPosBouleDescription CreateBouleSnakeQueuePartieInvincibleSolDescription(GameData pGameData)
		{
			
			// Tileless, collidable tail part that moves with SNAKE_MOVE_FACTOR like the body.
			// Strikes on it are not forwarded to the owner.
			HitableAutoPosBouleDescription desc = new  HitableAutoPosBouleDescription(
				pGameData, 3,null,//pas de boul
				-1L, 
				2, false,false,true,true,true,//collidable boule de sol relatif à la map
				SNAKE_MOVE_FACTOR//=7pixel/secondes comme pour le corpds serpent.wav facteur de vitesse physique
				, 1f
			);
			desc.m_DeliverDamageToEnnemy = false;
			
			return desc;
		}
		
		public static HitableAutoPosBouleDescription CreateBouleSnakeQueuePartieDesctructibleDescription(GameData pGameData)
		{
			
			// Same constructor arguments as the invincible tail part, but with a visible tile set.
			// m_DeliverDamageToEnnemy is left at its constructor value instead of being turned
			// off.
			return new  HitableAutoPosBouleDescription(
				pGameData, 3, pGameData.TileSets["QueueSerpentCible55"],
				-1L, 
				2, false,false,true,true,true,//collidable boule de sol relatif à la map
				SNAKE_MOVE_FACTOR//=7pixel/secondes comme pour le corpds serpent.wav facteur de vitesse physique
				, 1f
			);
		}
		
		
		
		
		
		public static HitableAutoPosBouleDescription CreateBouleAutoPosInvincibleSolDescription(GameData pGameData)
		{
			
			// Same arguments and damage setting as
			// CreateBouleSnakeQueuePartieInvincibleSolDescription.
			HitableAutoPosBouleDescription desc = new  HitableAutoPosBouleDescription(
				pGameData, 3,null,//pas de boul
				-1L, 
				2, false,false,true,true,true,//collidable boule de sol relatif à la map
				SNAKE_MOVE_FACTOR//=7pixel/secondes comme pour le corpds serpent.wav facteur de vitesse physique
				, 1f
			);
			desc.m_DeliverDamageToEnnemy = false;
			
			return desc;
		}
		
				
		
	}//Endcl
}//Endns
