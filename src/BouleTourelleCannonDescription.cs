/*
 * Describes a bullet kind whose constructor passes its settings on to BouleDescription, with the
 * last three base arguments fixed to false, 0 and 0.
 */
using System.Collections.Generic;

public class BouleTourelleCannonDescription : BouleDescription
{

    public BouleTourelleCannonDescription(GameData pGameData, int pLayer, TileSet pTileSet, long pLifetime, int pDamage, bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet, bool pcollidesWithHero, bool pCollidesWithHeroBullet) :
		base (pGameData, pLayer, pTileSet, pLifetime, pDamage, pCollidesWithEnnemy, pCollidesWithEnnemyBullet, pcollidesWithHero, pCollidesWithHeroBullet, false, 0, 0)
	{
	}

    /// <summary>
    /// Each call returns a new list holding a single Boule built with the arguments 0 and -1.
    /// </summary>
    public override List<Boule> createBoules()
    {
        List<Boule> l = new List<Boule>();
        Boule b;


        b = new Boule(m_gameData, layer, this, 0, -1);
        l.Add(b);


        return l;
    }
}
