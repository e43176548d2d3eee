/*
 * Declares per-bullet behaviour: a think step, drawing from a map rectangle onto a destination
 * surface rectangle, and teardown.
 */
using Microsoft.Xna.Framework;

namespace ZombieGame
{
    public interface IBulletAI
    {
        void Think();
        void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect);
        void Destroy();
    }
}
