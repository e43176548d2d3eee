/*
 * Runs a small snake enemy that fills the shared Boule list with five hit zones, loops a frame
 * table and turns toward the hero at a capped rate when close. LittleSnakeAIDescription carries
 * the maximum turn per tick and builds one AI per enemy. Think writes the frame and movement every
 * tick, and getRad limits how far the heading can change. DeliversAttack takes the snake out of
 * the living list and calls Kill, which removes the same Boule instances the constructor added, so
 * each collection has to hold those exact objects.
 */
using ZombieGame;
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

	public class LittleSnakeAIDescription : AIDescription
	{
		/// <summary>
		/// Largest heading change in radians that getRad allows per tick.
		/// </summary>
		public float m_maxTurnSpeed;
	
		public LittleSnakeAIDescription(float pMaxTurnSpeed)
		{
			m_maxTurnSpeed = pMaxTurnSpeed;
		}

		public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
		{
			return new LittleSnakeAI(pGameData, pEnn, this);
		}
	}

	public class LittleSnakeAI : BonomeAI
	{
		private Ennemy m_enn;
		private int theFrame = 0;
		
		private LittleSnakeAIDescription m_aiDesc;
		private List<Boule> hitZones = new List<Boule>();

		public LittleSnakeAI(GameData pGameData, Ennemy pEnn, LittleSnakeAIDescription pAiDesc) : base(pGameData, pEnn)
		{
			m_enn = pEnn;
			m_aiDesc = pAiDesc;
			m_rotationCenter.X = 10;
			m_rotationCenter.Y = 32;
			
			// Five zones built by the same call, differing only in the fourth argument, from 8 to
			// 52 in steps of 11.
			hitZones.AddRange(m_gameData.dataBoules.getBouleLittleSnakeSolDesc.createBoules(m_enn,null,10,8,8));
			hitZones.AddRange(m_gameData.dataBoules.getBouleLittleSnakeSolDesc.createBoules(m_enn,null,10,19,8));
			hitZones.AddRange(m_gameData.dataBoules.getBouleLittleSnakeSolDesc.createBoules(m_enn,null,10,30,8));
			hitZones.AddRange(m_gameData.dataBoules.getBouleLittleSnakeSolDesc.createBoules(m_enn,null,10,41,8));
			hitZones.AddRange(m_gameData.dataBoules.getBouleLittleSnakeSolDesc.createBoules(m_enn,null,10,52,8));
			// Added to the game's shared Boule list. Kill removes them again by reference.
			foreach(Boule b in hitZones)
			{
				m_gameData.getBoules.Add(b);
			}
		}

		/// <summary>
		/// Delivering an attack consumes the snake. If it has already left the living list, the
		/// strike's damage is set to 0 first.
		/// </summary>
		public override void DeliversAttack(DamageStrike pDamageStrike)
		{
			base.DeliversAttack(pDamageStrike);
			if(m_gameData.getLivingEnnemies.Contains(m_enn)){
				m_gameData.getLivingEnnemies.Remove(m_enn);
			}
			else{
				pDamageStrike.damage = 0;
			}
			// Runs in both branches, so the hit zones are removed either way.
			Kill();
		}

		protected override void Kill()
		{
			base.Kill();
			foreach(Boule b in hitZones)
			{
				m_gameData.getBoules.Remove(b);
			}
		}

		public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
		{
			base.Draw(pDestSrf,pMapRect,pDestRect);
		}

		/// <summary>
		/// Thirty-six entries: most frames are held two ticks, while frames 3 and 9 are held four
		/// ticks in a row.
		/// </summary>
		private static int[] flyFrameOrder = {3, 3, 3, 3, 4, 4, 5, 5, 0, 0, 1, 1, 2, 2, 3, 3, 3, 3, 9, 9, 9, 9, 10, 10, 11, 11, 6, 6, 7, 7, 8, 8, 9, 9, 9, 9};

		/// <summary>
		/// Both angles are reduced modulo 2π, which keeps the sign of the input, and then whichever
		/// angle lags by more than π is lifted by 2π so the turn takes the short way. The result is
		/// clamped to the maximum turn. For example, with a maximum of 0.1, last 6.2 and wanted
		/// 0.1: wanted becomes about 6.383, the gap of 0.183 exceeds 0.1, and the function returns
		/// 6.3.
		/// </summary>
		private float getRad(float pLastRad, float pWantedRad)
		{
			float lastRad = pLastRad % (2f * (float)Math.PI);
			float wantedRad = pWantedRad % (2f * (float)Math.PI);
			if (wantedRad - lastRad > Math.PI)
			{
				lastRad += 2f * (float)Math.PI;
			}
			if (lastRad - wantedRad > Math.PI)
			{
				wantedRad += 2 * (float)Math.PI;
			}
			if (wantedRad - lastRad > m_aiDesc.m_maxTurnSpeed)
			{
				return lastRad + m_aiDesc.m_maxTurnSpeed;
			}
			if (wantedRad - lastRad < -m_aiDesc.m_maxTurnSpeed)
			{
				return lastRad - m_aiDesc.m_maxTurnSpeed;
			}
			// The returned angle can exceed 2π, and the next call reduces it again.
			return wantedRad;
		}

		public override void Think()
		{
			base.Think();
			float distanceVecX = 0;
			float distanceVecY = 0;
			float heroCX = this.m_gameData.getHero.centreX;
			float heroCY = this.m_gameData.getHero.centreY;
    		distanceVecX = heroCX - this.m_enn.centreX;
    		distanceVecY = heroCY - this.m_enn.centreY;
    		this.theFrame = this.theFrame + 1;
    		if (this.theFrame >= flyFrameOrder.Length)
    		{
    			this.theFrame = 0;
    		}
    		
    		// The animation frame advances every tick, whether or not the snake moves.
    		this.m_enn.Frame = flyFrameOrder[this.theFrame];
    		// Cleared each tick so the snake stops on any tick when the hero is out of range.
    		this.m_enn.m_Is_Moving = false;
    		this.m_enn.m_Is_Shooting = false;
    		// Chases only when the sum of the two absolute offsets is at most 25; otherwise it stays
    		// still this tick.
    		if ((((Math.Abs(distanceVecX) + Math.Abs(distanceVecY)) > 25f)))
			{
				return;
			}
			// Uses the description's full speed with no easing.
			this.m_enn.m_Speed = this.m_enn.EnnDesc.Speed;
			this.m_enn.m_Is_Moving = true;
			this.m_enn.m_Orientation.Cardinal = Orientation.Radial;

			float radConverted = modGame.DistanceToRadiant(distanceVecX, distanceVecY);
			this.m_enn.m_Orientation.Radial = getRad(this.m_enn.m_Orientation.Radial, radConverted);
		}
	}
