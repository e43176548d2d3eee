/*
 * AI for an eye enemy that changes state only while the hero is within 25 by |dx|+|dy|; otherwise
 * Think just clears the move and shoot flags. The first in-range Think closes the eye and
 * schedules its reopening TIME_STAYS_CLOSED - 25 ticks later. While closed it is invincible, picks
 * frames 0 to 8 from the ticks left and pulses its red value. When open it aims its gun at
 * m_radiant and adds 0.25 to it per shot, closing again once that angle passes 2π. Draw layers a
 * base tile and three rotated copies of the current frame.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework;

public class OeilAI
    : BonomeAI
{
    private const int TIME_STAYS_CLOSED = 500; 

    private Ennemy m_enn;
    private EtatOeil m_Etat;
    private float m_radiant;
    private long m_TickProchaineOuverture;

    private Vector2 rotCenter;
    private float m_rotRad = 0.0f;

    private enum EtatOeil
    {
        JustPopped
        , Ouvert
        , Ferme
    }

    public OeilAI(GameData pGameData, Ennemy pEnn)
        : base(pGameData, pEnn)
    {
        m_enn = pEnn;
        rotCenter = new Vector2(pEnn.m_demiWidthInPixel, pEnn.m_demiHeightInPixel);
        
        m_enn.m_Orientation.Cardinal = Orientation.Radial;

        // m_rayonExp2 holds the square of m_rayon, so the two must change together.
        m_enn.m_rayon = 16;
        m_enn.m_rayonExp2 = 16 * 16;
    }

    public override void Think()
    {
        base.Think();

        float dcos = 0f;
        float dsin = 0f;

        float cosun = m_gameData.getHero.centreX;
        float sinun = m_gameData.getHero.centreY;

        dcos = System.Math.Abs(cosun - m_enn.centreX);
        dsin = System.Math.Abs(sinun - m_enn.centreY);

        m_enn.m_Is_Moving = false;
        m_enn.m_Is_Shooting = false;

        if (dcos + dsin > 25)
        {
            return;
        }

        // m_Etat starts at JustPopped, its default value, which forces the first close. Starting
        // from 0, 26 shots are needed before m_radiant (6.5) exceeds 2π (about 6.283), and the
        // close happens on the next in-range Think.
        if (m_Etat == EtatOeil.JustPopped || m_radiant > (2 * Math.PI))
        {
            m_Etat = EtatOeil.Ferme;
            m_enn.Frame = 0;
            // With the constant at 500, the eye reopens 475 ticks after closing.
            m_TickProchaineOuverture = m_gameData.Tick + TIME_STAYS_CLOSED - 25;
            m_radiant = 0;
        }
        else
        {
            if (m_Etat == EtatOeil.Ferme)
            {
                // Opening takes effect in this same call, so the open branch below already runs.
                if (m_gameData.Tick >= m_TickProchaineOuverture)
                {
                    m_Etat = EtatOeil.Ouvert;
                }
            }
        }

        if (m_Etat == EtatOeil.Ferme)
        {
            long tickRestant = m_TickProchaineOuverture - m_gameData.Tick;

            // Below 25 ticks left, red rises from 10 per tick toward 250 at 0; between 25 and 49
            // it falls from 240 to 0 at 25. Above 50 ticks left it keeps its previous value.
            // Example: 10 ticks left gives (25-10)*10 = 150.
            if (tickRestant < 25)
            {
                redDrawValue = (25 - (int)tickRestant) * 10;
            }
            else if (tickRestant < 50)
            {
                redDrawValue = ((int)tickRestant - 25) * 10;
            }

            m_enn.Invincible = true;

            // Redresse l'oeil.            
            if (tickRestant <= 3 || m_TickProchaineOuverture - m_gameData.Tick >= TIME_STAYS_CLOSED - 3)
            {
                m_enn.Frame = 8;
            }
            else if (tickRestant <= 6 || m_TickProchaineOuverture - m_gameData.Tick >= TIME_STAYS_CLOSED - 6)
            {
                m_enn.Frame = 7;
            }
            else if (tickRestant <= 9 || m_TickProchaineOuverture - m_gameData.Tick >= TIME_STAYS_CLOSED - 9)
            {
                m_enn.Frame = 6;
            }
            else if (tickRestant <= 12 || m_TickProchaineOuverture - m_gameData.Tick >= TIME_STAYS_CLOSED - 12)
            {
                m_enn.Frame = 5;
            }
            else if (tickRestant <= 15 || m_TickProchaineOuverture - m_gameData.Tick >= TIME_STAYS_CLOSED - 15)
            {
                m_enn.Frame = 4;
            }
            else if (tickRestant <= 18 || m_TickProchaineOuverture - m_gameData.Tick >= TIME_STAYS_CLOSED - 18)
            {
                m_enn.Frame = 3;
            }
            else if (tickRestant <= 21 || m_TickProchaineOuverture - m_gameData.Tick >= TIME_STAYS_CLOSED - 21)
            {
                m_enn.Frame = 2;
            }
            else if (tickRestant <= 24 || m_TickProchaineOuverture - m_gameData.Tick >= TIME_STAYS_CLOSED - 24)
            {
                m_enn.Frame = 1;
            }
            else
            {
                m_enn.Frame = 0;
            }
            return;
            // End if ( m_Etat == EtatOeil.Ferme )
        }
        else
        {
            redDrawValue = 128;
            m_enn.Frame = 9;


            // Every fifth tick shows frame 8 instead of 9.
            if (m_gameData.Tick % 5 == 0)
            {
                m_enn.Frame = 8;
            }

            m_enn.Invincible = false;
            m_enn.m_GunOrientation.Cardinal = Orientation.Radial;
            m_enn.m_GunOrientation.Radial = m_radiant;

            // m_radiant only grows on shots the gun allows, so the sweep rate follows the gun's
            // firing rate.
            if (m_enn.Gun.canShoot())
            {
                m_enn.m_Is_Shooting = true;

                m_radiant += .25f;
            }
        }
    }

    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        modConst.tileTravail = m_gameData.TileSets["oeil"].GetTile(0, 0);
        // The map position is multiplied by 48 and offset by the map rectangle origin to give
        // screen pixels.
        int vx = (int)(m_enn.centreX * 48f - pMapRect.X);
        int vy = (int)(m_enn.centreY * 48f - pMapRect.Y);
        modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
        RenderObject.RenderObj.DrawSpriteFixed(vx, vy, modConst.srcRectTravail, 1.0f, 1.0f, (byte)redDrawValue, (byte)m_enn.BlueAndGreen, (byte)m_enn.BlueAndGreen, (byte)255, 0f, m_rotationCenter);


        // m_rotRad is private and never changed in this class, so the copies sit at about 59°
        // (alpha 100) and 119° (alpha 50), with a full-alpha copy unrotated on top.
        modConst.tileTravail = m_enn.m_tileset.GetTile(m_enn.Frame, 0);
        modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
        RenderObject.RenderObj.DrawSpriteFixed(vx, vy, modConst.srcRectTravail, 1.0f, 1.0f, (byte)redDrawValue, (byte)m_enn.BlueAndGreen, (byte)m_enn.BlueAndGreen, (byte)100, m_rotRad + (float)Math.PI * 0.33f, m_rotationCenter);

        RenderObject.RenderObj.DrawSpriteFixed(vx, vy, modConst.srcRectTravail, 1.0f, 1.0f, (byte)redDrawValue, (byte)m_enn.BlueAndGreen, (byte)m_enn.BlueAndGreen, (byte)50, m_rotRad + (float)Math.PI * 0.66f, m_rotationCenter);
        RenderObject.RenderObj.DrawSpriteFixed(vx, vy, modConst.srcRectTravail, 1.0f, 1.0f, (byte)redDrawValue, (byte)m_enn.BlueAndGreen, (byte)m_enn.BlueAndGreen, (byte)255,       m_rotRad                  , m_rotationCenter);
    }

}
