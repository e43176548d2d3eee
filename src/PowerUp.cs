/*
 * Models a collectable power-up placed in tile coordinates, multiplied by 48 for pixels. Tick
 * checks the expiry tick, pulses the X and Y scale, fades alpha during the last 300 ticks and
 * steps through the description's frame list. Draw uses that state to paint eight widening glow
 * passes and then the current frame. Activate hands the object to its description and adds a burst
 * SFX at its position.
 */
using GameInstanceNameSpace;
using System;
using Microsoft.Xna.Framework;

public class PowerUp
{
    public float m_x, m_y;
    private bool m_isExpired;
    protected GameData m_gameData;
    public PowerUpDescription m_powDesc;
    private long m_ExpiryTick;
    private Cercle m_cercle;
    public int layer;
    protected Vector2 rotCenter;
    protected float scalingX = 1.0f, scalingY = 1.0f;
    private int alpha = 255;
    private long m_bornTick;
    private int m_currentFramePos;

    public PowerUp( int pLayer, float pX, float pY, long pExpiryTick, GameData pGameData, PowerUpDescription pPowerUpDescription)
    {
        m_x = pX;
        m_y = pY;
        m_ExpiryTick = pExpiryTick;
        m_gameData = pGameData;
        m_powDesc = pPowerUpDescription;
        m_isExpired = false;
        layer = pLayer;
        rotCenter = new Vector2(m_powDesc.m_tileSet.TilesWidth / 2f, m_powDesc.m_tileSet.TilesHeight / 2f);
        m_bornTick = m_gameData.Tick;

        int TAILLE_BOX_POWERUP = 24;

        // The collision circle is built once from the starting position with size 24 and its
        // square 576, so it does not follow later changes to m_x or m_y.
        m_cercle = new Cercle((int)(m_x * 48), (int)(m_y * 48),
           TAILLE_BOX_POWERUP, TAILLE_BOX_POWERUP * TAILLE_BOX_POWERUP);
    }


    public Cercle getCercle() { return m_cercle; }

    public bool isExpired { get { return m_isExpired; } }
    public virtual void Tick()
    {
        if (m_gameData.Tick >= m_ExpiryTick)
        {
            m_isExpired = true;
            return;
        }

        long tick = (m_gameData.Tick - m_bornTick) % 30;

        // tick / angleRad equals tick * π / 30, so over each 30-tick cycle the argument runs from
        // 0 to just under π.
        float angleRad = 30 / MathHelper.Pi;

        scalingX = m_powDesc.BaseScalingX + m_powDesc.DeformScalingX * (float)Math.Sin(tick / angleRad);
        scalingY = m_powDesc.BaseScalingY + m_powDesc.DeformScalingY * (float)Math.Cos(tick / angleRad);

        if (m_ExpiryTick - m_gameData.Tick <= 300)
        {
            // With r ticks left, the overall factor falls from 1.0 at r = 300 to 0.4 at r = 0. The
            // cycle factor saw-tooths between 10/35 and 34/35 every 25 ticks. At r = 120 this
            // gives 255 * 0.64 * 30/35 ≈ 139.
            float factDecroissanceGeneral = ((200 + m_ExpiryTick - m_gameData.Tick) / 500f);
            float factDecroissanceVariationCycle = ((10 + ((m_ExpiryTick - m_gameData.Tick) % 25)) / 35f);
            alpha = (byte)(255 * factDecroissanceVariationCycle * factDecroissanceGeneral);
        }

        m_currentFramePos++;

        if (m_currentFramePos >= m_powDesc.framesForTicks.Length) { m_currentFramePos = 0; }
    }

    public void Activate()
    {
        m_powDesc.Activate(this);
        //Ajout d'un SFX 
        PowerUpSFXDescription exploSfx = new PowerUpSFXDescription(m_powDesc.m_tileSet, 7, null, 1, false, false);
        m_gameData.getSFXs.Add(exploSfx.createSFX(m_gameData, m_x, m_y, 128, 1));
    }

    public virtual void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        int emplX, emplY;

        const int POW_OWNERDIFFICULTY_BROWN = 128;
        int LIGHTNESS_MAX_ITERATION = 8;

        emplX = (int)(m_x * 48 - pMapRect.X);
        emplY = (int)(m_y * 48 - pMapRect.Y);

        // The tint moves against the deformation: a scale of base + deform gives 128 - 25 = 103,
        // and base - deform gives 153.
        int lightBrown = (int)(128f - (50 * (scalingX - m_powDesc.BaseScalingX) / (m_powDesc.DeformScalingX * 2)));
        int LightBlueGrey = (int)(128f - (50 * (scalingY - m_powDesc.BaseScalingY) / (m_powDesc.DeformScalingY * 2)));

        //Dessiner un peu de lumière autour de la bulle
        //Afin d'optimiser le coute de l'affichage, on utilise un seul tileSet qui est utilisé par tous
        //les powerUps.
        Tile tileLight = m_powDesc.LightTileSet.GetTile(0, 0);
        modConst.srcRectTravail = tileLight.getPixelRectangle;
        // Pass i is 0.25*i larger on each axis and has alpha 20 - 1.5*i truncated, going from 18
        // at i = 1 down to 8 at i = 8.
        for (int i = 1; i <= LIGHTNESS_MAX_ITERATION; i++)
        {
            RenderObject.RenderObj.DrawSpriteFixed(emplX, emplY, modConst.srcRectTravail, scalingX + (i * 0.25f), scalingY + (i * 0.25f), (byte)lightBrown,
                POW_OWNERDIFFICULTY_BROWN, (byte)LightBlueGrey, (byte)(20 - (i * 1.5f)), 0, rotCenter);
        }


        //Rendu du powerUp lui même.
        modConst.srcRectTravail = m_powDesc.m_tileSet.GetTile(m_powDesc.framesForTicks[m_currentFramePos], 0).getPixelRectangle;
        RenderObject.RenderObj.DrawSpriteFixed(emplX, emplY, modConst.srcRectTravail, scalingX, scalingY,
            128, 128, 128, (byte)alpha, 0, rotCenter);
    }
}
