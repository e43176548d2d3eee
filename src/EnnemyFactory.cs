/*
 * Holds static methods that each take the game data and return an EnnemyDescription; as written,
 * every one of them returns null and ignores its argument, so a caller gets no description back.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


/// <summary>
/// Summary description for EnnemyFactory
/// </summary>
public class EnnemyFactory
{

    public static EnnemyDescription CreerDescriptionOeil(GameData pGameData)
    {
        return null;        
    }

    public static EnnemyDescription CreerDescriptionLibelule(GameData pGameData)
    {
        return null;
    }

    public static EnnemyDescription CreerDescriptionTourelle(GameData pGameData)
    {
        return null;
    }

}
