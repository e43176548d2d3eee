/*
 * A boule description that passes true, 3 and 1 to the base for forcing hero movement, move factor
 * and maximum velocity on the hero, and whose createBoules returns a new list holding a single
 * Boule.
 */
using System.Collections.Generic;

public class BouleSpiderLegDescription : BouleDescription
{
    public BouleSpiderLegDescription(GameData pGameData,
                                int pLayer,
                                TileSet pTileSet,
                                long pLifetime,

                                int pDamage,
                                bool pCollidesWithEnnemy,
                                bool pCollidesWithEnnemyBullet,
                                bool pcollidesWithHero,
                                bool pCollidesWithHeroBullet)
        : base(pGameData, pLayer, pTileSet, pLifetime,
        pDamage, pCollidesWithEnnemy, pCollidesWithEnnemyBullet, pcollidesWithHero, pCollidesWithHeroBullet,
        true, 3, 1)
    { }

    public override List<Boule> createBoules()
    {
        List<Boule> toReturn;
        toReturn = new List<Boule>();
        // The Boule receives this description, so it reads the shared settings above rather than
        // copies of them.
        toReturn.Add(new Boule(m_gameData, layer, this, -1, -1));

        return toReturn;
    }
}
