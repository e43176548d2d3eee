/*
 * Describes one train wagon kind. createBoules yields a list holding a single BouleTrainWagon1
 * whose rotation centre is the middle of its tile. createHitBoules yields the wagon's hit areas
 * for a given enemy and owner: it calls the HitAreaDesc inherited from
 * BouleTrainWagonBaseDescription once per fixed number triple and joins every result into one
 * list.
 */
using System.Collections.Generic;

public class BouleTrainWagon1Description : BouleTrainWagonBaseDescription
{

    public BouleTrainWagon1Description(GameData pGameData, int pLayer, TileSet pTileSet, long pLifetime, int pDamage, bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet, bool pcollidesWithHero, bool pCollidesWithHeroBullet, int pPoid)
        : base(pGameData, pLayer, pTileSet, pLifetime, pDamage, pCollidesWithEnnemy, pCollidesWithEnnemyBullet, pcollidesWithHero, pCollidesWithHeroBullet, pPoid)
    { }

    public override List<Boule> createBoules()
    {
        return createBoulesBase();
    }

    /// <summary>
    /// Protected and separate from createBoules so that subclasses overriding createBoules can
    /// still reuse this single-wagon build. The new wagon receives this description and the m_poid
    /// stored by the base constructor.
    /// </summary>
    protected List<Boule> createBoulesBase() 
    {
        List<Boule> l = new List<Boule>();

        BouleTrain bjger = new BouleTrainWagon1(m_gameData, layer, this, 0, -1, m_poid);

        // Float division keeps half pixels: a 33 by 20 tile gives a rotation centre of (16.5, 10).
        bjger.rotationCenter.X = tileSet.TilesWidth / 2f;
        bjger.rotationCenter.Y = tileSet.TilesHeight / 2f;

        l.Add(bjger);

        return l;        
    }

    public override List<Boule> createHitBoules(Ennemy pEnn, Boule pOwner)
    {
        List<Boule> l = new List<Boule>();

        // There are eighteen calls in all, and the returned list holds their results in call
        // order, so the first call's boules come first.
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 10 , 67 , 6));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 12 , 55 , 9));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 20 , 38 , 11));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 28 , 21 , 16));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 49 , 14 , 12));

        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 68 , 9 , 8));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 82 , 8 , 8));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 95 , 7 , 8));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 105 , 7 , 8));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 117 , 8 , 8));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 128 , 7 , 8));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 139 , 7 , 8));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 150 , 8 , 10));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 177 , 12 , 13));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 201 , 23 , 17));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 214 , 41 , 12));

        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 220 , 52 , 8));
        l.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 220 , 64 , 8));

        return l;
    }
}
