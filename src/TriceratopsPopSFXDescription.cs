/*
 * Describes a pop effect: createSFX builds an IncomingTriceratopsSFX at the given point on the
 * description's layer, with the caller's tint and scaling.
 */
using System.Collections.Generic;


public class TriceratopsPopSFXDescription : SFXDescription
{
    public TriceratopsPopSFXDescription(TileSet pTileSet, int pLayer, List<long> pTickToNextFrame, int pBlueAndGreenRegen) :
        base(pTileSet, pLayer, pTickToNextFrame, pBlueAndGreenRegen, false, false)
    {
    }

    public override SFX createSFX(GameData pGameData, float pX, float pY, int pBlueAndGreen, float pScaling)
    {
        return new IncomingTriceratopsSFX(pGameData, layer, this, pX, pY, 0, 0, 128, pBlueAndGreen, pScaling);
    }

}
