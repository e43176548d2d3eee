/*
 * Describes a polled input source that reports key presses, the player behind the last press, and
 * move and shoot directions in radians, plus a move percentage and mouse use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace ZombieGame
{
    public interface KeyBoardReader
    {
        bool Poll();
        bool Keypress(int Key);
        PlayerIndex getPlayerIndexResponsibleForLastKeyPressEqualTrue();
        Keys[] getPressedKeys();
        bool hasAKeyPressed();

        float getMoveRad();
        float getShootRad();
        bool getIsMoving();
        bool getIsShooting();
        bool getIsShootingBoomerang();

        float getMovePercentage();

        bool UsesMouse();
    }
}
