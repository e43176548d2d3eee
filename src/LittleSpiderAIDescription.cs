/*
 * Gives a small spider enemy its behaviour. The description class hands each enemy its own
 * LittleSpiderAI. Think cycles the walk frames, and can switch into a two-frame shooting sequence
 * with a pulsing tint and a burst of bullets. It also steers the enemy toward the hero, veering
 * sideways into a circling path when close, with the turn per call limited. Draw then renders the
 * frame, heading and tint that Think stored on the shared Ennemy.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using static RenderObject;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;


public class LittleSpiderAIDescription : AIDescription
{
    /// <summary>
    /// Builds a fresh LittleSpiderAI for each enemy, so every spider keeps its own timers and frame
    /// state.
    /// </summary>
    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new LittleSpiderAI(pGameData, pEnn);
    }
}

public class LittleSpiderAI : BonomeAI
{
    private Ennemy m_enn;
    private long m_tickOfNextFrame;
    private long m_tickToFirstShoot;
    /// <summary>
    /// Counts Think calls spent with the hero within range, capped at m_tickToFirstShoot; a shot
    /// can start only once it reaches that value.
    /// </summary>
    private long m_tickSinceFirstContact;
    /// <summary>
    /// Side of the sideways veer near the hero, 1 or -1, picked at random in the constructor so
    /// spiders circle both ways.
    /// </summary>
    private int m_rotateSide = 1;
    /// <summary>
    /// float.MaxValue marks that no heading is stored yet, so the first Think takes the target
    /// heading without any turn limit.
    /// </summary>
    private float m_lastrad = float.MaxValue;
    private int m_currentWalkFrame;
    private bool m_isShooting;
    private int m_currentShootFrame;

    /// <summary>
    /// Walk cycle as tileset frame indices; frame 0 appears twice, and a shot can only begin while
    /// the cycle sits at index 0.
    /// </summary>
    private static int[] walkFrameOrder = new int[]{
            0, 1, 2, 3, 4, 0, 5, 6, 7, 8
        };

    public LittleSpiderAI(GameData pGameData, Ennemy pEnn)
        : base(pGameData, pEnn)
    {
        m_enn = pEnn;
        if ((int)(modConst.Rnd() * 2) == 1)
        {
            m_rotateSide = -1;
        }

        // Random delay before the first shot, counted in Think calls with the hero in range rather
        // than in game ticks.
        m_tickToFirstShoot = (long)(modConst.Rnd() * 200F);
    }


    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        // if the bonome ignores me, leave

        if (m_enn.invisible)
        {
            return;
        }
        modConst.tileTravail = m_enn.m_tileset.GetTile(m_enn.Frame, 0);

        // The sprite is rotated a quarter turn less than the stored heading.
        float r = (float)(m_enn.m_Orientation.Radial - Math.PI / 2);
        // Enemy centres are in tiles; times 48 pixels per tile, minus the map view origin, gives
        // screen pixels.
        float absX = (int)(m_enn.centreX * 48F - pMapRect.X);
        float absY = (int)(m_enn.centreY * 48F - pMapRect.Y);

        modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
        try
        {

            RenderObj.DrawSpriteFixed(absX, absY,
                                                                modConst.srcRectTravail,
                                                                1, 1, (byte)m_enn.BlueAndGreen, (byte)m_enn.BlueAndGreen, (byte)128, (byte)255,
                                                                r, m_rotationCenter);
        }
        catch
        {
            modGame.MsgBox("POROUT");
        }
    }

    public override void Think()
    {
        base.Think();
        // A shot starts only at the start of the walk cycle, after the contact delay, and once any
        // 120-tick wait from the previous shot has passed.
        if (m_currentWalkFrame == 0 && !m_isShooting &&
            m_tickSinceFirstContact >= m_tickToFirstShoot &&
            m_gameData.Tick >= m_tickOfNextFrame)
        {
            m_isShooting = true;
            m_currentShootFrame = 0;
            m_tickOfNextFrame = m_gameData.Tick + 36;
        }

        if (!m_isShooting)
        {
            // Tick % 1 is 0 for every tick, so the walk frame advances on each call.
            if (m_gameData.Tick % 1 == 0)
            {
                m_currentWalkFrame++;
                if (m_currentWalkFrame >= walkFrameOrder.Length)
                {
                    m_currentWalkFrame = 0;
                }
                m_enn.Frame = walkFrameOrder[m_currentWalkFrame];
            }
        }
        else
        {
            // Shooting shows tileset frames 0 and then 1, each held 36 ticks; after frame 1 the
            // spider walks again and waits 120 ticks before another shot.
            m_enn.Frame = m_currentShootFrame;
            if (m_gameData.Tick >= m_tickOfNextFrame)
            {
                m_currentShootFrame++;
                m_tickOfNextFrame = m_gameData.Tick + 36;
                if (m_currentShootFrame >= 2)
                {
                    m_isShooting = false;
                    m_currentShootFrame = 0;
                    m_tickOfNextFrame = m_gameData.Tick + 120;
                }
            }
        }

        // The spider stands still for the whole shooting sequence.
        m_enn.m_Is_Moving = !m_isShooting;

        // Tint pulse during the first shoot frame, driven by diff from 36 down to 1: diff 36 gives
        // 128, 28 gives 232 clamped to 225, 27 gives 3 clamped to 65, 10 gives 241 clamped to 225,
        // 9 gives 11 clamped to 65, and 1 gives 115.
        if (m_isShooting && m_currentShootFrame == 0)
        {
            long diff = m_tickOfNextFrame - m_gameData.Tick;
            if (diff <= 9)
            {
                m_enn.BlueAndGreen = (byte)(128 - 13 * diff);
            }
            else if (diff <= 27)
            {
                int temp = (int)diff - 9;
                m_enn.BlueAndGreen = (byte)(255 - 14 * temp);
            }
            else
            {
                int temp = 9 - ((int)diff - 27);
                m_enn.BlueAndGreen = 128 + 13 * temp;
            }

            if (m_enn.BlueAndGreen < 65)
                m_enn.BlueAndGreen = 65;
            if (m_enn.BlueAndGreen > 225)
                m_enn.BlueAndGreen = 225;
        }

        // During the second frame a bullet leaves every third tick, aimed along the facing and
        // spawned 24 pixels (half a tile) ahead of the centre.
        if (m_isShooting && m_currentShootFrame == 1 && m_gameData.Tick % 3 == 0)
        {
            m_enn.Gun.Shoot(m_enn.m_Orientation.facteurX * m_enn.Gun.gunDesc.velocity,
                m_enn.m_Orientation.facteurY * m_enn.Gun.gunDesc.velocity,
                m_enn.centreX + m_enn.m_Orientation.facteurX * 24.0F / 48,
                m_enn.centreY + m_enn.m_Orientation.facteurY * 24.0F / 48);
        }

        float xHero = m_gameData.getHero.centreX;
        float yHero = m_gameData.getHero.centreY;

        float diffx = xHero - m_enn.centreX;
        float diffy = yHero - m_enn.centreY;

        float rad = modGame.DistanceToRadiant(diffx, diffy);
        float d2 = diffx * diffx + diffy * diffy;
        // Within 3 tiles (d2 <= 9) the heading turns a full quarter turn sideways, so the spider
        // circles instead of closing in.
        if (d2 <= 9)
        {
            if (m_tickSinceFirstContact < m_tickToFirstShoot)
                m_tickSinceFirstContact++;

            rad += (float)Math.PI / 2 * m_rotateSide;

        }
        else if (d2 <= 9 * 9 && !m_isShooting)
        {
            if (m_tickSinceFirstContact < m_tickToFirstShoot)
                m_tickSinceFirstContact++;

            float d = 9.0f / d2;
            rad += (float)Math.PI / 2 * m_rotateSide * d;
        }

        // Limits turning to 0.03 rad per call and first shifts the stored heading by 2π when the
        // two differ by more than π. Example: last 6.2 with target 0.1 gives last ≈ -0.08, so the
        // result is -0.05.
        float c = 0.03f;
        if (m_lastrad != float.MaxValue)
        {
            float diff = m_lastrad;
            if (Math.Abs(rad - diff) > Math.PI)
            {
                if (diff < Math.PI)
                {
                    diff += (float)(Math.PI * 2);
                }
                else
                {
                    diff -= (float)(Math.PI * 2);
                }
            }
            if (rad - diff > c)
            {
                rad = diff + c;
            }
            else if (diff - rad > c)
            {
                rad = diff - c;
            }
        }
        m_lastrad = rad;

        // Switches the orientation to the free radial mode before storing the smoothed heading
        // that Draw reads.
        m_enn.m_Orientation.Cardinal = Orientation.Radial;
        m_enn.m_Orientation.Radial = rad;
    }
}
