/*
 * Moves a lobbed projectile toward where the hero stood at spawn, slowing linearly to a stop over
 * 120 ticks while its draw scale rises and falls to suggest an arc. After landing it swells for 30
 * more ticks, then destroys itself. The description class builds one such AI per bullet.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

public class BulletGrenadeAIDescription : IBulletAIDescription
{
    public IBulletAI createBulletAI(GameData pGameData, Bullet pBullet)
    {
        return new BulletGrenadeAI(pGameData, pBullet);
    }
}
public class BulletGrenadeAI : IBulletAI
{
    private const float MIN_SCALING = 0.5f;
    private const float MAX_SCALING = 1.0f;
    private const float UP_TRAVEL_TIME = 90.0f;
    private const int TRAVEL_TIME = 120;

    private GameData m_gameData;
    private Bullet m_bullet;
    private long m_spawnTick;
    float m_aimedX;
    float m_aimedY;
    float m_avgXSpeed;
    float m_avgYSpeed;

    public BulletGrenadeAI(GameData pGameData, Bullet pBullet)
    {
        m_gameData = pGameData;
        m_bullet = pBullet;
        m_spawnTick = m_gameData.Tick;
        // The target is fixed at spawn, so later hero movement is ignored.
        m_aimedX = m_gameData.getHero.centreX;
        m_aimedY = m_gameData.getHero.centreY;
        m_avgXSpeed = (m_aimedX - pBullet.x) / TRAVEL_TIME;
        m_avgYSpeed = (m_aimedY - pBullet.y) / TRAVEL_TIME;


    }
    public void Think()
    {
        if (m_gameData.Tick - m_spawnTick <= TRAVEL_TIME)
        {
            int tick = (int)(m_gameData.Tick - m_spawnTick);
            // Speed starts at twice the average and drops to zero: ticksleft is 2 at tick 0 and 1
            // at tick 60. Over ticks 0 to 120 the factors sum to 121, so the bullet covers about
            // 121/120 of the distance.
            float ticksleft = (TRAVEL_TIME - tick) / 60.0f;
            float xSpeed = m_avgXSpeed * ticksleft;
            float ySpeed = m_avgYSpeed * ticksleft;       
            m_bullet.x += xSpeed;
            m_bullet.y += ySpeed;

            if (m_gameData.Tick - m_spawnTick <= 90)
            {
                // Scale climbs from 0.5 to 1.0 over the first 90 ticks, e.g. 0.75 at tick 45, then
                // falls back to 0.5 by tick 120.
                float factor = tick / (UP_TRAVEL_TIME);
                m_bullet.scaling = MIN_SCALING + (MAX_SCALING - MIN_SCALING) * factor;
            }
            else
            {
                float factor = 1 - ((float)((tick - 90) / 30.0f));
                m_bullet.scaling = MIN_SCALING + (MAX_SCALING - MIN_SCALING) * factor;
            }

        }
        else if (m_gameData.Tick - m_spawnTick <= 150)
        {
            // Growth is per call; at one call per tick, scale goes from 0.5 to about 2.0 by tick
            // 150.
            m_bullet.scaling += 0.05f;
        }
        else
        {
            m_bullet.destroy();
            return;
        }



    }
    public void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        TileSet ts = m_bullet.gunDesc.bulletTileSet;
        if (ts != null)
        {
            Tile t = ts.GetTile(0, 0);
            // Bullet position is in 48-pixel map units; subtracting the map rectangle origin gives
            // screen pixels.
            int x = (int)(m_bullet.x * 48f - pMapRect.X);
            int y = (int)(m_bullet.y * 48f - pMapRect.Y);
            Rectangle tileRect = t.getPixelRectangle;
            RenderObject.RenderObj.DrawSpriteFixed(x, y, tileRect, m_bullet.scaling, m_bullet.scaling, 128, 128, 128, 255, m_bullet.m_radForDraw, m_bullet.m_rotCenter);
        }

    }

    public void Destroy()
    {
    }
}
