/*
 * Holds the shared settings for one kind of boule: draw layer, tile set, lifetime, damage, which
 * kinds of object it collides with, and how it pushes the hero. The constructor copies its
 * arguments and derives the radii from the tile set's size. Each subclass implements createBoules,
 * which builds Boule instances from this description, so one description can be reused for many
 * spawns.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

public abstract class BouleDescription
{
    protected GameData m_gameData;

    public int layer;

    public TileSet tileSet;

    public long lifeTime;

    public float rayonBoule;
    public float rayonBouleX;
    public float rayonBouleY;
    public int pixelRadius;
    public byte m_alpha = 255;
    public Nullable<Vector2> rotationCenter = null;


    public int damage;

    public bool collidesWithEnnemy;

    public bool collidesWithEnnemyBullet;

    public bool collidesWithHero;

    public bool collidesWithHeroBullet;

    public bool forcesHeroMove;

    public float heroMoveFactor;

    public float maxVelocityOnHero;

    public bool drawShadow;

    public byte shadowAlpha = 100;

    public float shadowScaling = 1.03f;
    public float scalingX = 1;
    public float scalingY = 1;

    public bool m_manualDrawOnly;

    public bool isWave;

    public bool m_DeliverDamageToEnnemy = true;

    public BouleDescription(GameData pGameData,
                            int pLayer,
                            TileSet pTileSet,
                            long pLifetime,

                            int pDamage,
                            bool pCollidesWithEnnemy,
                            bool pCollidesWithEnnemyBullet,
                            bool pcollidesWithHero,
                            bool pCollidesWithHeroBullet,

                            bool pForcesHeroMove,
                            float pHeroMoveFactor,
                            float pMaxVelocityOnHero)
    {
        m_gameData = pGameData;
        layer = pLayer;
        tileSet = pTileSet;
        lifeTime = pLifetime;

        damage = pDamage;
        collidesWithEnnemy = pCollidesWithEnnemy;
        collidesWithEnnemyBullet = pCollidesWithEnnemyBullet;
        collidesWithHero = pcollidesWithHero;
        collidesWithHeroBullet = pCollidesWithHeroBullet;

        forcesHeroMove = pForcesHeroMove;
        heroMoveFactor = pHeroMoveFactor;
        maxVelocityOnHero = pMaxVelocityOnHero;

        // Without a tile set the three radii keep their default of 0, so pixelRadius below is also
        // 0.
        if (tileSet != null)
        {
            // Radii are half the tile size divided by 48, which makes them units of 48 pixels; a
            // 96-pixel-wide tile gives 96 / 2 / 48 = 1.0.
            rayonBoule = (float)tileSet.TilesWidth / 2.0f / 48.0f;
            rayonBouleX = (float)tileSet.TilesWidth / 2.0f / 48.0f;
            rayonBouleY = (float)tileSet.TilesHeight / 2.0f / 48.0f;
        }

        // Converts the width-based radius back to pixels and truncates it, so rayonBoule 1.0 gives
        // 48; rayonBouleY plays no part here.
        pixelRadius = (int)(rayonBoule * 48.0f);
    }

    /// <summary>
    /// Each subclass decides how many Boule objects one call produces and how they are set up.
    /// </summary>
    public abstract List<Boule> createBoules();
}
