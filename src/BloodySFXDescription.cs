/*
 * Builds BloodySFX effects from the tile set, layer and frame timing kept in SFXDescription, plus
 * fade, sub-frame, rotation and velocity settings held here as public fields. createSFX makes an
 * effect with zero velocity and red 128. createSFXWithVelocity adds a starting speed and a random
 * red value unless usesRedValRandomization is off. Every factory method passes this description to
 * the new BloodySFX and copies rotationCenter onto it when that is set. BloodyFlowerSFXDescription
 * changes only the velocity variant, fixing red at 128 and scaling at 1.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

///<summary>
///BloodySFXDescription=BloodySFXDescription permet la creation de
///           BloodySFX depuis la tileSet utilisee par sa classe
///           parente, SFXDescription.
///</summary>
public class BloodySFXDescription : SFXDescription
{
    //Parametres de creation du sfx
    public int subFrameCount;
    public long startOfFadeTick;
    public long lengthOfFadeTick;
    public bool blueAndGreenEqualsRed;
    /// <summary>
    /// Null means the factory methods leave the new effect's own rotationCenter untouched; when
    /// set, its value is copied onto each effect.
    /// </summary>
    public Nullable<Vector2> rotationCenter;
    public bool rotates;
    public float rotSpeedMinValue;
    public float rotSpeedMaxValue;
    public float[] scalings;


    //Parametres changeables par la suite.
    public bool usesRedValRandomization=true;
    public float rotationSpeedDivisorPerTick=1;
    public float velocityModifierPerTick=1;

    public float InitialVelocityMinMultiplier = 1;
    public float InitialVelocityMaxMultiplier = 1;

    public BloodySFXDescription(TileSet pTileSet, int pLayer,
    List<long> pTickToNextFrame,
    int pBlueAndGreenRegen, 
    int pSubFrameCount, long pStartOfFadeTick, long pLengthOfFadeTick,
    bool pBlueAndGreenEqualsRed,bool pIsEyeCandy,
    bool pUsesSmoothAlphaTransition)
        : base(pTileSet, pLayer, pTickToNextFrame, pBlueAndGreenRegen,
        pIsEyeCandy,pUsesSmoothAlphaTransition)
    {
        this.subFrameCount = pSubFrameCount;
        this.startOfFadeTick = pStartOfFadeTick;
        this.lengthOfFadeTick = pLengthOfFadeTick;
        this.blueAndGreenEqualsRed = pBlueAndGreenEqualsRed;
    }

    public override SFX createSFX(GameData pGameData, float pX, float pY,
        int pBlueAndGreen, float pScaling)
    {
        // Arguments are the position, two zeros, red 128, the caller's blue-green and scaling,
        // then zero velocity on both axes.
        BloodySFX bsfx = new BloodySFX(pGameData, layer,
            this, pX, pY, 0, 0, 128, pBlueAndGreen, pScaling,0,0);

        if (this.rotationCenter != null)
            bsfx.rotationCenter = rotationCenter.Value;

        return bsfx;
    }
    public virtual BloodySFX createSFXWithVelocity(GameData pGameData, 
        float pCentreX, float pCentreY, 
        int pBlueAndGreen, float pScaling,float pVelocityX,float pVelocityY)
    {
        // Worked value: with Rnd() returning 0.5, (int)(0.5 * 70 + 185 - 128) = 92. It is computed
        // before the blueAndGreenEqualsRed copy, so blue and green follow this random red even
        // when the red itself is reset to 128 just below.
        int redVal = (int)(modConst.Rnd() * 70 + 185 - 128);
        int blueAndGreenVal = pBlueAndGreen;
        if (this.blueAndGreenEqualsRed)
            blueAndGreenVal = redVal;

        //Si le spfx n'a pas de red random, on force l'effet attendu
        if(!usesRedValRandomization)
        {
            redVal=128;
        }
        
        BloodySFX bsfx = new BloodySFX(pGameData, layer,
            this, pCentreX, pCentreY, 0, 0, redVal, blueAndGreenVal, pScaling
            ,pVelocityX,pVelocityY);

        if (this.rotationCenter != null)
            bsfx.rotationCenter = rotationCenter.Value;

        return bsfx;
    }

    
}

///<summary>
///BloodyFlowerSFXDescription=BloodyFlowerSFXDescription permet la 
///      creation de BloodySFX depuis la tileSet parente, SFXDescription.
///      Il permet en plus d'instancier des sfx ayant une vitesse de base
///      donnée.
///</summary>
public class BloodyFlowerSFXDescription : BloodySFXDescription
{
    #region Constructeurs
    public BloodyFlowerSFXDescription(TileSet pTileSet, int pLayer,
    List<long> pTickToNextFrame,
    int pBlueAndGreenRegen, 
    int pSubFrameCount, long pStartOfFadeTick, long pLengthOfFadeTick,
    bool pBlueAndGreenEqualsRed,bool pIsEyeCandy,
    bool pUsesSmoothAlphaTransition)
        : base(pTileSet, pLayer, pTickToNextFrame, pBlueAndGreenRegen,
        pSubFrameCount, pStartOfFadeTick, pLengthOfFadeTick,
        pBlueAndGreenEqualsRed,pIsEyeCandy,
        pUsesSmoothAlphaTransition)
    {
        
    }
    #endregion Constructeurs

    #region Methods

    public override SFX createSFX(GameData pGameData, float pX, float pY,
        int pBlueAndGreen, float pScaling)
    {
        BloodySFX bsfx = new BloodySFX(pGameData, layer,
            this, pX, pY,
            0, 0, 128, pBlueAndGreen, pScaling,0,0);

        if (this.rotationCenter != null)
            bsfx.rotationCenter = rotationCenter.Value;

        return bsfx;
    }
    public override BloodySFX createSFXWithVelocity(GameData pGameData,
        float pCentreX, float pCentreY, 
        int pBlueAndGreen, float pScaling,float pVelocityX,float pVelocityY)
    {
        // usesRedValRandomization is not consulted here, so with blueAndGreenEqualsRed set, both
        // red and blue-green are 128.
        int redVal = 128;
        int blueAndGreenVal = pBlueAndGreen;
        if (this.blueAndGreenEqualsRed)
            blueAndGreenVal = redVal;
        
        // Scaling is passed as 1 here, not pScaling.
        BloodySFX bsfx = new BloodySFX(pGameData, layer,
            this, pCentreX, pCentreY,
            0, 0, redVal, blueAndGreenVal, 1,pVelocityX,pVelocityY);

        if (this.rotationCenter != null)
            bsfx.rotationCenter = rotationCenter.Value;

        return bsfx;
    }

    #endregion Methods
}
