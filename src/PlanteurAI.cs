/*
 * Drives a stationary plant-throwing enemy. Every 300 ticks, while idle on frame 0, it starts an
 * 8-frame animation that advances every 10 ticks. On frame 3 it spawns a plant enemy on a small
 * circle around its centre, turned toward the hero. When the hero is within a Manhattan distance
 * of 25 units and the animation is idle, it turns to face the hero.
 */
using ZombieGame;
using Microsoft.Xna.Framework;
using System;
public class PlanteurAI : BonomeAI
{
	private const int POS_X_PLANTE = 28;
	private const int POS_Y_PLANTE = 4;
	private const float RAYON_EN_UNIT = 0f;
	private const float RAYON_PLANTE_EN_UNIT = 0f;
	private Ennemy m_enn;
	private float m_rayonPlante;
	private float m_radDefautPlante;
	public PlanteurAI(GameData pGameData, Ennemy pEnn) : base(pGameData, pEnn)
	{
		this.m_enn = pEnn;

		// The plant point (28,4) relative to centre (32,32) is (−4,−28): √800 ≈ 28.3 px, or about
		// 0.59 units at 48 px per unit.
		this.m_rotationCenter.X = 32f;
		this.m_rotationCenter.Y = 32f;
		float num = 28f - this.m_rotationCenter.X;
		float num2 = 4f - this.m_rotationCenter.Y;
		this.m_rayonPlante = (float)Math.Sqrt((double)(num * num + num2 * num2)) / 48f;
		this.m_radDefautPlante = modGame.DistanceToRadiant(num, num2);
	}
	public override void Think()
	{
		base.Think();
		float num = 0f;
		float num2 = 0f;
		float num3 = this.m_gameData.getHero.centreX;
		float num4 = this.m_gameData.getHero.centreY;
		num = num3 - this.m_enn.centreX;
		num2 = num4 - this.m_enn.centreY;
		// A cycle starts only on frame 0 at a tick multiple of 300; once the frame is nonzero, the
		// animation continues until it wraps from 8 back to 0.
		if (this.m_enn.Frame != 0 || this.m_gameData.Tick % 300L == 0L)
		{
			if (this.m_gameData.Tick % 10L == 0L)
			{
				this.m_enn.Frame++;
				if (this.m_enn.Frame == 8)
				{
					this.m_enn.Frame = 0;
				}
				if (this.m_enn.Frame == 3)
				{
					float num5 = modGame.DistanceToRadiant(num, num2);
					// Adds the hero's direction to the plant point's resting angle, minus a
					// quarter turn, before placing the spawn on the circle.
					float num6 = this.m_radDefautPlante + num5 - 1.57079637f;
					float pPosX = (float)((double)this.m_enn.centreX + Math.Cos((double)num6) * (double)this.m_rayonPlante);
					float pPosY = (float)((double)this.m_enn.centreY + Math.Sin((double)num6) * (double)this.m_rayonPlante);
					PrecisePositionEnnemySpawnRequest precisePositionEnnemySpawnRequest = new PrecisePositionEnnemySpawnRequest(0L, this.m_gameData.dataEnns.getEnnDescPlante, pPosX, pPosY, Orientation.Radial, 0f);
					precisePositionEnnemySpawnRequest.Spawn(this.m_gameData);
				}
			}
		}
		// Both flags are cleared every tick and set again only by the facing branch below.
		this.m_enn.m_Is_Moving = false;
		this.m_enn.m_Is_Shooting = false;
		if (Math.Abs(num) + Math.Abs(num2) <= 25f)
		{
			if (this.m_enn.Frame == 0)
			{
				this.m_enn.m_Is_Moving = true;
				float radiant = modGame.DistanceToRadiant(num, num2);
				this.m_enn.m_Orientation.Cardinal = Orientation.Radial;
				this.m_enn.m_Orientation.Radial = radiant;
			}
		}
	}
}
