/*
 * Drives a charge-up effect whose size follows a power value that eases toward a target.
 * increasePower raises the target. Tick moves currentPower a fifth of the remaining gap per call
 * and expires the effect once it passes the target. Draw turns the progress ratio
 * currentPower/endPower into sizes and a fading alpha. It then draws two crossed tiles and a long
 * thin trail, all centered on centreX/centreY.
 */
using System;
using Microsoft.Xna.Framework;

public class ChargedSFX : SFX
{
    #region MyRegion
    const float DIAMETER_FROM_POWER_FACTOR = 10F;
    const float MIN_POWER_STEP = (float)0.03;
    const float PERCENTAGE_TO_CIRCLE_GROW_BEGINNING = (float)0.2;
    const float PERCENTAGE_TO_CIRCLE_GROW_ENDING = (float)0.85;

    float currentPower;
    float endPower;
    float rad;
    Tile blueTile;
    Tile orangeTile;
    ChargedEnnemy enn1;
    ChargedEnnemy enn2;
    float rad1;
    float rad2;
    #endregion

    public ChargedSFX(GameData pGameData, int pLayer, SFXDescription pSfxDesc, float pX, float pY, int pCurrentFrame, int pLifeTime, int pRed, int pBlueAndGreen, float pScaling,float pRad,ChargedEnnemy pEnn1,ChargedEnnemy pEnn2,float pRad1,float pRad2)
        : base(pGameData, pLayer, pSfxDesc, pX, pY, pCurrentFrame, pLifeTime, pRed, pBlueAndGreen, pScaling)
    {
        blueTile = pGameData.TileSets["AtomicSFX"].GetTile(0, 0);
        orangeTile = pGameData.TileSets["AtomicSFX"].GetTile(1, 0);
        rad = pRad;
        enn1 = pEnn1;
        enn2 = pEnn2;
        rad1 = pRad1;
        rad2 = pRad2;
    }

    public void increasePower(float pPower)
    {
        // Each unit of power adds 10 to the target, which is capped at 200; for example 25 adds
        // 250, which clamps to 200.
        endPower += pPower * DIAMETER_FROM_POWER_FACTOR;

        const float MAX_POWER = 200;

        if (endPower > MAX_POWER) endPower = MAX_POWER;
    }

    float powerStep()
    {
        // The gap shrinks geometrically, for example from 0 toward 10: steps 2, 1.6, 1.28 and so
        // on.
        float delta = endPower - currentPower;

        const int NB_ITER = 5;

        float step = delta / NB_ITER;

        // The floor keeps progress going once a fifth of the gap falls below 0.03, so currentPower
        // always passes endPower and the effect ends.
        if (step < MIN_POWER_STEP) step = MIN_POWER_STEP;

        return step;
    }

    public override void Tick()
    {
        currentPower += powerStep();

        // If increasePower was never called, endPower is 0 and the first Tick (step 0.03) already
        // expires the effect.
        if (currentPower > endPower)
            isExpired = true;
    }

    /// <summary>
    /// Width follows power up to 20% of progress, then holds at 0.2·endPower. Past 85% it becomes
    /// endPower·extraPart·2, which rises from 0 to 2·endPower. Example: endPower 100 at 90% gives
    /// extraPart 1/3, so about 66.7.
    /// </summary>
    float calculateXSize()
    {
        float retour = currentPower;

        float percentage = currentPower / endPower;

        if (percentage > PERCENTAGE_TO_CIRCLE_GROW_BEGINNING)
        {
            retour = endPower * PERCENTAGE_TO_CIRCLE_GROW_BEGINNING;
        }

        if (percentage > PERCENTAGE_TO_CIRCLE_GROW_ENDING)
        {
            float extraPart = (percentage - PERCENTAGE_TO_CIRCLE_GROW_ENDING) / (1 - PERCENTAGE_TO_CIRCLE_GROW_ENDING);

            retour = endPower * extraPart * 2;
        }

        return retour;
    }

    float calculateYSize()
    {
        // Ratio times endPower, so the height follows currentPower directly.
        float percentage = currentPower / endPower;

        float retour = (float)(percentage);

        return retour * endPower;
    }

    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        float xSize = calculateXSize() * 48 * 2;
        float ySize = calculateYSize() * 48 * 2;
        float percentage = currentPower / endPower;

        drawSFX(pMapRect, blueTile, xSize, ySize, rad);
        // The orange tile is turned a quarter turn from the blue one, so the two shapes cross.
        drawSFX(pMapRect, orangeTile, xSize, ySize, rad + (float)(Math.PI / 2));

        drawTrailSFX(pMapRect, enn1, rad+(float)(Math.PI / 2));
    }

    void drawTrailSFX(Rectangle pMapRect,ChargedEnnemy pEnn,float pRad)
    {
        modConst.srcRectTravail = blueTile.getPixelRectangle;

        // One eighth as wide and four times as long as the main shapes; the result is a thin
        // streak.
        float xSize = calculateXSize() * 48 / 8;
        float ySize = calculateYSize() * 48 * 4;

        float scalingX = xSize / modConst.srcRectTravail.Width;
        float scalingY = ySize / modConst.srcRectTravail.Height;

        float w = currentPower / endPower;
        int a = (int)((1 - w) * 255);
        // The 1.5 factor keeps the trail fully opaque until progress reaches one third, then it
        // fades to 0 at full progress.
        a = (int)(a * 1.5);
        if (a > 255) a = 255;
        int x = (int)((centreX) * 48 - pMapRect.X);
        int y = (int)((centreY) * 48 - pMapRect.Y);

        RenderObject.RenderObj.DrawSpriteFixed(x, y, modConst.srcRectTravail, scalingX, scalingY, 255, 255, 255, (byte)a, pRad, rotationCenter);
    }

    void drawSFX(Rectangle pMapRect, Tile pTile, float pXSize, float pYSize, float pRad)
    {
        // Divides the wanted pixel size by the tile's pixel size to get the scale factor the
        // renderer expects.
        float xSize = pXSize / pTile.TileSet.TilesWidth;
        float ySize = pYSize / pTile.TileSet.TilesHeight;

        float w = currentPower / endPower;
        // Fades linearly from opaque at zero progress to transparent at full progress.
        int a = (int)((1 - w) * 255);
        int x = (int)((centreX) * 48 - pMapRect.X);
        int y = (int)((centreY) * 48 - pMapRect.Y);

        RenderObject.RenderObj.DrawSpriteFixed(x, y, pTile.getPixelRectangle, xSize, ySize, 255, 255, 255, (byte)a, pRad, rotationCenter);
    }
}
