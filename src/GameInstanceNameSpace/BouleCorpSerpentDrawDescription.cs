/*
 * Describes a projectile type whose boule is built from an owning enemy and a BigSnakeAI, and
 * precomputes polar offsets for eight fixed points and for the tile centre, all measured against
 * one rotation origin. The constructor runs once per description. For each point it turns the
 * Cartesian offset to the origin into a radius (the Rayon fields) and an angle (the Rad fields),
 * so later code can read these values instead of recomputing them. Only the two-argument
 * createBoules produces a boule; the parameterless override throws.
 */
using world.Boule;
using System;
using System.Collections.Generic;


namespace GameInstanceNameSpace
{
    public class BouleCorpSerpentDrawDescription : BouleDescription
    {
        /// <summary>
        /// Fixed point coordinates S1 to S8. Every value is a multiple of 1/48, for example 0.75 =
        /// 36/48 and 2.4375 = 117/48, which matches the divide-by-48 applied to the tile size in
        /// the constructor.
        /// </summary>
        const float S1_PX = 0.75f;
        const float S1_PY = 0.16666667f;
        const float S2_PX = 0.5208333f;
        const float S2_PY = 0.39583334f;
        const float S3_PX = 0.35416666f;
        const float S3_PY = 0.7083333f;
        const float S4_PX = 0.25f;
        const float S4_PY = 1.0625f;
        const float S5_PX = 0.27083334f;
        const float S5_PY = 1.5625f;
        const float S6_PX = 0.35416666f;
        const float S6_PY = 1.8958334f;
        const float S7_PX = 0.5208333f;
        const float S7_PY = 2.2083333f;
        const float S8_PX = 0.7708333f;
        const float S8_PY = 2.4375f;
        /// <summary>
        /// Rotation origin, also a multiple of 1/48 (1.3125 = 63/48); every Rayon/Rad pair is
        /// measured between this point and another one.
        /// </summary>
        const float ROT_ORIGINX = 1;
        const float ROT_ORIGINY = 1.3125f;

        /// <summary>
        /// Each pair holds the distance and the modGame.DistanceToRadiant angle of (origin minus
        /// point); the constructor fills all of them once.
        /// </summary>
        public float S1_Rayon;
        public float S1_Rad;
        public float S2_Rayon;
        public float S2_Rad;
        public float S3_Rayon;
        public float S3_Rad;
        public float S4_Rayon;
        public float S4_Rad;
        public float S5_Rayon;
        public float S5_Rad;
        public float S6_Rayon;
        public float S6_Rad;
        public float S7_Rayon;
        public float S7_Rad;
        public float S8_Rayon;
        public float S8_Rad;
        public float Rot_Origin_Rayon;
        public float Rot_Origin_Rad;

        public bool isCorp = true;


        /// <summary>
        /// The last three base arguments, which the triceratops description fills from
        /// pForcesHeroMore, pHeroMoveFactor and pMaxVelocityOnHero, are fixed here at true, 1 and
        /// 1.
        /// </summary>
        public BouleCorpSerpentDrawDescription(GameData pGameData, int pLayer, TileSet pTileSet, long pLifetime, int pDamage,
            bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet, bool pcollidesWithHero,
            bool pCollidesWithHeroBullet) :
            base(pGameData, pLayer, pTileSet, pLifetime, pDamage, pCollidesWithEnnemy,
            pCollidesWithEnnemyBullet, pcollidesWithHero, pCollidesWithHeroBullet,
            true, 1, 1)
        {
            // Tile centre in the same units as the constants: half the tile size divided by 48, so
            // a 96 by 96 tile gives (1, 1).
            float originX = pTileSet.TilesWidth / 2.0f / 48f;
            float originY = pTileSet.TilesHeight / 2.0f / 48f;
            // Offset from the tile centre to the rotation origin. With a 96 by 96 tile this is (0,
            // 0.3125), which gives a radius of 0.3125.
            float x = ROT_ORIGINX - originX;
            float y = ROT_ORIGINY - originY;
            Rot_Origin_Rayon = (float)Math.Sqrt(x * x + y * y);
            Rot_Origin_Rad = modGame.DistanceToRadiant(x, y);
            x = ROT_ORIGINX - S1_PX;
            y = ROT_ORIGINY - S1_PY;
            S1_Rayon = (float)Math.Sqrt(x * x + y * y);
            S1_Rad = modGame.DistanceToRadiant(x, y);
            x = ROT_ORIGINX - S2_PX;
            y = ROT_ORIGINY - S2_PY;
            S2_Rayon = (float)Math.Sqrt(x * x + y * y);
            S2_Rad = modGame.DistanceToRadiant(x, y);
            x = ROT_ORIGINX - S3_PX;
            y = ROT_ORIGINY - S3_PY;
            S3_Rayon = (float)Math.Sqrt(x * x + y * y);
            S3_Rad = modGame.DistanceToRadiant(x, y);
            // Worked example: x = 1 - 0.25 = 0.75 and y = 1.3125 - 1.0625 = 0.25, so S4_Rayon =
            // sqrt(0.5625 + 0.0625), which is about 0.79.
            x = ROT_ORIGINX - S4_PX;
            y = ROT_ORIGINY - S4_PY;
            S4_Rayon = (float)Math.Sqrt(x * x + y * y);
            S4_Rad = modGame.DistanceToRadiant(x, y);
            x = ROT_ORIGINX - S5_PX;
            y = ROT_ORIGINY - S5_PY;
            S5_Rayon = (float)Math.Sqrt(x * x + y * y);
            S5_Rad = modGame.DistanceToRadiant(x, y);
            x = ROT_ORIGINX - S6_PX;
            y = ROT_ORIGINY - S6_PY;
            S6_Rayon = (float)Math.Sqrt(x * x + y * y);
            S6_Rad = modGame.DistanceToRadiant(x, y);
            x = ROT_ORIGINX - S7_PX;
            y = ROT_ORIGINY - S7_PY;
            S7_Rayon = (float)Math.Sqrt(x * x + y * y);
            S7_Rad = modGame.DistanceToRadiant(x, y);
            x = ROT_ORIGINX - S8_PX;
            y = ROT_ORIGINY - S8_PY;
            S8_Rayon = (float)Math.Sqrt(x * x + y * y);
            S8_Rad = modGame.DistanceToRadiant(x, y);
        }

        /// <summary>
        /// The override taking no arguments throws, so callers must use the overload that supplies
        /// an owner and a snake AI.
        /// </summary>
        public override List<Boule> createBoules()
        {
            List<Boule> list = new List<Boule>();
            throw new Exception("T CAVE");
        }

        /// <summary>
        /// Returns a single BouleCorpSerpentDraw that receives this description, its owner and the
        /// snake AI.
        /// </summary>
        public List<Boule> createBoules(Ennemy pOwner, BigSnakeAI pSnakeAI)
        {
            List<Boule> list = new List<Boule>();
            list.Add(new BouleCorpSerpentDraw(m_gameData, layer, this, -1, -1, pOwner, pSnakeAI));
            return list;
        }

    }
}
