/*
 * Describes a Boule chain in which every Boule shares this description and the base settings
 * passed up (true, 1, 1). createBoules builds a fresh list on each call.
 */
using System.Collections.Generic;

public class BouleSpiderCouDescription : BouleDescription
{
    private const int NB_BOULES_COU=40;
    public BouleSpiderCouDescription(GameData pGameData, int pLayer, TileSet pTileSet,
    long pLifetime, int pDamage, bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet,
    bool pcollidesWithHero, bool pCollidesWithHeroBullet)
        : base(pGameData,pLayer,pTileSet, pLifetime, pDamage, pCollidesWithEnnemy, pCollidesWithEnnemyBullet,
        pcollidesWithHero, pCollidesWithHeroBullet,true,1,1)
    {
    }

    public override List<Boule> createBoules()
    {
        List<Boule> boules = new List<Boule>();
        // The loop runs from 0 through NB_BOULES_COU inclusive, so it makes 41 Boules, each built
        // with -1, -1.
        for (int i = 0; i <= NB_BOULES_COU; i++)
        {
            Boule boule = new Boule(this.m_gameData, this.layer, this, -1, -1);
            boules.Add(boule);
        }
        return boules;
    }
}
