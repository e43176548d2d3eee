/*
 * Describes the head wagon of a boule train. createBoules builds its single body boule, and
 * createHitBoules gathers the hit areas tied to an enemy and its owning boule.
 */
using System.Collections.Generic;

public class BouleTrainWagonTeteDescription : BouleTrainWagonBaseDescription
{
    public BouleTrainWagonTeteDescription(GameData pGameData, int pLayer, TileSet pTileSet, long pLifetime, int pDamage,
        bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet, bool pcollidesWithHero, bool pCollidesWithHeroBullet, int pPoid)
        : base(pGameData, pLayer, pTileSet, pLifetime, pDamage, pCollidesWithEnnemy, pCollidesWithEnnemyBullet, pcollidesWithHero, pCollidesWithHeroBullet, pPoid)
    { }


    public override List<Boule> createBoules()
    {
        List<Boule> bl = createBoulesBase();

        return bl;
    }

    protected List<Boule> createBoulesBase()
    {
        List<Boule> bl = new List<Boule>();

        // The boule pivots on the centre of one tile of the tile set.
        BouleTrain b = new BouleTrain(m_gameData, layer, this, 0, -1, m_poid);
        b.rotationCenter.X = tileSet.TilesWidth / 2f;
        b.rotationCenter.Y = tileSet.TilesHeight / 2f;
        bl.Add(b);

        return bl;
    }

    public override List<Boule> createHitBoules(Ennemy pEnn, Boule pOwner)
    {
        List<Boule> bl = new List<Boule>();

        // Two hit-area sets that differ only in their first number are concatenated into one list.
        bl.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 66, 64, 62));
        bl.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 87, 64, 62));

        return bl;
    }
}
