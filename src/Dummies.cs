/*
 * Supplies a fresh clsOrientation facing Up on each call.
 */
using ZombieGame;
    public class Dummies
    {
        public static clsOrientation OrientationDummy()
        {
            return new clsOrientation(Orientation.Up);
        }

    }
