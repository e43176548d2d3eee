/*
 * Drives a mortar turret mounted on a train wagon. The description hands each enemy its own
 * TrainMortarAI, which creates a separate turret ball, registers it in the shared ball list and
 * makes the enemy invincible. AttachToWagon must run before Think, because Think reads the wagon.
 * Each Think places the enemy at a fixed offset turned with the wagon and moves the ball onto it.
 * It then sweeps the aim back and forth around the hero's direction and fires a pair of shots when
 * the wagon and gun allow. Kill removes the ball from the list again.
 */
using ZombieGame;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using static RenderObject;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;


public class TrainMortarAIDescription : AIDescription
{
    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new TrainMortarAI(pGameData, pEnn);
    }
}

public class TrainMortarAI : BonomeAI
{

    /// <summary>
    /// Sweep limits in radians around the hero direction; at 0.01 per call, going from one limit to
    /// the other takes about 140 Think calls.
    /// </summary>
    public const float RADOFFSET_MIN = -0.7f;
    public const float RADOFFSET_MAX = 0.7f;

    private const float RADOFFSET_STEP = 0.01f;

    private TrainAI m_trainAI;
    private Ennemy m_enn;

    public Boule m_bouleTourelle;

    private Vector2 m_singleBouleTourelleRotationCenter;
    private Vector2 m_VecteurRotationPourCentreBalle = new Vector2(1, 0);
    private float m_rayonRotationPourCentreBalle;

    private BouleTrainWagon1 m_wagonParent;
    private float m_radiantParRapportACentreParent;
    private float m_distanceEntreCentreEtCentreParent;

    private RadialGunPositionDescriptor m_leftGunPositionDescriptor;
    private RadialGunPositionDescriptor m_rightGunPositionDescriptor;

    public float m_currentRadOffSet;
    public float m_currentRadOffSetFactor = 1;

    public TrainMortarAI(GameData pGameData, Ennemy pEnn)
        : base(pGameData, pEnn)
    {
        m_enn = pEnn;

        // Takes the first ball from the turret description and adds it to the shared getBoules
        // list; Kill removes it from the same list.
        m_bouleTourelle = m_gameData.dataBoules.getBouleTrainTourelleMortarDesc.createBoules()[0];
        m_gameData.getBoules.Add(m_bouleTourelle);
        m_enn.Invincible = true;

        m_leftGunPositionDescriptor = new RadialGunPositionDescriptor(new Vector2(30, -12));
        m_rightGunPositionDescriptor = new RadialGunPositionDescriptor(new Vector2(30, 12));

        // Converts pixel sizes to tile units (48 pixels per tile), the units that centreX and
        // centreY use.
        float rayonEnCase = m_enn.m_rayon / 48F;
        float singleBouleCenterXEnCase = m_bouleTourelle.rotationCenter.X / 48F;
        float singleBouleCenterYEnCase = m_bouleTourelle.rotationCenter.Y / 48F;

        m_VecteurRotationPourCentreBalle.X -= singleBouleCenterXEnCase;
        m_VecteurRotationPourCentreBalle.Y -= singleBouleCenterYEnCase;

        // Initial ball placement only; every Think moves the ball onto the enemy centre.
        m_bouleTourelle.m_x_centre = m_enn.centreX + rayonEnCase - singleBouleCenterXEnCase;
        m_bouleTourelle.m_y_centre = m_enn.centreY + rayonEnCase - singleBouleCenterYEnCase;
        m_rayonRotationPourCentreBalle = (float)Math.Sqrt(m_VecteurRotationPourCentreBalle.X * m_VecteurRotationPourCentreBalle.X + m_VecteurRotationPourCentreBalle.Y * m_VecteurRotationPourCentreBalle.Y);

        m_singleBouleTourelleRotationCenter = new Vector2(singleBouleCenterXEnCase, singleBouleCenterYEnCase);

        // Rotation anchor in sprite pixels, used by Draw.
        m_rotationCenter.X = 27;
        m_rotationCenter.Y = 24;

    }

    public void AttachToWagon(TrainAI pTrainAI, BouleTrainWagon1 pWagon, int pCentreX, int pCentreY)
    {
        m_trainAI = pTrainAI;
        m_wagonParent = pWagon;

        // Keeps the offset from the wagon centre as an angle and a distance so Think can turn it
        // with the wagon, e.g. offset (0, 48) gives distance 48.
        m_radiantParRapportACentreParent = modGame.DistanceToRadiant(pCentreX, pCentreY);
        m_distanceEntreCentreEtCentreParent = (float)Math.Sqrt(pCentreX * pCentreX + pCentreY * pCentreY);
    }

    override protected void Kill()
    {
        base.Kill();
        m_gameData.getBoules.Remove(m_bouleTourelle);
    }

    public override void Think()
    {
        base.Think();

        m_enn.m_Orientation.Cardinal = Orientation.Radial;
        m_enn.m_Orientation.Radial = m_wagonParent.RotationRad;

        // On rempli les centres relatifs du Bonome et de la Boule !
        float myRad = m_wagonParent.RotationRad + m_radiantParRapportACentreParent;
        // The offset, turned by the wagon's angle, is computed in pixels, truncated to whole
        // pixels and divided by 48 to add in tiles.
        int relativeCenterX = (int)(m_distanceEntreCentreEtCentreParent * Math.Cos(myRad));
        int relativeCenterY = (int)(m_distanceEntreCentreEtCentreParent * Math.Sin(myRad));

        m_enn.centreX = m_wagonParent.m_x_centre + relativeCenterX / 48F;
        m_enn.centreY = m_wagonParent.m_y_centre + relativeCenterY / 48F;
        // On bouge le x_centre et y_centre du Bonome
        float rayonEnCase = m_enn.m_rayon / 48F;

        m_bouleTourelle.m_x_centre = m_enn.centreX;
        m_bouleTourelle.m_y_centre = m_enn.centreY;

        // On cible à 90°

        float xHero = m_gameData.getHero.centreX;
        float yHero = m_gameData.getHero.centreY;

        float diffx = Math.Abs(xHero - m_enn.centreX);
        float diffy = Math.Abs(yHero - m_enn.centreY);

        float xPrime = m_enn.centreX - xHero;
        float yPrime = m_enn.centreY - yHero;


        // Heading from the hero toward the turret plus a quarter turn; the sweep offset is added
        // on top of this.
        float radHero = modGame.DistanceToRadiant(xPrime, yPrime) + (float)(Math.PI / 2);

        m_enn.m_Is_Moving = false;
        m_enn.m_Is_Shooting = false;

        // The offset grows by 0.01 per call until it reaches 0.7, then steps back 0.02 and
        // reverses; the same happens at -0.7.
        m_currentRadOffSet += RADOFFSET_STEP * m_currentRadOffSetFactor;


        if (m_currentRadOffSet >= RADOFFSET_MAX)
        {
            m_currentRadOffSet -= 0.02f;
            m_currentRadOffSetFactor = -m_currentRadOffSetFactor;
        }

        if (m_currentRadOffSet <= RADOFFSET_MIN)
        {
            m_currentRadOffSet += 0.02f;
            m_currentRadOffSetFactor = -m_currentRadOffSetFactor;
        }

        m_enn.m_GunOrientation.Cardinal = Orientation.Radial;
        // The gun points a further quarter turn beyond the ball's rotation.
        m_enn.m_GunOrientation.Radial = m_currentRadOffSet + radHero + (float)Math.PI / 2;
        m_bouleTourelle.RotationRad = m_currentRadOffSet + radHero;


        // Ok, ça tire pas tout le temps quand même
        if (m_wagonParent.m_wagon1MortarCanShoot && m_enn.Gun.canShoot())
        {
            m_enn.m_GunOrientation.Radial -= 0.16F;
            m_enn.m_GunPositionDescriptor = m_leftGunPositionDescriptor;
            m_enn.Gun.Shoot();
            m_enn.m_GunOrientation.Radial += 0.32F;
            m_enn.m_GunPositionDescriptor = m_rightGunPositionDescriptor;
            m_enn.Gun.Shoot();
            m_enn.m_GunOrientation.Radial -= 0.16F;
        }
    }

    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        // if the bonome ignores me, leave
        if (m_enn.invisible)
        {
            return;
        }

        Tile ExplosionTile;

        ExplosionTile = m_enn.m_tileset.GetTile(m_enn.Frame, 0);

        // The sprite is rotated by the stored heading itself, with no quarter-turn shift.
        float r = m_enn.m_Orientation.Radial;

        int absX = (int)(m_enn.centreX * 48F - pMapRect.X);
        int absY = (int)(m_enn.centreY * 48F - pMapRect.Y);

        Rectangle ExplosionRectangle = ExplosionTile.getPixelRectangle;

        try
        {

            RenderObj.DrawSpriteFixed(absX, absY,
                                                                ExplosionRectangle,
                                                                1, 1, (byte)m_enn.BlueAndGreen, (byte)m_enn.BlueAndGreen, 128, 255,
                                                                r, m_rotationCenter);
        }
        catch
        {
            // Any drawing exception is shown in a message box instead of being rethrown.
            modGame.MsgBox("POROUT");
        }
    }





}
