/*
 * Declares the contract a game logic object meets: content loading and unloading against a GameXNA
 * instance, plus per-frame update and draw.
 */
using Microsoft.Xna.Framework.Content;

namespace ZombieGame
{
    public interface IGameLogic
    {
        void LoadContent(GameXNA pGame);
        void UnloadContent();

        void Update();
        void Draw();
    }
}
