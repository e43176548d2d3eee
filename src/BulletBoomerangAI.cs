/*
 * Drives a boomerang-style bullet: each tick it adds faded trail copies behind the lead bullet,
 * pulses its tint, stretches or relaxes its drawn scale with travelled distance, and lays ten
 * invisible hitzone bullets along its axis so collisions follow the stretched shape. The lead
 * instance (isTrail false) owns the trail copies and the hitzones. Each trail copy runs its own
 * instance with isTrail true, so it only pulses, scales and draws. Draw reads the tint and scale
 * that Think last set, and Destroy takes the lead's hitzones out of the game's bullet list.
 */
using ZombieGame;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

public class BulletBoomerangAI : IBulletAI
{
   /// <summary>
   /// Starting draw scale, narrow in x and half height in y; Think lengthens y and narrows x while
   /// the adjusted distance is below DIST_TO_CHANGE_PATTERN.
   /// </summary>
   private const float START_X_SCALING = 0.2f;
   private const float START_Y_SCALING = 0.5f;
   private const float DIST_TO_CHANGE_PATTERN = 3.0f;
   private const byte COLOR_STEP = 16;

   /// <summary>
   /// Pulse range for r and g is 127 to 255, moved COLOR_STEP per tick.
   /// </summary>
   private const byte LOW_BOUNDARY = 255 - 128;
   private const byte HIGH_BOUNDARY = 255;
   /// <summary>
   /// Ticks the tint is held at each end of the pulse before it reverses.
   /// </summary>
   private const int WAIT_TIME = 1;
   /// <summary>
   /// Caps both the number of trail copies and the number of invisible hitzones.
   /// </summary>
   private const int TRAIL_MAX_COPY_COUNT = 10;
   
   private GameData m_gameData;
   private Bullet m_bullet;
   private Bullet m_bulletToDraw;
   private float m_xScaling = START_X_SCALING;
   private float m_yScaling = START_Y_SCALING;
   private byte B;
   private byte r = 255;// 255-> 127
   private byte g = 255;
   private bool inc;

   /// <summary>
   /// Created only for the lead bullet and left null on trail copies, which is why every use sits
   /// behind !isTrail.
   /// </summary>
   private List<Bullet> m_lstInvisibleHitZones;

   private bool isTrail;

   /// <summary>
   /// Added to this bullet's own distance in getAdjDistance, so a copy made later starts further
   /// along the scale pattern.
   /// </summary>
   private float m_distOffSet;
   private int m_alpha;

   // AI for hitzones
   private int m_naturalWidth;
   private int m_naturalHeight;
   /// <summary>
   /// Hitzone axis angle, fixed at construction from the initial velocity plus a quarter turn;
   /// Think never recomputes it.
   /// </summary>
   private float radPourHitZones;

   private int wait = WAIT_TIME;

   private List<BulletBoomerangAI> m_lstTrail = new List<BulletBoomerangAI>();

	public BulletBoomerangAI(GameData pGameData, Bullet pBullet, bool pIstrail, float pDistOffSet, int pAlpha)
	{
      m_gameData = pGameData;
      m_bullet = pBullet;
      isTrail = pIstrail;
      m_distOffSet = pDistOffSet;
      m_alpha = pAlpha;

      m_bullet.m_rotCenter.Y = 32;

      // Only the lead builds hitzones: ten bullets from one invisible gun made for the hero, all
      // placed at the lead's x and y and each added to the game's bullet list.
      if (!isTrail)
      {
         m_naturalWidth = m_bullet.gunDesc.bulletTileSet.TilesWidth;
         m_naturalHeight = m_bullet.gunDesc.bulletTileSet.TilesHeight;
         radPourHitZones = modGame.DistanceToRadiant(m_bullet.velocityX, m_bullet.velocityY) + (float)Math.PI / 2;


         m_lstInvisibleHitZones = new List<Bullet>();

         Gun invisiblegun = m_gameData.dataGuns.getGunDescInvisibleManual.createGun(m_gameData, m_gameData.getHero);
         for (int i = 0; i < TRAIL_MAX_COPY_COUNT; i++)
         {
            Bullet hitZone = invisiblegun.createBullet(0f, 0f, m_bullet.x, m_bullet.y);

            m_lstInvisibleHitZones.Add(hitZone);
            m_gameData.Bullets.Add(hitZone);
         }
      }

	}
   
   /// <summary>
   /// Clamps to 0..255 before narrowing, so 300 gives 255 and -5 gives 0 instead of wrapping.
   /// </summary>
   private byte SafeCByte(int pInt)
   {
      if (pInt > 255)
         return 255;
      else if (pInt < 0)
         return 0;
      else
         return (byte)pInt;
   }
   /// <summary>
   /// Static, so one pivot is shared by every instance's light sprite.
   /// </summary>
   static Vector2 m_lightRotCenter = new Vector2(128, 64);

   public void Draw(
      ZombieSurface pDestSrf, 
      Rectangle pMapRect, 
      Rectangle pDestRect 
      )
   {
      Draw(pDestSrf, pMapRect, pDestRect, m_bullet.gunDesc, m_bullet.x, m_bullet.y, m_bullet.m_radForDraw, m_bullet.m_rotCenter, m_alpha);
   }

   /// <summary>
   /// Scale and tint come from this instance's fields, whatever gun description and position are
   /// passed in.
   /// </summary>
   public void Draw(
      ZombieSurface pDestSrf, 
      Rectangle pMapRect, 
      Rectangle pDestRect,
      clsGunDescription pgunDesc,
      float px,
      float py,
      float pradForDraw,
      Vector2 protCenter,
      int pAlpha
      )
   {
      int color = (r - 128) * 2;
      byte colorByte = SafeCByte(color);

      // Il y a peut-etre un moyen plus rapide de transformer un int en byte sachant que la valeur maximale est de 255
      modConst.tileTravail = pgunDesc.bulletTileSet.GetTile(0, 0);
      // Positions are in tiles; multiplying by 48 gives pixels and subtracting the map origin
      // makes them screen-relative, e.g. x 10.5 with map X 240 gives 264.
      int x = (int)(px * 48.0f - pMapRect.X);
      int y = (int)(py * 48.0f - pMapRect.Y);
      modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;

      RenderObject.RenderObj.DrawSpriteFixed(x, y,
            modConst.srcRectTravail, m_xScaling, m_yScaling, 255, 255, r, (byte)pAlpha, pradForDraw, protCenter);

      // Light Version
      int lightAlpha = (int)(30 + 70 * (255 - r) / 128.0f);

      // The light sprite shares position, scale, tint and angle with the bullet sprite and is
      // queued with the deferred lighting manager.
      modConst.tileTravail = m_gameData.TileSets["BoomerangLight"].GetTile(0, 0);
      modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
      m_gameData.getDeferredLightningDrawManager.registerDraw(x, y,
            modConst.srcRectTravail, m_xScaling, m_yScaling, 255, 255, r, (byte)lightAlpha, pradForDraw, m_lightRotCenter);
   }

   public void Think()
   {
      if (!isTrail)
      {
         // At most one copy per tick, so the trail fills over the first ten ticks.
         if (m_lstTrail.Count < TRAIL_MAX_COPY_COUNT)
         {

            // ordre is the copy's 1-based rank; rank n sits n velocity steps behind the lead with
            // alpha 255 - n*25.5, e.g. rank 1 gives 229 and rank 10 gives 0.
            int ordre = m_lstTrail.Count + 1;
            int alpha = (int)(255 - (ordre * (255.0f / TRAIL_MAX_COPY_COUNT)));
            if (alpha < 0)
               alpha = 0;
            else if (alpha > 255)
               alpha = 255;

            // On ajoute un clone .... ?!!
            Bullet bullet = new Bullet(
               m_gameData,
               8,
               m_bullet.gunDesc, 
               m_bullet.orientation, 
               m_bullet.x - m_bullet.velocityX * ordre, 
               m_bullet.y - m_bullet.velocityY * ordre,
               m_bullet.velocityX,
               m_bullet.velocityY
               );

            // isTrail true keeps the copy from making its own trail or hitzones; the lead's
            // current distance becomes its offset.
            BulletBoomerangAI boomerangAI = new BulletBoomerangAI(m_gameData, bullet, true, m_bullet.distance, alpha);
            bullet.bulletAI = boomerangAI;
            m_lstTrail.Add(boomerangAI);
            m_gameData.Bullets.Add(bullet);

         }
      }

      // After the wait runs out, r and g step by 16 per tick; the rising check is done in int so
      // 255+16 cannot wrap. Falling: 255, 239 … 127, then 111 is below 127, so both clamp to 127,
      // direction flips and the wait restarts.
      if (wait == 0)
      {
         if (inc)
         {
            // de 127 a 255
            if (r + COLOR_STEP > HIGH_BOUNDARY)
            {
               r = HIGH_BOUNDARY;
               g = HIGH_BOUNDARY;
               inc = false;
               wait = WAIT_TIME;
            }
            else
            {
               r += COLOR_STEP;
               g += COLOR_STEP;
            }
         }
         else
         {
            // de 255 a 127
            r -= COLOR_STEP;
            g -= COLOR_STEP;

            if (r < LOW_BOUNDARY)
            {
               r = LOW_BOUNDARY;
               g = LOW_BOUNDARY;
               inc = true;
               wait = WAIT_TIME;
            }
         }

      }
      else
      {
         wait--;
      }



      // Under 3 tiles of adjusted distance the sprite narrows by 0.01 and lengthens by 0.22 per
      // tick; past that, while y scale exceeds 1, both shift by distance/100 per tick (0.05 at
      // distance 5) until y is clamped at 1.
      if (getAdjDistance() < DIST_TO_CHANGE_PATTERN)
      {
         m_xScaling = m_xScaling - 0.01f;
         m_yScaling = m_yScaling + 0.22f;
      }
      else
      {
         if (m_yScaling > 1.0f)
         {
            m_xScaling += getAdjDistance() / 100.0f;
            m_yScaling -= getAdjDistance() / 100.0f;

            if (m_yScaling < 1.0f)
               m_yScaling = 1.0f;
         }
      }

      ///////////////////////////////////////
      // HITZONES
      if (!isTrail)
      {
         // Hitzone radius is half the smaller drawn dimension in pixels, clamped to 20..32.
         float currentHeight = (m_yScaling * m_naturalHeight);
         float currentWidth = (m_xScaling * m_naturalWidth);
         float LargeurDisponible;
         if (currentHeight < currentWidth)
            LargeurDisponible = (currentHeight / 2);
         else
            LargeurDisponible = (currentWidth / 2);

         if (LargeurDisponible < 20) LargeurDisponible = 20;
         if (LargeurDisponible > 32) LargeurDisponible = 32;

         //               /*
         //                *         _____
         //                *        /_____\
         //                *        \_____/
         //                *      /_\_____X_____/_\
         //                *      \/ \_____/ \/
         //                *            \_____/
         //                *           /_____\
         //                *
         //                *          |-a--->|
         //                *      |---d--|
         //                *
         //                * a = LargeurDisponible (rayon du cercle du milieu du boomerang
         //                * d = distance centre d'un cercle depuis le centre sans la moitiť de la largeur du cercle 
         //                */

         float correspondanceTilePixel = LargeurDisponible / 48.0f;
         // Spacing between hitzone centres: width minus twice the radius in tiles, split into 12
         // and divided by 48. E.g. width 100 and radius 32 give 98.67, spacing ≈0.171 tiles and a
         // first offset ≈0.086.
         float correspondanceOrigineEchellePixel = currentWidth - correspondanceTilePixel - correspondanceTilePixel;
         float correspondanceTilePixelPourHitZones = correspondanceOrigineEchellePixel / 12.0f / 48.0f;

         float distanceEntreBordEtCentrecercle = correspondanceTilePixelPourHitZones / 2.0f;

         // A negative spacing stacks every hitzone on the bullet centre.
         if (correspondanceTilePixelPourHitZones < 0)
         {
            correspondanceTilePixelPourHitZones = 0;
            distanceEntreBordEtCentrecercle = 0;
         }

         for (int i = 0; i < m_lstInvisibleHitZones.Count; i++)
         {



            Bullet bul = m_lstInvisibleHitZones[i];
            Cercle cercle = m_lstInvisibleHitZones[i].cercle;

            cercle.rayon = (int)(LargeurDisponible);
            cercle.rayonExp2 = cercle.rayon * cercle.rayon;

            // Hitzone sprite scale is the radius relative to 32 px.
            bul.scaling = LargeurDisponible / 32f;
            // Indices 0..4 go forward along the axis and 5..9 backward, each side starting half a
            // spacing out; with spacing 0.171, index 2 is 0.428 tiles ahead and index 7 the same
            // distance behind.
            if (i <= 4)
            {
               float d = i * correspondanceTilePixelPourHitZones + distanceEntreBordEtCentrecercle;
               bul.x = (float)(m_bullet.x + d * Math.Cos(radPourHitZones));
               bul.y = (float)(m_bullet.y + d * Math.Sin(radPourHitZones));
            }
            else
            {
               float d = (i - 5) * correspondanceTilePixelPourHitZones + distanceEntreBordEtCentrecercle;
               bul.x = (float)(m_bullet.x - d * Math.Cos(radPourHitZones));
               bul.y = (float)(m_bullet.y - d * Math.Sin(radPourHitZones));
            }
         }
      }

   }

   private float getAdjDistance()
   {
      return m_bullet.distance + m_distOffSet;
   }

   /// <summary>
   /// Only the lead's hitzone bullets are removed here; trail instances have none.
   /// </summary>
   public void Destroy()
   {

      if (!isTrail)
      {
         foreach (Bullet invisinbleHitZone in m_lstInvisibleHitZones)
         {
            m_gameData.Bullets.Remove(invisinbleHitZone);
         }

      }

   }
}
