using ZombieGame;
using System;

/// <summary>
/// Base for the hero and the enemies. Positions are in units of 48 pixels, and health is clamped to
/// m_MaxHP.
/// </summary>
public abstract class Bonome : IHealthBarAble
{
    public float m_scaling = 1f; //le sprite du hero est en fait rétréci/agrandi grâce au Scaling. #Hero

    public float centreX;
    public float centreY;

    public clsOrientation m_Orientation;
    public clsOrientation m_GunOrientation;
    public GunPositionDescriptor m_GunPositionDescriptor;
    public GameData m_gameData;


    public bool m_isFriendly;
    public float m_Speed;
    public bool m_Is_Moving; //Hero ou ennemi qui marche
    public bool m_Is_Shooting; //Hero ou ennemi qui shoot

    public float m_diagSpeed;

    private int m_MaxHP;
    private int m_HP;

    private Gun m_gun;

    private BloodySFXDescription m_SangSFXDesc;


    public int m_rayonExp2;
    public int m_rayon;
    public int m_demiWidthInPixel;
    public int m_demiHeightInPixel;
    public TileSet m_tileset;

    public float m_width;
    public float m_height;
    public float m_demiWidthInUnit;
    public float m_demiHeightInUnit;

    public int layer;

    
    private long m_lastBleedTick = 0;

    private float m_topBorder;
    private float m_rightBorder;
    private float m_bottomBorder;
    private float m_leftBorder;

    protected abstract void kill();

    public int BlueAndGreen = 128; // #AfficheTuto : Rouge plein, vert et bleu moyens (a la moitié)
    
    // initialise les gentils toto qui ne subissent pas de dommage au premier frame
    private float m_lastX = float.MaxValue;
    /// <summary>
    /// The MaxValue sentinel marks the position as unknown until the first Tick, so no velocity or
    /// collision damage is reported before then.
    /// </summary>
    private float m_lastY = float.MaxValue;

    protected Cercle m_cercle = new Cercle(0, 0, 0, 0);
    protected CercleSingle u = new CercleSingle(0, 0, 0, 0);

    
    public Bonome(TileSet pTileSet, int pLayer, float pCentreX, float pCentreY, clsOrientation pOrientation, clsOrientation pGunOrientation, 
                    GunPositionDescriptor pGunPositionDescriptor, GameData pgameData, bool pisFriendly, float pSpeed, bool pIs_Moving, 
                        bool pIs_Shooting, int pHp, Gun pGun, BloodySFXDescription pSangSFXDesc)
    {
        this.layer = pLayer;

        centreX = pCentreX;
        centreY = pCentreY;

        m_Orientation = pOrientation;
        m_GunOrientation = pGunOrientation;
        m_GunPositionDescriptor = pGunPositionDescriptor;

        m_gameData = pgameData;
        m_isFriendly = pisFriendly;
        m_Speed = pSpeed;
        m_Is_Moving = pIs_Moving;
        m_Is_Shooting = pIs_Shooting;
        m_MaxHP = pHp;
        m_HP = pHp;
        m_gun = pGun;

        m_tileset = pTileSet;

        m_SangSFXDesc = pSangSFXDesc;

        // The collision radius uses only the tile width, so tall sprites get a circle based on
        // their width.
        m_rayon = m_tileset.TilesWidth / 2;
        m_rayonExp2 = m_rayon * m_rayon;

        m_width  = pTileSet.TilesWidth  / 48f;  // gestion des tailles non carrés des sprites ex : hero 40 * 39
        m_height = pTileSet.TilesHeight / 48f;  
        m_demiWidthInUnit = m_width   /2f;
        m_demiHeightInUnit = m_height /2f;

        m_demiWidthInPixel = (int)(m_demiWidthInUnit * 48f);
        m_demiHeightInPixel = (int)(m_demiHeightInUnit * 48f);

        // The diagonal speed is scaled by sin 45°, about 0.7071, so the x and y steps combined
        // match the straight-line speed. A speed of 0.1 gives 0.0707 per axis.
        m_diagSpeed = m_Speed * (float)Math.Sin(Math.PI / 4); // = m_speed * 0.7071068

        // The border margin is one unit plus the scaled half width. A 40-pixel sprite at scale 1
        // gives 1 + 0.4167, about 1.42 units. The map size is read once here, so later map changes
        // are not reflected.
        float boundWidth = 1f + m_demiWidthInUnit * m_scaling;
        m_topBorder = boundWidth;
        m_rightBorder = m_gameData.getCurrentMap.Width - boundWidth;
        m_bottomBorder = m_gameData.getCurrentMap.Height - boundWidth;
        m_leftBorder = boundWidth;
    }

    public virtual void hurt(DamageStrike pDamageStrike)
    {
        // Bleeding needs a description, positive damage, and at least 2 ticks since the last
        // bleed. Healing strikes (damage 0 or less) never bleed.
        if ((m_SangSFXDesc != null) && (pDamageStrike.damage > 0) && (m_gameData.Tick > m_lastBleedTick + 1)) // maximum 1 saignement de balle toutes les 16ms environ
        {
            //effet visuel du sang - direction de la particule de sang par rapport à la direction de l'impact #DirDesp 
            float angleRandom = 270f / (180f / (float)Math.PI);
            Bleed(angleRandom + modGame.DistanceToRadiant(pDamageStrike.velocityX, pDamageStrike.velocityY), pDamageStrike.position.x / 48, pDamageStrike.position.y / 48, pDamageStrike.velocityX / 2, pDamageStrike.velocityY / 2);
        }
        // Negative damage heals, capped at max HP. kill() runs every time HP reaches 0 or below,
        // including repeated hits after death.
        m_HP -= pDamageStrike.damage;

        if (m_HP >= m_MaxHP)
        {
            m_HP = m_MaxHP;
        }

        if (m_HP <= 0)
        {
            kill();
            return;
        }
    }

    public void ReduceHPWithNoEffect(int pDmg)
    {
        m_HP -= pDmg;

        if (m_HP >= m_MaxHP)
        {
            m_HP = m_MaxHP;
        }

        if (m_HP <= 0)
        {
            kill();
            return;
        }
    }

    public virtual void Bleed(float pRotRad, float pX, float pY, float pXVelocity, float pYVelocity)
    {
        m_lastBleedTick = m_gameData.Tick;

        // One particle is spawned per scaling entry, with a random offset inside a quarter-size
        // box around the impact point.
        foreach (float scale in m_SangSFXDesc.scalings)
        {
            float scaling = scale;
            float demiWidth = m_demiWidthInUnit / 2f;
            float demiHeight = m_demiHeightInUnit / 2f;
            float x = (float)(demiWidth * modConst.Rnd() - demiWidth / 2); 
            float y = (float)(demiHeight * modConst.Rnd() - demiHeight / 2);
            SFX sFX = m_SangSFXDesc.createSFXWithVelocity(m_gameData, pX + x, pY + y, 0, scaling, pXVelocity, pYVelocity);
            sFX.rotationRad = pRotRad;
            m_gameData.getSFXs.Add(sFX);
        }
    }

    public virtual void Tick()
    {
        m_lastX = centreX;
        m_lastY = centreY;
    }

    /// <summary>
    /// Collision strike. The velocity is the movement since the last Tick, in units.
    /// </summary>
    public virtual DamageStrike getDamageStrike()
    {
        // pas de vitesse ni de dégats tant que la position précédente n'est pas connue (premier tick)
        if (m_lastX == float.MaxValue || m_lastY == float.MaxValue)
        {
            return new DamageStrike(getCercle(), 0, 0, 1, 0, false);
        }

        return new DamageStrike(getCercle(), centreX - m_lastX, centreY - m_lastY, 1, getCollisionDamage(), false);
    }

    protected virtual int getCollisionDamage()
    {
        return 0;
    }

    public Gun Gun
    {
        get
        {
            return this.m_gun;
        }
        set
        {
            m_gun = value;
        }
    }

    /// <summary>
    /// Tries moving along one axis only by keeping the other coordinate, so each axis can be tested
    /// for blocking separately.
    /// </summary>
    public SinglePosition getXMovePosition()
    {
        SinglePosition result = getMovePosition();
        result.y = this.centreY;
        return result;
    }

    public SinglePosition getyMovePosition()
    {
        SinglePosition result = getMovePosition();
        result.x = this.centreX;
        return result;
    }

    public virtual float getSpeed() 
    {
        return m_Speed;
    }

    public virtual float getDiagSpeed()
    {
        return m_diagSpeed;
    }

    //vitesses identiques en diag et en mov lateral
    public SinglePosition getMovePosition()
    {
        float x = this.centreX;
        float y = this.centreY;

        if (m_Is_Moving)
        {
            switch (m_Orientation.Cardinal)
            {
                case Orientation.Down:
                    y += getSpeed();
                    break;
                case Orientation.DownLeft:
                    x -= getDiagSpeed();
                    y += getDiagSpeed();
                    break;
                case Orientation.Left:
                    x -= getSpeed();
                    break;
                case Orientation.LeftUp:
                    x -= getDiagSpeed();
                    y -= getDiagSpeed();
                    break;
                case Orientation.Right:
                    x += getSpeed();
                    break;
                case Orientation.RightDown:
                    x += getDiagSpeed();
                    y += getDiagSpeed();
                    break;
                case Orientation.Up:
                    y -= getSpeed();
                    break;
                case Orientation.UpRight:
                    x += getDiagSpeed();
                    y -= getDiagSpeed();
                    break;
                case Orientation.Radial:
                    x += getSpeed() * m_Orientation.facteurX;
                    y += getSpeed() * m_Orientation.facteurY;
                    break;
                default:
                    break;
            }
        }
        return new SinglePosition(x, y);
    }

    //le CentreX et le centreY sont en Unité

    public Cercle getCercle(float pX, float pY)//pour les pixels
    {
        //cercle pour le toto, et de ses composants
        m_cercle.x = (int)(pX * 48);
        m_cercle.y = (int)(pY* 48);
        m_cercle.rayon = m_rayon;
        m_cercle.rayonExp2 = m_rayonExp2;
        return m_cercle;
    }

    public virtual Cercle getCercle()//pour les pixels
    {
       // cercle pour le toto, et de ses composants
        return getCercle(centreX, centreY);
    }

    public virtual CercleSingle getCercleSingle()//pour les unités
    {
        // The radius is converted from pixels to units. The shared CercleSingle is also reused.
        float rayon = m_rayon / 48f;
        u.x = centreX;
        u.y = centreY;
        u.rayon = rayon;
        u.rayonExp2 = rayon * rayon;
        return u;
    }


    public bool isInSand
    {
        get
        {
            // The sand band is 6 units wide along each map edge.
            if (this.centreX < 6 || this.centreY < 6 || this.centreX > m_gameData.getCurrentMap.Width - 6 || this.centreY > m_gameData.getCurrentMap.Height - 6)
            {
                return true;
            }
            return false;
        }
    }
    public float TopBorder
    {
        get
        {
            return m_topBorder;
        }
    }

    public float RightBorder
    {
        get
        {            
            return m_rightBorder;
        }
    }

    public float BottomBorder
    {
        get
        {
            return m_bottomBorder;
        }
    }
    
    public float LeftBorder
    {
        get
        {
            return m_leftBorder;
        }
    }

    public int getPixelWidth
    {
        get
        {
            return m_tileset.TilesWidth;
        }
    }

    public int getPixelHeight
    {
        get
        {
            return m_tileset.TilesHeight;
        }
    }

    public bool isAlive
    {
        get
        {
            return m_HP > 0;
        }
    }

    public int getHP
    {
        get
        {
            return m_HP;
        }
    }

    public int getMaxHP
    {
        get
        {
            return m_MaxHP;
        }
    }

    public void setHP(int pHp)
    {
        m_HP = pHp;
    }

    public void setMaxHP(int pMaxHP)
    {
        m_MaxHP = pMaxHP;
    }
    
    /// <summary>
    /// Pour le tuto, utiliser le BlueAndGreen mais en faisant osciller avec un modulo : 
    /// m_gameData.Tick / 5 % 2 alterne entre BlueAndGreen et son symétrique autour de 128 tous les 5 ticks
    /// </summary>
    public int getBlinkedBlueAndGreen() // #AfficheTuto - Rouge plein, vert et bleu fluctuent autour de 128
    {
        // rouge mais vert et bleu qui fluctuent
        // au lieu de faire un enum spécifique juste pour tuto je fait osciller à chaque 5aines de ticks avec la rotation du modulo
        int result = BlueAndGreen;
        // The value alternates every 5 ticks between BlueAndGreen and its mirror around 128. For
        // example, 100 alternates with 156.
        if ((m_gameData.Tick / 5) % 2 == 0)
        {
            int delta = 128 - BlueAndGreen;
            result = 128 + delta;
        }
        //magie des vert et bleus intermittants !
        
        //securité

        if (result < 0)
        {
            result = 0;
        }

        if (result > 255)
        {
            result = 255;
        }
        
        return result;
    }

    public virtual int getBarPos
    {
        get { return getHP; }
    }
    
    public virtual int getBarMaxPos
    {
        get { return getMaxHP; }
    }
}
