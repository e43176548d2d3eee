using System.Collections.Generic;

/// <summary>
/// Describes hit zones held at a fixed offset from an enemy or an owner boule, which turn with
/// it (see HitableAutoPosBoule).
/// </summary>
public class HitableAutoPosBouleDescription : BouleDescription
{
    /// <summary>
    /// Added to the anchor angle, in radians, for images whose origin is not at their centre.
    /// </summary>
    public float m_AnchorRadDecal = 0;
    /// <summary>
    /// When true, a zone owned by a boule copies that boule's rotation on each Tick.
    /// </summary>
    public bool m_autoAdjustRotRad = true;

    /// <summary>
    /// Drawn-only part: it collides with nothing and does not push the hero.
    /// </summary>
    public HitableAutoPosBouleDescription(GameData pGameData, int pLayer, TileSet pTileSet, long pLifetime, int pDamage)
        : base(pGameData, pLayer, pTileSet, pLifetime, pDamage, false, false, false, false, false, 0, 0)
    {
    }

    public HitableAutoPosBouleDescription(GameData pGameData, int pLayer, TileSet pTileSet, long pLifetime, int pDamage,
        bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet, bool pcollidesWithHero, bool pCollidesWithHeroBullet,
        bool pForcesHeroMove, float pHeroMoveFactor, float pMaxVelocityOnHero)
        : base(pGameData, pLayer, pTileSet, pLifetime, pDamage, pCollidesWithEnnemy, pCollidesWithEnnemyBullet,
            pcollidesWithHero, pCollidesWithHeroBullet, pForcesHeroMove, pHeroMoveFactor, pMaxVelocityOnHero)
    {
    }

    /// <summary>
    /// A free boule with no anchor; its owner places it by hand each tick.
    /// </summary>
    public override List<Boule> createBoules()
    {
        List<Boule> bouleList = new List<Boule>();
        bouleList.Add(new Boule(m_gameData, layer, this, -1, -1));
        return bouleList;
    }

    /// <summary>
    /// One zone anchored at pixel (pX, pY) of the enemy, or of pOwner when one is given, with a
    /// radius of pRayon pixels.
    /// </summary>
    public virtual List<Boule> createBoules(Ennemy pEnn, Boule pOwner, int pX, int pY, int pRayon)
    {
        List<Boule> bouleList = new List<Boule>();
        bouleList.Add(new HitableAutoPosBoule(m_gameData, layer, this, -1, -1, pEnn, pOwner, pX, pY, pRayon));
        return bouleList;
    }
}
