/*
 * Abstract base for wagon descriptions. It passes the shared settings to BouleDescription with
 * fixed trailing values true, 0.2f and 1f, and keeps pPoid in m_poid for subclasses. It also
 * builds one HitableAutoPosBouleDescription, which subclasses reach through HitAreaDesc when
 * implementing createHitBoules.
 */
using System.Collections.Generic;

public abstract class BouleTrainWagonBaseDescription : BouleDescription
{
    protected int m_poid;

    HitableAutoPosBouleDescription m_HitableAutoPosBouleDescription;

    //------------------

    public abstract List<Boule> createHitBoules(Ennemy pEnn, Boule pOwner);

    //------------------

    public BouleTrainWagonBaseDescription(GameData pGameData, int pLayer, TileSet pTileSet, long pLifetime, int pDamage, bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet, bool pcollidesWithHero, bool pCollidesWithHeroBullet,  int pPoid)
        : base(pGameData, pLayer, pTileSet, pLifetime, pDamage, pCollidesWithEnnemy, pCollidesWithEnnemyBullet, pcollidesWithHero, pCollidesWithHeroBullet, true, 0.2f, 1f)
    {
        m_poid = pPoid;

        // Shares the wagon's game data, layer and damage, but gets a null tile set, a -1 lifetime
        // and fixed flags in place of the caller's.
        m_HitableAutoPosBouleDescription = new HitableAutoPosBouleDescription(pGameData, pLayer, null, -1, pDamage, false, false, true, true, true, 0.2f, 1f);
    }

    protected HitableAutoPosBouleDescription HitAreaDesc { get { return m_HitableAutoPosBouleDescription; } }

}
