/*
 * Describes a single-Boule part. The constructor lets the base constructor run first and then
 * changes the rotation centre and radii it computed. createBoules returns a new one-element list
 * on each call.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

public class BouleSpiderTeteDescription : BouleDescription
{    
    public BouleSpiderTeteDescription(GameData pGameData, int pLayer, TileSet pTileSet,
    long pLifetime, int pDamage, bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet,
    bool pcollidesWithHero, bool pCollidesWithHeroBullet)
        : base(pGameData,pLayer,pTileSet, pLifetime, pDamage, pCollidesWithEnnemy, pCollidesWithEnnemyBullet,
        pcollidesWithHero, pCollidesWithHeroBullet,true,3,1)
    {
        this.rotationCenter = new Vector2(pixelRadius, pixelRadius);
        // rayonBoule, rayonBouleX and rayonBouleY all drop by the same amount, so any gap between
        // them set by the base stays unchanged.
        this.rayonBoule -= 1.0416666f;
        this.rayonBouleX -= 1.0416666f;
        this.rayonBouleY -= 1.0416666f;
        pixelRadius-=50;
    }
    public override List<Boule> createBoules()
    {
        List<Boule> boules = new List<Boule>();
        Boule boule;
        //capteur principal
        boule = new Boule(this.m_gameData, this.layer, this, -1, -1);
        boules.Add(boule);
        return boules;
    }
}
