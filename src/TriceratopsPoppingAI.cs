/*
 * Animates a triceratops entrance while its pop-up effect plays. The enemy glides from just
 * outside the nearest map edge to the effect's centre, drawn as three spinning copies. After
 * landing the copies shrink toward normal size, slow down and close together. Setup waits for the
 * first Think because it reads the enemy's pop-up effect. Each tick the position is set first,
 * then base.Think runs the generic popping logic.
 */
using System;
using Microsoft.Xna.Framework;

public class TriceratopsPoppingAI : GenericPoppingAI
{
   /*
    * vitesse du mouvement radial...
    */
   readonly static Vector2 rotCenter = new Vector2(51, 47);

   /// <summary>
   /// Spin per tick in radians; after landing it is scaled by the settle fraction.
   /// </summary>
   const float RAD_SPEED = 0.35f;
   const float RAD_DISTANCE = (float)Math.PI * 2 / 3;
   float currentRad = 0;

   /// <summary>
   /// Fraction of the pop-up lifetime spent flying in; the rest is the settle phase.
   /// </summary>
   const float LANDING_TIME = 0.6f;
   const float MAX_HEIGHT = 1.25f;
   float currentHeight = MAX_HEIGHT;

   long totalLifeTime;
   long lifeTimeOfLanding;

   float startX, startY;
   float goingToX, goingToY;

   SFXDescription sfxDesc;

   Ennemy m_enn;
   bool m_firstTime = true;

   const byte SHADE_ALPHA = 20;
   
	public TriceratopsPoppingAI(GameData pGameData, Ennemy pEnn, AIDescription pAIOncePopped)
      :base(pGameData, pEnn, pAIOncePopped)
	{
      m_enn = pEnn;
	}

   private void initAI()
   {
      // Marked invincible; nothing in this class clears it.
      m_enn.Invincible = true;

      float goingToX = m_enn.popUpSFX.centreX;
      float goingToY = m_enn.popUpSFX.centreY;

      sfxDesc = m_enn.popUpSFX.sfxDesc;

      // The first frame's tick count is taken as the whole lifetime, and landing comes at 60% of
      // it, e.g. tick 60 of 100.
      this.totalLifeTime = sfxDesc.tickToNextFrame[0];
      this.lifeTimeOfLanding = (long)(totalLifeTime * LANDING_TIME);

      this.goingToX = goingToX;
      this.goingToY = goingToY;

      // Compares distances to the nearer side and to the nearer top or bottom; the enemy starts 2
      // tiles beyond the closer edge, at its midpoint. E.g. on a 40×30 map with target (5, 20): 5
      // against 10, so the start is (-2, 15).
      float distanceToLeftBorder = goingToX;
      float distanceToUpBorder = goingToY;

      if (distanceToLeftBorder > m_gameData.getCurrentMap.Width / 2f)
         distanceToLeftBorder = m_gameData.getCurrentMap.Width - goingToX;

      if (distanceToUpBorder > m_gameData.getCurrentMap.Height / 2f)
         distanceToUpBorder = m_gameData.getCurrentMap.Height - goingToY;


      if (distanceToLeftBorder < distanceToUpBorder)
      {
         if (goingToX < m_gameData.getCurrentMap.Width / 2f)
         {
            startX = -2;
            startY = m_gameData.getCurrentMap.Height / 2f;
         }
         else
         {
            startX = m_gameData.getCurrentMap.Width + 2;
            startY = m_gameData.getCurrentMap.Height / 2f;
         }
      }
      else
      {
         if (goingToY < m_gameData.getCurrentMap.Height / 2f)
         {
            startY = -2;
            startX = m_gameData.getCurrentMap.Width / 2f;
         }
         else
         {
            startY = m_gameData.getCurrentMap.Height + 2;
            startX = m_gameData.getCurrentMap.Width / 2f;
         }
      }
   }

   public override void Think()
   {
      if (m_firstTime)
      {
         initAI();
         m_firstTime = false;
      }

      // Arrival fraction, clamped at 1 once landed.
      float progressionArrivee = (float)m_enn.popUpSFX.lifetime / (float)lifeTimeOfLanding;
      if (progressionArrivee > 1) progressionArrivee = 1;
      
      // Works out to (total - lifetime)/(total - landing): 1 at landing and falling to 0 at the
      // end, e.g. total 100, landing 60 and lifetime 80 give 0.5.
      float progressionRadial = (float)(totalLifeTime - lifeTimeOfLanding - (m_enn.popUpSFX.lifetime - lifeTimeOfLanding)) / (float)(totalLifeTime - lifeTimeOfLanding);
      if (progressionRadial > 1) progressionRadial = 1;


      m_owner.centreX = startX + (goingToX - startX) * progressionArrivee;
      m_owner.centreY = startY + (goingToY - startY) * progressionArrivee;

      // Before landing the copies spin at full speed. Afterwards height, spin speed and the gap
      // all scale with the settle fraction; 0.5 gives height 1.125, 0.175 rad per tick and a gap
      // of π/3.
      if (m_enn.popUpSFX.lifetime < lifeTimeOfLanding)
      {
         currentRad += RAD_SPEED;
      }
      else
      {
         currentHeight = 1.0f + (MAX_HEIGHT - 1.0f) * progressionRadial;
         currentRad += RAD_SPEED * progressionRadial;
         radDistance = RAD_DISTANCE * progressionRadial;
      }

      // Hides the enemy or, once the effect expires, swaps in the post-pop AI.
      base.Think();
	}

   /// <summary>
   /// Starts at a third of a turn and only shrinks after landing.
   /// </summary>
   private float radDistance = RAD_DISTANCE;

   /// <summary>
   /// Draws the pop-up tile three times at angles spaced by radDistance: first as faint black
   /// shades at alpha 20, then as opaque grey, all scaled by currentHeight around rotCenter.
   /// </summary>
   public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
   {
      Tile tile = sfxDesc.tileSet.GetTile(0,0);

      int x = (int)(m_owner.centreX * 48.0f - pMapRect.X);
      int y = (int)(m_owner.centreY * 48.0f - pMapRect.Y);
      int natWidth = sfxDesc.tileSet.TilesWidth;
      int natHeight = sfxDesc.tileSet.TilesHeight;

      Rectangle srcTilePixelRect = tile.getPixelRectangle;

      float currentRad = this.currentRad;
      float modRad = currentRad + radDistance;
      float oldRad = currentRad + radDistance + radDistance;

      float adjMAX_HEIGHT = 1.0f + (currentHeight - 1.0f) * 2;
      float distQui_nous_separe_du_prochain_tricera = (adjMAX_HEIGHT - 1.0f) / 2;

      RenderObject.RenderObj.DrawSpriteFixed(x, y, srcTilePixelRect, currentHeight, currentHeight, 0, 0, 0, SHADE_ALPHA, currentRad, rotCenter);
      RenderObject.RenderObj.DrawSpriteFixed(x, y, srcTilePixelRect, currentHeight, currentHeight, 0, 0, 0, SHADE_ALPHA, modRad, rotCenter);
      RenderObject.RenderObj.DrawSpriteFixed(x, y, srcTilePixelRect, currentHeight, currentHeight, 0, 0, 0, SHADE_ALPHA, oldRad, rotCenter);

      float modLight = (currentHeight - 1.0f) / 2;

      RenderObject.RenderObj.DrawSpriteFixed(x, y, srcTilePixelRect, currentHeight, currentHeight, 128, 128, 128, 255, currentRad, rotCenter);
      RenderObject.RenderObj.DrawSpriteFixed(x, y, srcTilePixelRect, currentHeight, currentHeight, 128, 128, 128, 255, modRad, rotCenter);
      RenderObject.RenderObj.DrawSpriteFixed(x, y, srcTilePixelRect, currentHeight, currentHeight, 128, 128, 128, 255, oldRad, rotCenter);
   }
}
