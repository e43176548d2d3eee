/*
 * Declares a factory that builds a bullet behaviour object from game data and the bullet it will
 * drive.
 */
namespace ZombieGame
{
    public interface IBulletAIDescription
    {
        IBulletAI createBulletAI(GameData pGameData, Bullet pBullet);
    }
}
