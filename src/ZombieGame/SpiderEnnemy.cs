/*
 * An enemy variant that hands every constructor argument unchanged to Ennemy and overrides only
 * collision, taking its circle from the head boule held by its AI.
 */
using Microsoft.Xna.Framework;

namespace ZombieGame
{
    public class SpiderEnnemy:Ennemy
    {
        public SpiderEnnemy(TileSet pTileSet, int pLayer, float pX, float pY, clsOrientation pOrientation, clsOrientation pGunOrientation, GunPositionDescriptor pGunPositionDescriptor, GameData pGameData, EnnemyDescription pEnnDesc):
            base(pTileSet, pLayer, pX, pY, pOrientation, pGunOrientation, pGunPositionDescriptor, pGameData, pEnnDesc)
        {
        }

        public override Cercle getCercle()
        {
            // The cast through object is checked only at run time, so an ai that is not a SpiderAI
            // throws InvalidCastException here.
            return ((SpiderAI)(object)this.ai).m_bouleTete.getCercle();
        }
    }
}
