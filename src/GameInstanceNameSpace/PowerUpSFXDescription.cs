/*
 * Describes a power-up effect whose createSFX builds a new PowerUpSFX from the caller's game data,
 * position, pBlueAndGreen and pScaling. The fixed values 7, 0, -1 and 128 fill the other
 * arguments. The constructor only forwards its arguments to SFXDescription.
 */
using System.Collections.Generic;

namespace GameInstanceNameSpace
{
    public class PowerUpSFXDescription : SFXDescription
    {

        public PowerUpSFXDescription(TileSet pTileSet, int pLayer, List<long> pTickToNextFrame, int pBlueAndGreenRegen,
            bool pIsEyeCandy, bool pUsesSmoothAlphaTransition)
            : base(pTileSet, pLayer, pTickToNextFrame, pBlueAndGreenRegen, pIsEyeCandy, pUsesSmoothAlphaTransition)
        {
        }

        public override SFX createSFX(GameData pGameData, float pX, float pY, int pBlueAndGreen, float pScaling)
        {
            return new PowerUpSFX(pGameData, 7, this, pX, pY, 0, -1, 128, pBlueAndGreen, pScaling);
        }

    }
}
