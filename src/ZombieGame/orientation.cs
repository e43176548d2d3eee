/*
 * Lists eight directions clockwise from Up, then a separate Radial value.
 */
using Microsoft.Xna.Framework;

namespace ZombieGame
{
   public enum Orientation{Up, UpRight, Right, RightDown, Down, DownLeft, Left, LeftUp, Radial}
    
}
