using System.Collections.Generic;

/// <summary>
/// Shared settings for a kind of power-up: tile set, lifetime, pop-up effect, spawn sound and the
/// pulse of its bubble. getPowerUp builds the live power-ups, and Activate runs when the hero
/// takes one.
/// </summary>
public abstract class PowerUpDescription
{
    /// <summary>
    /// Ticks each frame of the bubble is held; with a 4-frame tile set the back-and-forth cycle
    /// 0,1,2,3,2,1 lasts 30 ticks, the same as the pulse of PowerUp.Tick.
    /// </summary>
    private const int TICKS_PER_FRAME = 5;

    protected GameData m_gameData;
    public int layer;
    public TileSet m_tileSet;
    protected long m_lifetime;
    /// <summary>
    /// Null means the power-up is added straight away, without a pop-up effect.
    /// </summary>
    public SFXDescription m_popUpSFXDesc;
    public SNDDesc m_spawnSNDDesc;
    /// <summary>
    /// The frame of m_tileSet drawn on each tick of the power-up's life, looping.
    /// </summary>
    public int[] framesForTicks;

    private TileSet m_lightTileSet;
    private float m_baseScalingX;
    private float m_baseScalingY;
    private float m_deformScalingX;
    private float m_deformScalingY;

    public PowerUpDescription(GameData pGameData, int pLayer, TileSet pTileSet, long pLifetime,
        SFXDescription pPopUpSfxDesc, SNDDesc pSpawnSnd,
        float pBaseScalingX, float pBaseScalingY, float pDeformScalingX, float pDeformScalingY)
    {
        m_gameData = pGameData;
        layer = pLayer;
        m_tileSet = pTileSet;
        m_lifetime = pLifetime;
        m_popUpSFXDesc = pPopUpSfxDesc;
        m_spawnSNDDesc = pSpawnSnd;
        m_baseScalingX = pBaseScalingX;
        m_baseScalingY = pBaseScalingY;
        m_deformScalingX = pDeformScalingX;
        m_deformScalingY = pDeformScalingY;

        //Un seul tileSet de lumière, partagé par tous les powerUps.
        m_lightTileSet = pGameData.TileSets["PowerUpLight"];

        framesForTicks = creerFramesForTicks(m_tileSet.xTileCount);
    }

    /// <summary>
    /// Runs the frames forward then back, each held TICKS_PER_FRAME ticks, using only the columns
    /// the tile set has: 4 columns give 0,1,2,3,2,1.
    /// </summary>
    private static int[] creerFramesForTicks(int pFrameCount)
    {
        List<int> frames = new List<int>();
        for (int frame = 0; frame < pFrameCount; frame++)
        {
            for (int i = 0; i < TICKS_PER_FRAME; i++)
            {
                frames.Add(frame);
            }
        }
        for (int frame = pFrameCount - 2; frame >= 1; frame--)
        {
            for (int i = 0; i < TICKS_PER_FRAME; i++)
            {
                frames.Add(frame);
            }
        }
        return frames.ToArray();
    }

    /// <summary>
    /// The glow drawn around every power-up (tile 0,0).
    /// </summary>
    public TileSet LightTileSet
    {
        get { return m_lightTileSet; }
    }

    public float BaseScalingX
    {
        get { return m_baseScalingX; }
    }

    public float BaseScalingY
    {
        get { return m_baseScalingY; }
    }

    public float DeformScalingX
    {
        get { return m_deformScalingX; }
    }

    public float DeformScalingY
    {
        get { return m_deformScalingY; }
    }

    /// <summary>
    /// A plain power-up at (pX, pY) that expires m_lifetime ticks from now.
    /// </summary>
    public virtual PowerUp getPowerUp(float pX, float pY)
    {
        return new PowerUp(layer, pX, pY, m_gameData.Tick + m_lifetime, m_gameData, this);
    }

    /// <summary>
    /// Applies the power-up's effect when the hero touches pPowerUp.
    /// </summary>
    public abstract void Activate(PowerUp pPowerUp);
}
