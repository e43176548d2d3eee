/*
 * Animates one blood particle. The constructor randomises its launch speed, spin direction, spin
 * rate and sub-frame from a BloodySFXDescription. Tick then drifts and slows it until currentFrame
 * reaches the last index of sfxDesc.tickToNextFrame. Draw fades it once lifetime reaches the
 * description's fade start, and only then applies the stored red tone and moves it to layer 1. A
 * masterAlpha other than -1 overrides alpha and scales the fade.
 */
using System;
using Microsoft.Xna.Framework;

public class BloodySFX : SFX
{
    public int m_redTone;
    long m_startOfFadeTick;
    long m_lengthOfFadeTick;

    float m_velocityX, m_velocityY;
    float m_rotSpeed;
    /// <summary>
    /// Set to +1 or -1 at construction and multiplied into m_rotSpeed, so each particle's spin
    /// direction is picked at random.
    /// </summary>
    float m_factor = 1;

    // safe space pour modif alpha.    
    public int masterAlpha = -1;

    BloodySFXDescription bloodySfxDesc;

    public BloodySFX(GameData pGameData, int pLayer, BloodySFXDescription pSfxDesc, float pCentreX, float pCentreY,
        int pCurrentFrame, int pLifeTime, int pRed, int pBlueAndGreen, float pScaling, float pVelocityX, float pVelocityY)
        : base(pGameData, pLayer, pSfxDesc, pCentreX, pCentreY, pCurrentFrame, pLifeTime, pRed, pBlueAndGreen, pScaling)
    {
        bloodySfxDesc = pSfxDesc;

        m_velocityX = pVelocityX;
        m_velocityY = pVelocityY;

        if (bloodySfxDesc.rotates)
        {
            m_rotSpeed = bloodySfxDesc.rotSpeedMinValue + modConst.Rnd() * (bloodySfxDesc.rotSpeedMaxValue - bloodySfxDesc.rotSpeedMinValue);
        }

        // X and Y get separate random multipliers interpolated from min towards max by
        // modConst.Rnd(), so both the direction and the speed can differ from the velocity passed
        // in.
        m_velocityX *= bloodySfxDesc.InitialVelocityMinMultiplier +
            modConst.Rnd() * (bloodySfxDesc.InitialVelocityMaxMultiplier - bloodySfxDesc.InitialVelocityMinMultiplier);

        m_velocityY *= bloodySfxDesc.InitialVelocityMinMultiplier +
            modConst.Rnd() * (bloodySfxDesc.InitialVelocityMaxMultiplier - bloodySfxDesc.InitialVelocityMinMultiplier);

        if ((int)(modConst.Rnd() * 2) == 0)
        {
            m_factor = -1;
        }

        m_redTone = pRed;
        red = 128;

        m_startOfFadeTick = pSfxDesc.startOfFadeTick;
        m_lengthOfFadeTick = pSfxDesc.lengthOfFadeTick;

        subFrame = (int)(Math.Floor(modConst.Rnd() * pSfxDesc.subFrameCount));
    }


    public override void Tick()
    {
        base.Tick();

        // On the final frame the particle stops moving and turning, but Draw still runs.
        if (currentFrame != sfxDesc.tickToNextFrame.Count - 1)
        {
            centreX += m_velocityX;
            centreY += m_velocityY;

            if (bloodySfxDesc.rotates)
            {
                rotationRad += m_rotSpeed * m_factor;
                // The spin rate is divided every tick, so with a divisor above 1 it decays
                // geometrically.
                m_rotSpeed /= bloodySfxDesc.rotationSpeedDivisorPerTick;
            }

            m_velocityX *= bloodySfxDesc.velocityModifierPerTick;
            m_velocityY *= bloodySfxDesc.velocityModifierPerTick;

        }
    }


    /// <summary>
    /// Méthode de dessin d'une animation. Les variables m_x/m_y sont déjà convertis en point
    /// </summary>
    /// <param name="pDestSrf">Surface sur laquelle le dessin s'effectue</param>
    /// <param name="pMapRect">Position de la view sur la carte</param>
    /// <param name="pDestRect">Rectangle de destination</param>
    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {

        if (masterAlpha != -1)
        {
            alpha = masterAlpha;
        }

        if (lifetime >= m_startOfFadeTick)
        {// On commence a faire décroitre l'alpha blending
            layer = 1;
            red = m_redTone;
            // Linear fade over m_lengthOfFadeTick: with start 100, length 50 and lifetime 125,
            // fadeStep = 25/50*255 = 127 and alpha = 128.
            int fadeStep = (int)(((lifetime - m_startOfFadeTick) / (float)m_lengthOfFadeTick) * 255);


            alpha = 255 - fadeStep;
            // With masterAlpha 200, the same step gives 200 - 127/255*200 = 100.
            if (masterAlpha != -1 && alpha != 0) { alpha = (int)(masterAlpha - (fadeStep / 255f * masterAlpha)); }

        }

        base.Draw(pDestSrf, pMapRect, pDestRect);
    }
}
