/*
 * Describes the antenna balls of a spider enemy. createBoules returns a new list of plain Boule
 * objects bound to this description, each with a start angle and expiry tick of -1.
 */
using System.Collections.Generic;

public class BouleSpiderAntenneDescription : BouleDescription
{
    private const int NB_BOULES_ANTENNE = 20;

    public BouleSpiderAntenneDescription(GameData pGameData, int pLayer, TileSet pTileSet,
        long pLifetime, int pDamage, bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet, bool pcollidesWithHero, bool pCollidesWithHeroBullet)
        : base(pGameData, pLayer, pTileSet, pLifetime, pDamage, pCollidesWithEnnemy, pCollidesWithEnnemyBullet, pcollidesWithHero, pCollidesWithHeroBullet, true, 5.0f, 0.3f)
	{
       
	}

    public override List<Boule> createBoules()
    {
        List<Boule> retVal = new List<Boule>();

        // The bound is inclusive, so i runs from 0 to 20 and the list holds 21 balls.
        for (int i = 0; i <= NB_BOULES_ANTENNE; i++)
		{
            retVal.Add(new Boule(m_gameData, this.layer, this, -1, -1));
		}
		return retVal;
    }
}
