/*
 * Steers a flying enemy toward the hero along a swirling path and draws its flapping wings.
 * AbeilleAIDescription creates one AbeilleAI per enemy. Each tick, Think advances the wing frame
 * and a phase angle, and from that phase it derives the enemy's speed, heading and draw scale.
 * Draw then uses theFrame and m_scaling as Think last left them.
 */
using ZombieGame;
using System;

using Microsoft.Xna.Framework;

	public class AbeilleAIDescription : AIDescription
	{
		public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
		{
			return new AbeilleAI(pGameData, pEnn);
		}
	}

	public class AbeilleAI : BonomeAI
	{
		private Ennemy m_enn;
		private int theFrame;
		private float m_radDecalDirection = 1;
		private float m_currentRadDecal;
		private float m_radDecalSpeed;
		/// <summary>
		/// Wing tile columns played in a loop, one entry per tick; theFrame indexes this table.
		/// </summary>
		private static int[] flyFrameOrder = {0, 1, 2, 1, 0, 3, 4, 3};
		private int m_lifeTime;

		public AbeilleAI(GameData pGameData, Ennemy pEnn) : base(pGameData, pEnn)
		{
			m_enn = pEnn;
			m_rotationCenter.X = 27;
			m_rotationCenter.Y = 17;
			m_enn.m_rayon = 17;
			m_enn.m_rayonExp2 = 17 * 17;
			// Phase step per tick is 0.05 plus a tenth of a random draw, so each enemy swirls at
			// its own rate, and a coin flip picks the turning sense.
			m_radDecalSpeed = (float)(0.05f + modConst.Rnd() * 0.1f);
			if (modConst.Rnd() < 0.5)
			{
				m_radDecalDirection = -1;
			}
		}

		public override void Think()
		{
			base.Think();
			m_lifeTime += 1;
			theFrame = theFrame + 1;
			if (theFrame >= flyFrameOrder.Length)
			{
				theFrame = 0;
			}
			m_currentRadDecal += m_radDecalSpeed;
			// Keeps the phase in [0, 2π) so the distance-from-π tests below stay valid.
			if (m_currentRadDecal >= 2 * Math.PI)
			{
				m_currentRadDecal -= 6.283185307179586f;
			}
			float scalingFactor = 0;
			// The factor falls linearly from about 2.69 at phase 0 to 0.6 at phase π, then rises
			// back. For example, phase π/2 gives 0.6 + 1.571 * 0.666 ≈ 1.65.
			if (m_currentRadDecal <= Math.PI)
			{
				scalingFactor = (float)(0.6 + ((Math.PI - m_currentRadDecal) * .666));
			}
			else
			{
				scalingFactor = (float)(0.6 + ((m_currentRadDecal - Math.PI) * 0.666));
			}
			// Maps the speed factor to a draw scale of about 0.72 at 0.6 and about 1.12 at 2.69,
			// so the sprite looks bigger while it moves faster.
			m_scaling = 0.7f + ((scalingFactor - 0.5f) / (float)Math.PI) * 0.6f;
			float distanceVecX = 0;
			float distanceVecY = 0;
			float heroCX = m_gameData.getHero.centreX;
			float heroCY = m_gameData.getHero.centreY;
			distanceVecX = heroCX - m_enn.centreX;
			distanceVecY = heroCY - m_enn.centreY;
			m_enn.m_Is_Moving = false;
			m_enn.m_Is_Shooting = false;
			m_enn.m_Is_Moving = true;
			m_enn.m_Speed = m_enn.EnnDesc.Speed * scalingFactor;
			m_enn.m_Orientation.Cardinal = Orientation.Radial;
			// The heading is the direction to the hero plus the phase in the chosen sense, so the
			// offset sweeps a full turn and the enemy circles in while it closes.
			m_enn.m_Orientation.Radial = modGame.DistanceToRadiant(distanceVecX, distanceVecY) + m_currentRadDecal * m_radDecalDirection;
		}

		public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
		{
			base.Draw(pDestSrf,pMapRect,pDestRect);
			int wingsFrame = flyFrameOrder[theFrame];
			int bodyFrame = 0;

			// The wings are drawn a quarter turn behind the movement heading.
			float wingsRotationRad = (float)(m_enn.m_Orientation.Radial-Math.PI/2);

			modConst.tileTravail = m_gameData.TileSets["abeilleAiles55_36"].GetTile(wingsFrame,bodyFrame);
			// Map units are multiplied by 48 to get pixels, then shifted by the visible map
			// rectangle's origin.
			int spriteDestCorrectedPosX = (int)(m_enn.centreX * 48 - pMapRect.X);
			int spriteDestCorrectedPosY = (int)(m_enn.centreY * 48 - pMapRect.Y);
			modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
            try{
			RenderObject.RenderObj.DrawSpriteFixed(spriteDestCorrectedPosX, spriteDestCorrectedPosY, modConst.srcRectTravail, m_scaling, m_scaling, (byte)redDrawValue, (byte)m_enn.BlueAndGreen, (byte)m_enn.BlueAndGreen, 210, wingsRotationRad + m_drawAngleOffSet, m_rotationCenter);
            }catch(Exception){
            modGame.MsgBox("POROUT");
            }
            
            
		}
	}
