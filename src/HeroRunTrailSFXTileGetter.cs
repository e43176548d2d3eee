/*
 * Supplies an effect tile from the hero tile set at two coordinates fixed at construction. GetTile
 * ignores the SFX it receives, so it returns the same tile on every call.
 */
using ZombieGame;
public class HeroRunTrailSFXTileGetter : ISfxTileGetter
{
    private int trailFrame;
    private int subFrame;
    private GameData gameData;

    public HeroRunTrailSFXTileGetter(GameData pGameData,int pTrailFrame ,int pSubFrame)
    {
        this.gameData = pGameData;
        this.trailFrame = pTrailFrame;
        this.subFrame = pSubFrame;
    }

    public Tile GetTile(SFX pSFX)
    {
        // subFrame is passed as the first argument and trailFrame as the second, the reverse of
        // the constructor's parameter order.
        return this.gameData.getHeroTileSet.GetTile(subFrame, trailFrame);
    }
}
