/*
 * Models a circular game object whose centre is kept in world units and whose radii, damage,
 * sprite tiles and drawing flags come from a BouleDescription. Each Tick saves the previous centre
 * so getDamageStrike can report how far the circle moved since then. TickInAdvance lets a caller
 * take that snapshot early, and the following Tick then skips its own. Collision shapes come from
 * getCercle in pixels (centre times 48) and from getCercleSingle in world units. Draw and
 * DrawManual render the current Frame of the description's tile set with the red/blueAndGreen
 * tint, RotationRad and rotationCenter.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

public class Boule : Objet
{
    /// <summary>
    /// Green and blue share this one value, and red uses the field below; both are cast to byte
    /// when drawing, so keep them within 0–255.
    /// </summary>
    public int blueAndGreen = 128;
    public BouleDescription m_BoulDesc;
    protected float m_currentRad;
    public long m_ExpiryTick;
    protected bool m_isExpired;
    public float m_x_centre;
    public float m_y_centre;
    public int layer;
    public int red = 128;
    public int Frame;
    public float RotationRad;
    public Vector2 rotationCenter;
    /// <summary>
    /// Set by TickInAdvance and cleared by the next Tick, so that Tick does not overwrite the
    /// snapshot already taken.
    /// </summary>
    private bool m_tickedInAdvance;
    public bool DestroysBullets;
    public INotifiedByParentBoule m_ToNotify;
    public bool invisible;
    /// <summary>
    /// Previous centre. float.MaxValue means no snapshot has been taken yet, and getDamageStrike
    /// treats that as zero motion.
    /// </summary>
    private float m_lastXCentre = float.MaxValue;
    private float m_lastYCentre = float.MaxValue;
    /// <summary>
    /// Reused by getCercleSingle and getCercle: every call mutates and returns this same instance,
    /// so a caller holding a reference sees it change on the next call.
    /// </summary>
    private CercleSingle m_cercleSingle = new CercleSingle(0,0,0,0);
    private Cercle m_Cercle = new Cercle(0, 0, 0, 0);
    /// <summary>
    /// When false, Draw renders even if the description asks for manual drawing only.
    /// </summary>
    public bool listenToBoulDescForManualDraw = true;

    public Boule(GameData pGameData, int pLayer, BouleDescription pBoulDesc, float pStartRad, long pExpiryTick)
        : 	base(pGameData)
    {
        layer = pLayer;
        m_BoulDesc = pBoulDesc;
        m_currentRad = pStartRad;
        m_ExpiryTick = pExpiryTick;
        m_isExpired = false;
        // Rotation pivot in sprite pixels. The description's explicit centre wins; otherwise the
        // pivot is the middle of a 2×pixelRadius square when there is no tile set, or half the
        // tile width and height.
        if (m_BoulDesc.rotationCenter != null)
        {
            rotationCenter = new Vector2((float)m_BoulDesc.rotationCenter.Value.X, (float)m_BoulDesc.rotationCenter.Value.Y);
        }
        else
        {
            if (m_BoulDesc.tileSet == null)
            {
                rotationCenter = new Vector2((float)pixelRadius(), (float)pixelRadius());
            }
            else
            {
                rotationCenter = new Vector2((float)(m_BoulDesc.tileSet.TilesWidth / 2), (float)(m_BoulDesc.tileSet.TilesHeight / 2));
            }
        }
    }
    /// <summary>
    /// Empty here; HitableAutoPosBoule overrides it to pass attacks up to its parent.
    /// </summary>
    public virtual void DeliversAttack(DamageStrike pDamageStrike)
    {
    }
    public virtual float rayonX()
    {
        return m_BoulDesc.rayonBoule;
    }
    public virtual float rayon()
    {
        return m_BoulDesc.rayonBouleX;
    }
    public virtual float rayonY()
    {
        return m_BoulDesc.rayonBouleY;
    }

    public virtual int pixelRadius()
    {
        return m_BoulDesc.pixelRadius;
    }

    public bool isExpired
    {
        get { return m_isExpired; }
    }
    public virtual DamageStrike getDamageStrike()
    {
        // Motion per tick is the current centre minus the snapshot: snapshot (2.0, 3.0) and centre
        // (2.25, 3.0) give (0.25, 0). With no snapshot both stay 0.
        float moveXParTickPourDamageStrike = 0;
        float moveYParTickPourDamageStrike = 0;
        if (m_lastXCentre != float.MaxValue && m_lastYCentre != float.MaxValue)
        {
            moveXParTickPourDamageStrike = m_x_centre - m_lastXCentre;
            moveYParTickPourDamageStrike = m_y_centre - m_lastYCentre;
        }
        // forcesHeroMove picks the strike type that also carries the push factor and velocity cap
        // from the description; otherwise a plain strike is built with the wave flag.
        if (m_BoulDesc.forcesHeroMove)
        {
            return new DamageStrikeForcesHeroMove(getCercle(),
                                                  moveXParTickPourDamageStrike,
                                                  moveYParTickPourDamageStrike,
                                                  1,
                                                  m_BoulDesc.damage,
                                                  m_BoulDesc.heroMoveFactor,
                                                  m_BoulDesc.maxVelocityOnHero);
        }
        else
        {
            return new DamageStrike(getCercle(),
                                    moveXParTickPourDamageStrike,
                                    moveYParTickPourDamageStrike,
                                    1,
                                    m_BoulDesc.damage,
                                    m_BoulDesc.isWave);
        }
    }
    public float getX()
    {
        return m_x_centre;
    }
    public float getY()
    {
        return m_y_centre;
    }
    /// <summary>
    /// Appelé si le boulDesc de la boule a pDrawManualOnly de true
    /// </summary>
    public void DrawManual(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        // Unlike Draw, this checks neither tileSet, invisible nor the manual-only flag, so the
        // description must have a tile set.
        int PX_X = (int)((getX()) * 48f);
        int PX_Y = (int)((getY()) * 48f);

        // Writes the shared modConst scratch tile and rectangle, which every draw call overwrites;
        // read them only right after they are set.
        modConst.tileTravail = m_BoulDesc.tileSet.GetTile(Frame, 0);

        int screenX = PX_X - pMapRect.X;
        int screenY = PX_Y - pMapRect.Y;

        modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;

        RenderObject.RenderObj.DrawSpriteFixed(screenX,
                                   screenY,
                                   modConst.srcRectTravail,
                                   m_BoulDesc.scalingX,
                                   m_BoulDesc.scalingY,
                                   (byte)red, (byte)blueAndGreen, (byte)blueAndGreen,
                                   m_BoulDesc.m_alpha,
                                   RotationRad,
                                   rotationCenter);
    }
    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        // Draw returns without drawing in three cases: manual-only descriptions (unless
        // listenToBoulDescForManualDraw is false), invisible boules, and descriptions without a
        // tile set.
        if (m_BoulDesc.m_manualDrawOnly && listenToBoulDescForManualDraw)
        {
            return;
        }
        if (invisible)
        {
            return;
        }
        if (m_BoulDesc.tileSet == null)
        {
            return;
        }

        // World units times 48 give map pixels, the same scale getCercle uses; subtracting the map
        // rectangle's origin then gives the screen position.
        int PX_X = (int)((getX()) * 48f);
        int PX_Y = (int)((getY()) * 48f);

        modConst.tileTravail = m_BoulDesc.tileSet.GetTile(Frame, 0);

        int screenX = PX_X - pMapRect.X;
        int screenY = PX_Y - pMapRect.Y;

        modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;

        RenderObject.RenderObj.DrawSpriteFixed(screenX,
                                   screenY,
                                   modConst.srcRectTravail,
                                   m_BoulDesc.scalingX,
                                   m_BoulDesc.scalingY,
                                   (byte)red, (byte)blueAndGreen, (byte)blueAndGreen,
                                   m_BoulDesc.m_alpha,
                                   RotationRad,
                                   rotationCenter);
    }
    public virtual void Hit(DamageStrike pDamageStrike)
    {
        // Only the registered parent is notified; any damage handling is left to overrides.
        if (m_ToNotify != null)
        {
            m_ToNotify.NotifyBouleHit(this);
        }
    }
    public override void Move()
    {
    }
    public void TickInAdvance()
    {
        // Snapshot taken before the caller moves this boule; the next Tick returns early, so the
        // snapshot still reflects the position before that move.
        m_lastXCentre = m_x_centre;
        m_lastYCentre = m_y_centre;
        m_tickedInAdvance = true;
    }
    public override void Tick()
    {
        if (m_tickedInAdvance)
        {
            m_tickedInAdvance = false;
            return;
        }
        m_lastXCentre = m_x_centre;
        m_lastYCentre = m_y_centre;
    }
    public CercleSingle getCercleSingle()
    {
        m_cercleSingle.x = m_x_centre;
        m_cercleSingle.y = m_y_centre;
        m_cercleSingle.rayon = rayon();
        // rayonExp2 here is the description's rayonBoule multiplied by rayon().
        m_cercleSingle.rayonExp2 = m_BoulDesc.rayonBoule * rayon();
        return m_cercleSingle;
    }
    public Cercle getCercle()
    {
        // Pixel circle: the centre is multiplied by 48 and truncated toward zero, and rayonExp2 is
        // the squared pixel radius (a radius of 24 gives 576).
        m_Cercle.x = (int)(m_x_centre * 48f);
        m_Cercle.y = (int)(m_y_centre * 48f);
        m_Cercle.rayon = pixelRadius();
        m_Cercle.rayonExp2 = pixelRadius() * pixelRadius();
        return m_Cercle;
    }
}
