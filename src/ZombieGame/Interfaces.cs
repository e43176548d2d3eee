/*
 * Groups small contracts used across the game: drawing a health bar, exposing a bar position with
 * its maximum and a blinking blue-green value, handling menu clicks, being notified when a parent
 * boule is hit, and fetching a sound effect's tile.
 */
using Microsoft.Xna.Framework;

namespace ZombieGame
{
    public interface IHealthBar
    {
        void Draw(ZombieSurface pDestSrf);
    }

    public interface IHealthBarAble
    {
        int getBarPos { get; }
        int getBarMaxPos { get; }

        int getBlinkedBlueAndGreen();

    }


    public interface IMenuClickHandler
    {
        void HandleClick(GameData pGameData);
    }

    public interface INotifiedByParentBoule
    {
        void NotifyBouleHit(Boule pBoule);
    }
    
    public interface ISfxTileGetter
    {

        /// <summary>
        /// Rien ne prouve que T n'est pas nul
        /// </summary>
        Tile GetTile(SFX pSFX);


    }
}
