/*
 * Holds the state of one animated, tinted sprite effect positioned in map tiles. Tick runs once
 * per update: it restores the blue/green tint, ages the effect and steps through frames until the
 * last one expires it. Draw renders the current frame through the shared modConst scratch tile and
 * rectangle. Subclasses override Tick for motion and OnExpired for end-of-animation work.
 */
using ZombieGame;
using System;
using System.Linq;

using Microsoft.Xna.Framework;

public class SFX
{
    public SFXDescription sfxDesc;
    public Int32 layer;
    public Single centreX;
    public Single centreY;
    public Int32 currentFrame;
    public Int32 lifetime;
    public Boolean isExpired;
    protected GameData m_gamedata;
    public Single scaling;
    public Int32 subFrame;
    public Int32 red = 128;
    public Int32 BlueAndGreen = 128;
    public Int32 alpha = 255;
    public Single rotationRad;
    public Vector2 rotationCenter;
    public ISfxTileGetter tileGetter;

    public SFX(GameData pGameData, Int32 pLayer, SFXDescription pSfxDesc, Single pCentreX, Single pCentreY, Int32 pCurrentFrame, Int32 pLifeTime, Int32 pRed, Int32 pBlueAndGreen, Single pScaling)
    {
        m_gamedata = pGameData;
        layer = pLayer;
        sfxDesc = pSfxDesc;
        centreX = pCentreX;
        centreY = pCentreY;
        currentFrame = pCurrentFrame;
        lifetime = pLifeTime;
        isExpired = false;
        red = pRed;
        BlueAndGreen = pBlueAndGreen;
        scaling = pScaling;
        // Rotation pivots on the centre of one tile, half its width and half its height.
        rotationCenter = new Vector2(pSfxDesc.tileSet.TilesWidth / 2f, pSfxDesc.tileSet.TilesHeight / 2f);
    }

    public virtual void Tick()
    {
        BlueAndGreen += sfxDesc.BlueAndGreenRegen;
        // BlueAndGreen recovers by BlueAndGreenRegen each tick but never goes above 128.
        if (BlueAndGreen > 128)
        {
            BlueAndGreen = 128;
        }
        
        lifetime++;
        if (!isExpired && sfxDesc.tickToNextFrame != null)
        {
            // Each tickToNextFrame entry is the lifetime at which that frame ends, so one tick can
            // skip several frames. With [5, 10], lifetime 10 moves frame 1 to 2, which equals
            // Count, so the effect expires and the loop stops.
            while (!isExpired && lifetime >= sfxDesc.tickToNextFrame[currentFrame])
            {
                currentFrame++;
                if (currentFrame >= sfxDesc.tickToNextFrame.Count)
                {
                    isExpired = true;
                    OnExpired();
                }
            }
        }
    }

    protected virtual void OnExpired()
    {
    }

    public virtual void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        modConst.tileTravail = sfxDesc.tileSet.GetTile(currentFrame, subFrame);
        
        // When a tileGetter is set, its tile replaces the one chosen from currentFrame and
        // subFrame.
        if (tileGetter != null)
        {
            modConst.tileTravail = tileGetter.GetTile(this);
        }
        
        modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;

        if (sfxDesc.alpha != 255)
        {
            alpha = sfxDesc.alpha;
        }

        // Tile coordinates become pixels at 48 per tile, offset by the top-left corner of the map
        // view.
        Int32 x = (Int32)(centreX * 48f - pMapRect.X);
        Int32 y = (Int32)(centreY * 48f - pMapRect.Y);

        RenderObject.RenderObj.DrawSpriteFixed(x, y,
            modConst.srcRectTravail, scaling, scaling, (Byte)red, (Byte)BlueAndGreen, (Byte)BlueAndGreen, (Byte)alpha,
            rotationRad, rotationCenter);
    }

}
