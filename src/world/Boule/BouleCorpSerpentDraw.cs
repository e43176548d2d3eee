/*
 * Draws one segment of a big snake boss and, on request, runs a timed spawn sequence that ends by
 * spawning eight little snakes around the segment. StartLittleSnakeSpawn arms the sequence. Each
 * Tick then advances Frame through the thresholds in m_spawnFrameTiming, and on the tick Frame
 * reaches 5 it computes eight positions from the segment's rotation and its description offsets
 * and issues one spawn request per position. For descriptions flagged isCorp, Tick also recolours
 * the segment every tick through getBlinkedBlueAndGreen, which blinks during the sequence and
 * otherwise blends with the owner's colour.
 */
using ZombieGame;
using GameInstanceNameSpace;
using System;
namespace world.Boule
{
	
	
	public class BouleCorpSerpentDraw : HitableBoule {
		
		private bool m_isSpawningSnake;
		/// <summary>
		/// Thresholds are compared with m_spawnTick, which is not reset between frames, so Frame
		/// advances at spawn ticks 20, 30, 40, 50 and 60. The array is static and shared by every
		/// instance.
		/// </summary>
		private static int[] m_spawnFrameTiming = new int[]{20,30,40,50,60};
		/// <summary>
		/// Ticks elapsed since StartLittleSnakeSpawn; it only counts while m_isSpawningSnake is
		/// true.
		/// </summary>
		private long m_spawnTick;
		
		/// <summary>
		/// Supplies the little snake enemy description used by every spawn request.
		/// </summary>
		private BigSnakeAI m_snakeAI;
		
		/// <summary>
		/// Base blue/green level. 128 is the resting value; StartLittleSnakeSpawn raises it to 188,
		/// and it drops by one on each spawning tick.
		/// </summary>
		private int unBlinkedBlueAndGreen = 128;
		
		
		public BouleCorpSerpentDraw(GameData pGameData, int pLayer, BouleDescription pBoulDesc,
		                           float pStartRad, long pExpiryTick, Ennemy pOwner,
		                           
		                           //NOUVEAU PARAM
		                           BigSnakeAI pSnakeAI
		                           ) : base(pGameData, pLayer, pBoulDesc, pStartRad, pExpiryTick, pOwner)
		{
			m_snakeAI = pSnakeAI;
		}
		
		
		
		/// <summary>
		/// Restarts the sequence from its beginning even if one is already running, since the
		/// counter, Frame and colour are all reset.
		/// </summary>
		public void StartLittleSnakeSpawn()
		{
			
			m_isSpawningSnake = true;
			m_spawnTick = 0;
			Frame = 0;
			
		
			
			// 188 is 128 + 60: the 60 one-per-tick decrements before Frame reaches 5 bring it back
			// to exactly 128 as the snakes appear.
			unBlinkedBlueAndGreen = 188;

		}
		
		/// <summary>
		/// Returns the blue/green channel for the current tick, clamped to 0..255.
		/// </summary>
		public int getBlinkedBlueAndGreen()
		{
			
			int unBlinkedValue = unBlinkedBlueAndGreen;
			
			// Tick/5 % 2 flips every 5 ticks, so for 5 ticks out of every 10 the value is mirrored
			// around 128: 128 + (128 - 188) gives 68 at the start of a spawn.
			if (m_gameData.Tick / 5 % 2 == 0)
			{                         
				
				int diffToUsual = 128-unBlinkedBlueAndGreen;
				unBlinkedValue = 128+diffToUsual;
			}
			
			if (!m_isSpawningSnake)
			{
				// Outside a spawn the result is the mean with the owner's BlueAndGreen (128 and
				// 200 give 164), so the segment follows the owner's tint.
				unBlinkedValue = (int)(unBlinkedValue/2f + m_owner.BlueAndGreen/2f); 
			}
			
			
			// Keeps the result inside the range of a colour byte.
			if (unBlinkedValue < 0)
			{
				unBlinkedValue = 0;
			}
			else if (unBlinkedValue > 255)
			{
				unBlinkedValue = 255;
			}
			return unBlinkedValue;
		}
		
		public override void Tick()
		{
			
			base.Tick();
			
			//start spawn
			if (m_isSpawningSnake)
			{
				
				unBlinkedBlueAndGreen--;
				
				m_spawnTick++;
				
				// Frame indexes the threshold array, so it must stay within 0..4 here. The reset
				// to 0 at 5 keeps it in range as long as nothing else pushes Frame past 4.
				if (m_spawnTick >= m_spawnFrameTiming[Frame])
				{
					
					Frame++;
				}
				// Reached on the tick m_spawnTick hits 60. The sequence ends, the colour returns
				// to rest and the snakes are spawned once.
				if (Frame >= 5)
				{
					
					m_isSpawningSnake = false;
					unBlinkedBlueAndGreen = 128;
					Frame = 0;
					
					//calcul les positions en radians pour les serpents
					BouleCorpSerpentDrawDescription originSerp = (BouleCorpSerpentDrawDescription) this.m_BoulDesc;
					
					// The description must be a BouleCorpSerpentDrawDescription, or the cast above
					// throws. The anchor point lies Rot_Origin_Rayon from the segment centre along
					// RotationRad + Rot_Origin_Rad. Each snake i then sits Si_Rayon further along
					// generalRad + Si_Rad and faces that same angle radially.
					float generalRad = this.RotationRad+originSerp.Rot_Origin_Rad;
					
					float cosGene = (float)Math.Cos(generalRad);
					float sinGene = (float)Math.Sin(generalRad);
					float x_tetePos = this.m_x_centre + originSerp.Rot_Origin_Rayon*cosGene;
					float y_tetePos = this.m_y_centre + originSerp.Rot_Origin_Rayon*sinGene;
					
					//1
					float sp1Rad = generalRad+originSerp.S1_Rad;
					float xr1_pos = originSerp.S1_Rayon*(float)Math.Cos(sp1Rad);//rien a changer pour le sens ducp, c'ets le spawn des serpent le bas = avant
					float yr1_pos = originSerp.S1_Rayon*(float)Math.Sin(sp1Rad);
					
					float x1_spawn = x_tetePos + xr1_pos;
					float y1_spawn = y_tetePos + yr1_pos;
					
					// Places a little snake at the absolute position, oriented radially at sp1Rad.
					// The blocks for snakes 2 to 8 repeat this with their own Si offsets.
					PrecisePositionEnnemySpawnRequest pos1 = new PrecisePositionEnnemySpawnRequest(0,this.m_snakeAI.m_aiDesc.m_ennDescLittleSnake,x1_spawn,y1_spawn,
					                                                                               Orientation.Radial, sp1Rad);
					pos1.Spawn(m_gameData);
					
					float sp2Rad = generalRad+originSerp.S2_Rad;
					float xr2_pos = originSerp.S2_Rayon*(float)Math.Cos(sp2Rad);
					float yr2_pos = originSerp.S2_Rayon*(float)Math.Sin(sp2Rad);
					
					float x2_spawn = x_tetePos + xr2_pos;
					float y2_spawn = y_tetePos + yr2_pos;
					
					PrecisePositionEnnemySpawnRequest pos2 = new PrecisePositionEnnemySpawnRequest(0,this.m_snakeAI.m_aiDesc.m_ennDescLittleSnake,x2_spawn,y2_spawn,
					                                                                               Orientation.Radial, sp2Rad);
					pos2.Spawn(m_gameData);
					
					
					
					
					float sp3Rad = generalRad+originSerp.S3_Rad;
					float xr3_pos = originSerp.S3_Rayon*(float)Math.Cos(sp3Rad);
					float yr3_pos = originSerp.S3_Rayon*(float)Math.Sin(sp3Rad);
					
					float x3_spawn = x_tetePos + xr3_pos;
					float y3_spawn = y_tetePos + yr3_pos;
					
					PrecisePositionEnnemySpawnRequest pos3 = new PrecisePositionEnnemySpawnRequest(0,this.m_snakeAI.m_aiDesc.m_ennDescLittleSnake,x3_spawn,y3_spawn,
					                                                                               Orientation.Radial, sp3Rad);
					pos3.Spawn(m_gameData);					
					
					
					
					float sp4Rad = generalRad+originSerp.S4_Rad;
					float xr4_pos = originSerp.S4_Rayon*(float)Math.Cos(sp4Rad);
					float yr4_pos = originSerp.S4_Rayon*(float)Math.Sin(sp4Rad);
					
					float x4_spawn = x_tetePos + xr4_pos;
					float y4_spawn = y_tetePos + yr4_pos;
					
					PrecisePositionEnnemySpawnRequest pos4 = new PrecisePositionEnnemySpawnRequest(0,this.m_snakeAI.m_aiDesc.m_ennDescLittleSnake,x4_spawn,y4_spawn,
					                                                                               Orientation.Radial, sp4Rad);
					pos4.Spawn(m_gameData);
					
					float sp5Rad = generalRad+originSerp.S5_Rad;
					float xr5_pos = originSerp.S5_Rayon*(float)Math.Cos(sp5Rad);
					float yr5_pos = originSerp.S5_Rayon*(float)Math.Sin(sp5Rad);
					
					float x5_spawn = x_tetePos + xr5_pos;
					float y5_spawn = y_tetePos + yr5_pos;
					
					PrecisePositionEnnemySpawnRequest pos5 = new PrecisePositionEnnemySpawnRequest(0,this.m_snakeAI.m_aiDesc.m_ennDescLittleSnake,x5_spawn,y5_spawn,
					                                                                               Orientation.Radial, sp5Rad);
					pos5.Spawn(m_gameData);
					
					float sp6Rad = generalRad+originSerp.S6_Rad;
					float xr6_pos = originSerp.S6_Rayon*(float)Math.Cos(sp6Rad);
					float yr6_pos = originSerp.S6_Rayon*(float)Math.Sin(sp6Rad);
					
					float x6_spawn = x_tetePos + xr6_pos;
					float y6_spawn = y_tetePos + yr6_pos;
					
					PrecisePositionEnnemySpawnRequest pos6 = new PrecisePositionEnnemySpawnRequest(0,this.m_snakeAI.m_aiDesc.m_ennDescLittleSnake,x6_spawn,y6_spawn,
					                                                                               Orientation.Radial, sp6Rad);
					pos6.Spawn(m_gameData);
					
					
					float sp7Rad = generalRad+originSerp.S7_Rad;
					float xr7_pos = originSerp.S7_Rayon*(float)Math.Cos(sp7Rad);
					float yr7_pos = originSerp.S7_Rayon*(float)Math.Sin(sp7Rad);
					
					float x7_spawn = x_tetePos + xr7_pos;
					float y7_spawn = y_tetePos + yr7_pos;
					
					PrecisePositionEnnemySpawnRequest pos7 = new PrecisePositionEnnemySpawnRequest(0,this.m_snakeAI.m_aiDesc.m_ennDescLittleSnake,x7_spawn,y7_spawn,
					                                                                               Orientation.Radial, sp7Rad);
					pos7.Spawn(m_gameData);
					
					
					float sp8Rad = generalRad+originSerp.S8_Rad;
					float xr8_pos = originSerp.S8_Rayon*(float)Math.Cos(sp8Rad);
					float yr8_pos = originSerp.S8_Rayon*(float)Math.Sin(sp8Rad);
					float x8_spawn = x_tetePos + xr8_pos;
					float y8_spawn = y_tetePos + yr8_pos;
					PrecisePositionEnnemySpawnRequest pos8 = new PrecisePositionEnnemySpawnRequest(0,this.m_snakeAI.m_aiDesc.m_ennDescLittleSnake,x8_spawn,y8_spawn,Orientation.Radial, sp8Rad);
					pos8.Spawn(m_gameData);
					
				}
			}
			
			

			// This check runs every tick, spawning or not. Descriptions with isCorp false, such as
			// the tail built by BouleFactory, keep whatever colour they already had.
			if (((BouleCorpSerpentDrawDescription) this.m_BoulDesc).isCorp)
			{
				

				blueAndGreen = getBlinkedBlueAndGreen();
				
				if (m_isSpawningSnake)
				{
					// While spawning, red matches blue and green, so the segment blinks in grey.
					// Afterwards red rests at 128.
					red = blueAndGreen;
				} else
				{
					red = 128;
				}
				
			}
			
			
		}
		
	}//Endcl

}//Endns
