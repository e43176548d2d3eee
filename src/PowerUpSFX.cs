/*
 * Adds a three-stage power-up animation, driven by lifetime, on top of the base effect tick.
 */
using System;

using Microsoft.Xna.Framework;

public class PowerUpSFX : SFX
{
    public PowerUpSFX(GameData pGameData, Int32 pLayer, SFXDescription pSfxDesc, Single pCentreX, Single pCentreY, Int32 pCurrentFrame, Int32 pLifeTime, Int32 pRed, Int32 pBlueAndGreen, Single pScaling)
        : base(pGameData, pLayer, pSfxDesc, pCentreX, pCentreY, pCurrentFrame, pLifeTime, pRed, pBlueAndGreen, pScaling)
    {
    }

    public override void Tick()
    {
        base.Tick();

        // base.Tick has already raised lifetime. Below 30 the effect drifts and spins, from 30 to
        // 69 it rises, grows and fades, and at 70 or more it is expired.
        if (lifetime < 30)
        {
            centreY -= 0.05f;
            rotationRad -= (Single)(Math.PI / 15);
        }
        else if (lifetime >= 70)
        {
            isExpired = true;
        }
        else
        {
            centreY -= 0.1f;
            scaling += 0.05f;
            // Alpha drops 6 per tick: lifetime 30 gives 255 and lifetime 69 gives 21.
            alpha = 255 - ((lifetime - 30) * 6);
        }
    }


}
