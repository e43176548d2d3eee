/*
 * Describes a charged enemy type. It forwards its settings to EnnemyDescription with a radial gun
 * placed at the origin. It spawns ChargedEnnemy instances that each get a small random velocity
 * and a random signed charge, and it adds a death effect sized by that charge.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;


public class ChargedEnnemyDescription : EnnemyDescription
{


    public const float MIN_START_CHARGE = 0.3f;
    public const float MAX_START_CHARGE = 0.7f;

    Vector2 m_currentVelocity = new Vector2();

    public ChargedEnnemyDescription(TileSet ptileSet,
            int pLayer, 
            SFXDescription ppopUpSFXDesc,
            SFXDescription pdeathSFXDesc, 
            float pSpeed, bool pstopOnSolid, int php,
            clsGunDescription pgunDescription, 
            AIDescription paIDescription, 
            bool phurtOnCollision,
            bool phitable, 
            long pcashValue, 
            int pCollisionDamage, int pBlueAndGreenDrop, int pBlueAndGreenRegen , BloodySFXDescription pBloodySFXDesc,  SNDDesc pPopSnd, SNDDesc pDeathSnd, SNDDesc pHurtSnd)
        : 
        base(ptileSet,
            pLayer,
            ppopUpSFXDesc,
            pdeathSFXDesc,
            pSpeed,
            pstopOnSolid,
            php,
            pgunDescription,
            paIDescription,
            phurtOnCollision,
            phitable,
            pcashValue,
            pCollisionDamage,pBlueAndGreenDrop, pBlueAndGreenRegen, pBloodySFXDesc, new RadialGunPositionDescriptor(new Vector2(0,0)), pPopSnd, pDeathSnd, pHurtSnd)
    {
    }

    /// <summary>
    /// Adds the effect straight to the game's SFX list, passing the enemy's scaling, and always
    /// returns null, so callers get nothing more to add; with no death description nothing happens.
    /// </summary>
    public override SFX generateDeathSFX(Ennemy pEnn, GameData pGameData)
    {
        if (deathSFXDesc != null)
        {
            pGameData.getSFXs.Add(deathSFXDesc.createSFX(pGameData, pEnn.centreX, pEnn.centreY, pEnn.BlueAndGreen, ((ChargedEnnemy)pEnn).m_scaling));
        }
        return null;
    }

    public override Ennemy createEnnemi(
        float pX,
        float pY,
        clsOrientation pOrientation,
        clsOrientation pGunOrientation,
        GameData pGameData)
    {
        // Each component is (Rnd-0.5)/10, so for Rnd between 0 and 1 it falls between -0.05 and
        // 0.05.
        Vector2 velocity = new Vector2((float)(modConst.Rnd() - 0.5) / 10, (float)(modConst.Rnd() - 0.5) / 10);
        float scaling = (float)(modConst.Rnd() * 1.4 - 0.7);

        // Redraws until the magnitude reaches MIN_START_CHARGE: Rnd 0.6 gives 0.14 and is redrawn,
        // while Rnd 0.1 gives -0.56 and is kept. Charges therefore fall roughly in -0.7..-0.3 or
        // 0.3..0.7.
        while (Math.Abs(scaling) < MIN_START_CHARGE)
        {
            scaling = (float)(modConst.Rnd() * 1.4 - 0.7);
        }

        return new ChargedEnnemy(tileSet,layer, pX, pY,pOrientation,pGunOrientation, new RadialGunPositionDescriptor(new Vector2(0,0)), pGameData, this, velocity, scaling, 5);
    }
}
