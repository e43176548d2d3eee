/*
 * Controls a turret enemy fixed to a train wagon. Each tick it moves the enemy to a point that
 * turns with the wagon and aims toward the hero with a sweeping offset. When the wagon allows it,
 * the turret fires a pair of shots from left and right barrels. A separate turret boule is added
 * to the game's boule list, kept on the enemy centre, turned with the aim and removed on Kill.
 * AttachToWagon must be called before the first Think, since Think reads the wagon.
 */
using ZombieGame;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

public class TrainTurretAI : BonomeAI
{
   
   /// <summary>
   /// The sweep goes from one bound to the other in steps of 0.01 rad per tick.
   /// </summary>
   public const float RADOFFSET_MIN = -0.7f; // -40°
   public const float RADOFFSET_MAX = 0.7f;
   const float RADOFFSET_STEP = 0.01f;
   
   TrainAI m_trainAI;
   Ennemy m_enn;
	
   public Boule m_bouleTourelle;
   Vector2 m_VecteurRotationPourCentreBalle = new Vector2(1, 0);
   Vector2 m_singleBouleTourelleRotationCenter;
   /// <summary>
   /// Holds +1 or -1, the current sweep direction.
   /// </summary>
   public float m_currentRadOffSetFactor = 1;
   float m_rayonRotationPourCentreBalle;

   BouleTrainWagon1 m_wagonParent;
   float m_radiantParRapportACentreParent;
   float m_distanceEntreCentreEtCentreParent;

   // gun must target hero
   RadialGunPositionDescriptor m_leftGunPositionDescriptor;
   RadialGunPositionDescriptor m_rightGunPositionDescriptor;
   public float m_currentRadOffSet;

	public TrainTurretAI(GameData pGameData, Ennemy pEnn)
      : base(pGameData, pEnn)
	{
      m_enn = pEnn;

      this.m_bouleTourelle = m_gameData.dataBoules.getBouleTrainTourelleCanonDesc.createBoules()[0]; ;
      m_gameData.getBoules.Add(m_bouleTourelle);

      this.m_enn.Invincible = true;

      // Two barrel positions that differ only in the sign of the second component; each volley
      // fires from both.
      m_leftGunPositionDescriptor = new RadialGunPositionDescriptor(new Vector2(30, -12));
      m_rightGunPositionDescriptor = new RadialGunPositionDescriptor(new Vector2(30, 12));

      float rayonDuCercleEnnemis = m_enn.m_rayon / 48f;
      float rayonDuCercleCentre =  m_bouleTourelle.rotationCenter.X / 48f;
      float rayonDuCercleHautGauche = m_bouleTourelle.rotationCenter.Y / 48f;

      m_VecteurRotationPourCentreBalle.X -= rayonDuCercleCentre;
      m_VecteurRotationPourCentreBalle.Y -= rayonDuCercleHautGauche;

      // First placement only; Think puts the boule on the enemy centre every tick.
      this.m_bouleTourelle.m_x_centre = m_enn.centreX + rayonDuCercleEnnemis - rayonDuCercleCentre;
      this.m_bouleTourelle.m_y_centre = m_enn.centreY + rayonDuCercleEnnemis - rayonDuCercleHautGauche;

      m_rayonRotationPourCentreBalle = (float)Math.Sqrt(
         m_VecteurRotationPourCentreBalle.X * m_VecteurRotationPourCentreBalle.X +
         m_VecteurRotationPourCentreBalle.Y * m_VecteurRotationPourCentreBalle.Y
         );
      
      m_singleBouleTourelleRotationCenter = new Vector2(rayonDuCercleCentre, rayonDuCercleHautGauche);

      // Pixel pivot that Draw rotates the sprite around.
      m_rotationCenter.X = 27;
      m_rotationCenter.Y = 24;
	}

   /// <summary>
   /// Stores the turret's pixel offset from the wagon centre in polar form, as an angle and a
   /// length, e.g. (30, 40) gives length 50.
   /// </summary>
   public void AttachToWagon(TrainAI pTrainAI, BouleTrainWagon1 pWagon, int pCentreX, int pCentreY)
   {
      m_trainAI = pTrainAI;

      m_wagonParent = pWagon;
      
      float dx = pCentreX;
      float dy = pCentreY;

      m_radiantParRapportACentreParent = modGame.DistanceToRadiant(dx, dy);

      m_distanceEntreCentreEtCentreParent = (float)Math.Sqrt(
         pCentreX * pCentreX + pCentreY * pCentreY
         );
   }

   protected override void Kill()
   {
      base.Kill();
      m_gameData.getBoules.Remove(m_bouleTourelle);
   }

   public override void Think()
   {
      base.Think();

      m_enn.m_Orientation.Cardinal = Orientation.Radial;

      m_enn.m_Orientation.Radial = m_wagonParent.RotationRad;
      
      // Turns the stored offset by the wagon's current angle, truncates it to whole pixels,
      // converts it to tiles by /48 and adds it to the wagon centre.
      float currentRad = m_wagonParent.RotationRad + m_radiantParRapportACentreParent;

      int conventionnelCentreX = (int)(m_distanceEntreCentreEtCentreParent * Math.Cos(currentRad));
      int conventionnelCentreY = (int)(m_distanceEntreCentreEtCentreParent * Math.Sin(currentRad));
      
      m_enn.centreX = m_wagonParent.m_x_centre + conventionnelCentreX / 48.0f;
      m_enn.centreY = m_wagonParent.m_y_centre + conventionnelCentreY / 48.0f;

      float rayonDuCercleEnnemisDeTourelle = m_enn.m_rayon / 48.0f;

      m_bouleTourelle.m_x_centre = m_enn.centreX;
      m_bouleTourelle.m_y_centre = m_enn.centreY;

      float px = m_gameData.getHero.centreX;
      float py = m_gameData.getHero.centreY;

      float delta_x = Math.Abs(px - m_enn.centreX);
      float delta_y = Math.Abs(py - m_enn.centreY);

      float dx = m_enn.centreX - px;
      float dy = m_enn.centreY - py;

      // l'arme doit etre orientée dans la direction du joueur
      float bulletRadOrientation = modGame.DistanceToRadiant(dx, dy) + (float)Math.PI / 2;

      // Both flags are cleared every tick, before any shot below.
      m_enn.m_Is_Moving = false;
      m_enn.m_Is_Shooting = false;

      // Sweep step: once the value reaches 0.70 it drops back to about 0.68 and the factor flips
      // to -1; the lower bound mirrors this.
      m_currentRadOffSet += RADOFFSET_STEP * m_currentRadOffSetFactor;

      if (m_currentRadOffSet >= RADOFFSET_MAX)
      {
         m_currentRadOffSet -= RADOFFSET_STEP * 2;
         m_currentRadOffSetFactor = -m_currentRadOffSetFactor;
      }

      if (m_currentRadOffSet <= RADOFFSET_MIN)
      {
         m_currentRadOffSet += RADOFFSET_STEP * 2;
         m_currentRadOffSetFactor = -m_currentRadOffSetFactor;
      }

      m_enn.m_GunOrientation.Cardinal = Orientation.Radial;
      // Gun angle is the aim plus the sweep plus a quarter turn; the boule takes the same angle
      // without the quarter turn.
      m_enn.m_GunOrientation.Radial = m_currentRadOffSet + bulletRadOrientation + (float)Math.PI / 2;
      float radBulletRotPositionVectorFactor = m_currentRadOffSet + bulletRadOrientation;

      m_bouleTourelle.RotationRad = radBulletRotPositionVectorFactor;
      

      if (m_wagonParent.m_wagon1TurretCanShoot)
      {
         // One canShoot check fires two shots: the left barrel turned 0.16 rad one way, then the
         // right barrel 0.16 the other way, then the angle is restored. The position descriptor
         // stays on the right barrel afterwards.
         if (m_enn.Gun.canShoot())
         {
            m_enn.m_GunOrientation.Radial -= 0.16f;
            m_enn.m_GunPositionDescriptor = m_leftGunPositionDescriptor;
            m_enn.Gun.Shoot();
            m_enn.m_GunOrientation.Radial += 0.32f;
            m_enn.m_GunPositionDescriptor = m_rightGunPositionDescriptor;
            m_enn.Gun.Shoot();

            m_enn.m_GunOrientation.Radial -= 0.16f;
         }
      }
	}



   /*
    * Used for sprite displaying
    */
   public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
   {
      // Hidden enemies are not drawn.
      if (m_enn.invisible)
         return;

      Tile tile;
      tile = m_enn.m_tileset.GetTile(m_enn.Frame, 0);
      
      float rad = m_enn.m_Orientation.Radial;

      int x = (int)(m_enn.centreX * 48.0f - pMapRect.X);
      int y = (int)(m_enn.centreY * 48.0f - pMapRect.Y);
      
      Rectangle srcTilePixelRect = tile.getPixelRectangle;

      try
      {
         // Draws the current frame at full alpha, rotated by the enemy's orientation, with two
         // colour values from BlueAndGreen and the third fixed at 128; a draw failure shows a
         // message box instead of propagating.
         RenderObject.RenderObj.DrawSpriteFixed(x, y,
            srcTilePixelRect, 1, 1, (byte)m_enn.BlueAndGreen, (byte)m_enn.BlueAndGreen, 128, 255, rad, m_rotationCenter);
      }
      catch
      {
         modGame.MsgBox("POROUT");
      }

   }

}
