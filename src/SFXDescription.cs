/*
 * Describes a sprite effect: its tileset, layer, per-frame tick durations, alpha, a blue and green
 * regeneration value, an eye-candy flag and a smooth-alpha flag. createSFX builds SFX objects from
 * this description and its layer with fixed arguments 0 and 128. The second overload differs only
 * by passing pLifeTime where the first passes 0.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

public class SFXDescription
{
    public const bool ALWAYS_USE_SMOOTH_ALPHA_TRANSITION = false; //don't delete
    public const bool NEVER_USE_SMOOTH_ALPHA_TRANSITION = false; //false = do what you're supposed to do

    public TileSet tileSet;
    public int layer;
    /// <summary>
    /// The list is stored as given, not copied, so later changes by the caller show up here.
    /// </summary>
    public List<long> tickToNextFrame;
    public int alpha = 255;
    public int BlueAndGreenRegen;
    public bool isEyeCandy;
    private bool m_usesSmoothAlphaTransition;

    public SFXDescription(TileSet pTileSet, int pLayer, List<long> pTickToNextFrame, int pBlueAndGreenRegen, bool pIsEyeCandy, bool pUsesSmoothAlphaTransition)
    {
        tileSet = pTileSet;
        layer = pLayer;
        tickToNextFrame = pTickToNextFrame;
        BlueAndGreenRegen = pBlueAndGreenRegen;
        isEyeCandy = pIsEyeCandy;
        m_usesSmoothAlphaTransition = pUsesSmoothAlphaTransition;
    }

    public bool UsesSmoothAlphaTransition
    {
        get
        {
            return m_usesSmoothAlphaTransition;
        }
    }

    public virtual SFX createSFX(GameData pGameData, float pX, float pY, int pBlueAndGreen, float pScaling)
    {
        return new SFX(pGameData, layer, this, pX, pY, 0, 0, 128, pBlueAndGreen, pScaling);
    }

    public SFX createSFX(GameData pGameData, float pX, float pY, int pBlueAndGreen, float pScaling, int pLifeTime)
    {
        return new SFX(pGameData, layer, this, pX, pY, 0, pLifeTime, 128, pBlueAndGreen, pScaling);
    }
}
