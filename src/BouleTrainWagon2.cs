/*
 * Runs the train wagon that releases ninjas. initComponents picks a spawn interval from the AI
 * difficulty, creates the door, top and hit-zone boules tied to this wagon, and registers them in
 * the game's boule list. Each Tick copies the wagon's colour onto the door and top. While the
 * inherited open state is set, Tick slides the door anchor out and back and fires all four spawn
 * helpers on a fixed period. getAllRelatedBoules and Tick use fields that initComponents assigns,
 * so initComponents must run first.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

 public class BouleTrainWagon2 : BouleTrain
{
	/// <summary>
	/// Train AI passed to initComponents; its description supplies the difficulty, and its enemy's
	/// isAlive gates Tick.
	/// </summary>
	private TrainAI m_ai;
	private Ennemy m_enn;
	/// <summary>
	/// Door part; its anchor point is animated in Tick while the wagon is open.
	/// </summary>
	private HitableAutoPosBoule m_porteWagon;
	private Boule m_topWagon;
	private System.Collections.Generic.List<Boule> m_hitZones = new System.Collections.Generic.List<Boule>();
	private System.Collections.Generic.List<Boule> m_porteHitZones = new System.Collections.Generic.List<Boule>();
	/// <summary>
	/// Period, in ticks, between waves of four ninjas; initComponents sets it from the difficulty.
	/// </summary>
	private int m_timeBetweenNinjaSpawn;
	public BouleTrainWagon2(GameData pGameData, int pLayer, BouleDescription pBoulDesc, float pStartRad, long pExpiryTick, int pPoid) : base(pGameData, pLayer, pBoulDesc, pStartRad, pExpiryTick, pPoid)
	{
	}
	/// <summary>
	/// Returns the wagon plus every part boule that initComponents created, so callers can handle
	/// the whole wagon as one group.
	/// </summary>
	public override Boule[] getAllRelatedBoules()
	{
		System.Collections.Generic.List<Boule> list = new System.Collections.Generic.List<Boule>();
		list.Add(this);
		list.Add(this.m_porteWagon);
		list.Add(this.m_topWagon);
		list.AddRange(this.m_hitZones);
		list.AddRange(this.m_porteHitZones);
		return list.ToArray();
	}
	public override void initComponents(TrainAI pTrainAI, Ennemy pEnn)
	{
		base.initComponents(pTrainAI, pEnn);
		this.m_ai = pTrainAI;
		this.m_enn = pEnn;
		// Easy 40, Medium 30, Hard 25, Extreme 20 ticks. A shorter period means more frequent
		// waves.
		if (this.m_ai.m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Easy)
		{
			this.m_timeBetweenNinjaSpawn = 40;
		}
		else
		{
			if (this.m_ai.m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Medium)
			{
				this.m_timeBetweenNinjaSpawn = 30;
			}
			else
			{
				if (this.m_ai.m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Hard)
				{
					this.m_timeBetweenNinjaSpawn = 25;
				}
				else
				{
					if (this.m_ai.m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Extreme)
					{
						this.m_timeBetweenNinjaSpawn = 20;
					}
				}
			}
		}
		// The door is anchored at (105, 64). These are the same values Tick uses as its base when
		// it slides the door.
		this.m_porteWagon = (HitableAutoPosBoule)this.m_gameData.dataBoules.getBouleTrainWagon2PorteDesc.createBoules(pEnn, this, 105, 64, 1)[0];
		// The top part is centred on the wagon's rotation centre and uses the wagon's pixel
		// radius.
		this.m_topWagon = this.m_gameData.dataBoules.getBouleTrainWagon2TopDesc.createBoules(this.m_enn, this, (int)this.rotationCenter.X, (int)this.rotationCenter.Y, this.pixelRadius())[0];
		this.m_gameData.getBoules.Add(this.m_porteWagon);
		// The wagon's own hit zones are created from the wagon description. The door's hit zones
		// come from the door description and follow the door boule.
		this.m_hitZones = this.m_gameData.dataBoules.getBouleTrainWagon2Desc.createHitBoules(pEnn, this);
		this.m_porteHitZones = this.m_gameData.dataBoules.getBouleTrainWagon2PorteDesc.createHitBoules(pEnn, this.m_porteWagon);
		this.m_gameData.getBoules.AddRange(this.m_hitZones);
		this.m_gameData.getBoules.AddRange(this.m_porteHitZones);
		this.m_gameData.getBoules.Add(this.m_topWagon);
	}
	public override void Tick()
	{
		base.Tick();
		// Door and top take the wagon's colour on every tick, so a tint on the wagon shows on all
		// its parts.
		this.m_porteWagon.blueAndGreen = this.blueAndGreen;
		this.m_porteWagon.red = this.red;
		this.m_topWagon.blueAndGreen = this.blueAndGreen;
		this.m_topWagon.red = this.red;
		// Once the AI's enemy is dead, the door stops moving and no more ninjas spawn. The colour
		// sync above still runs.
		if (!this.m_ai.m_enn.isAlive)
		{
			return;
		}
		if (this.m_opened)
		{
			// For the first 40 ticks after opening, the anchor Y is 64 − 2·elapsed: 64 at 0, 24 at
			// 20, −16 at 40. In the last 40 ticks before closing, the same formula runs on the
			// remaining ticks, so Y climbs from −16 back to 64. Between those two windows the
			// anchor is not touched and stays at −16.
			if (this.m_gameData.Tick - this.m_openStartTime <= 40L)
			{
				this.m_porteWagon.updateAnchorPoint(105, 64 - 2 * (int)(this.m_gameData.Tick - this.m_openStartTime));
			}
			else
			{
				if (this.m_openEndTime - this.m_gameData.Tick <= 40L)
				{
					this.m_porteWagon.updateAnchorPoint(105, 64 - 2 * (int)(this.m_openEndTime - this.m_gameData.Tick));
				}
			}
		}
		// Waves start only after 45 ticks of opening, on ticks where elapsed % interval == 11.
		// With Easy (40) that is 51, 91, 131 and so on. With Medium (30) it is 71, 101 and so on,
		// because 41 falls before the 45-tick threshold.
		if (this.m_opened && this.m_gameData.Tick - this.m_openStartTime > 45L && (this.m_gameData.Tick - this.m_openStartTime) % (long)this.m_timeBetweenNinjaSpawn == 11L)
		{
			this.spawnNinja1();
			this.spawnNinja2();
			this.spawnNinja3();
			this.spawnNinja4();
		}
	}
	/// <summary>
	/// Each spawn helper docks one ninja type at that type's base radius and angle, measured from
	/// the wagon centre and turned by the wagon rotation. The ninja faces the wagon rotation plus
	/// π/2, a quarter turn.
	/// </summary>
	private void spawnNinja1()
	{
		BouleTrainWagon2Description boul_desc = this.m_gameData.dataBoules.getBouleTrainWagon2Desc;
		float position_x = 0f;
		float position_y = 0f;
		modGame.FindDockedPos(ref position_x, ref position_y, boul_desc.m_ninja1_baseRadius, boul_desc.m_ninja1_baseRad, this.m_x_centre, this.m_y_centre, this.RotationRad);
		modSpawn.ninja1(this.m_gameData, position_x, position_y, this.RotationRad + 1.5707964f).Spawn(this.m_gameData);
	}
	private void spawnNinja2()
	{
		BouleTrainWagon2Description boul_desc = this.m_gameData.dataBoules.getBouleTrainWagon2Desc;
		float position_x = 0f;
		float position_y = 0f;
		modGame.FindDockedPos(ref position_x, ref position_y, boul_desc.m_ninja2_baseRadius, boul_desc.m_ninja2_baseRad, this.m_x_centre, this.m_y_centre, this.RotationRad);
		modSpawn.ninja2(this.m_gameData, position_x, position_y, this.RotationRad + 1.5707964f).Spawn(this.m_gameData);
	}
	private void spawnNinja3()
	{
		BouleTrainWagon2Description boul_desc = this.m_gameData.dataBoules.getBouleTrainWagon2Desc;
		float position_x = 0f;
		float position_y = 0f;
		modGame.FindDockedPos(ref position_x, ref position_y, boul_desc.m_ninja3_baseRadius, boul_desc.m_ninja3_baseRad, this.m_x_centre, this.m_y_centre, this.RotationRad);
		modSpawn.ninja3(this.m_gameData, position_x, position_y, this.RotationRad + 1.5707964f).Spawn(this.m_gameData);
	}
	private void spawnNinja4()
	{
		BouleTrainWagon2Description boul_desc = this.m_gameData.dataBoules.getBouleTrainWagon2Desc;
		float position_x = 0f;
		float position_y = 0f;
		modGame.FindDockedPos(ref position_x, ref position_y, boul_desc.m_ninja4_baseRadius, boul_desc.m_ninja4_baseRad, this.m_x_centre, this.m_y_centre, this.RotationRad);
		modSpawn.ninja4(this.m_gameData, position_x, position_y, this.RotationRad + 1.5707964f).Spawn(this.m_gameData);
	}
}
