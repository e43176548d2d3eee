/*
 * Describes a projectile type with two ways to build its single boule. The parameterless override
 * makes a plain Boule, while the overload taking an enemy makes a HitableBoule tied to that owner.
 * The constructor only forwards its arguments to BouleDescription; the last three are optional and
 * default to false, 0 and 0.
 */
using world.Boule;
using System.Collections.Generic;

namespace GameInstanceNameSpace
{
    public class BouleTriceratopsDescription : BouleDescription
    {

        public BouleTriceratopsDescription(GameData pGameData, int pLayer, TileSet pTileSet, long pLifetime, int pDamage,
            bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet, bool pcollidesWithHero,
            bool pCollidesWithHeroBullet, bool pForcesHeroMore = false, float pHeroMoveFactor = 0, float pMaxVelocityOnHero = 0) :
            base(pGameData, pLayer, pTileSet, pLifetime, pDamage, pCollidesWithEnnemy,
            pCollidesWithEnnemyBullet, pcollidesWithHero, pCollidesWithHeroBullet,
            pForcesHeroMore, pHeroMoveFactor, pMaxVelocityOnHero)
        {

        }

        public override List<Boule> createBoules()
        {
            List<Boule> list = new List<Boule>();
            list.Add(new Boule(m_gameData, layer, this, -1, -1));
            return list;
        }

        public List<Boule> createBoules(Ennemy pOwner)
        {
            List<Boule> list = new List<Boule>();
            list.Add(new HitableBoule(m_gameData, layer, this, -1, -1, pOwner));
            return list;
        }

    }
}
