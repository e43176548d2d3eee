/*
 * ArrayList of TileSets with typed indexers and Add. The string indexer scans in order and returns
 * the first set whose Name matches, throwing when none does. Because these members use new, code
 * holding the list as a plain ArrayList still gets the untyped base versions.
 */
using System; 
using System.Collections;

/// <summary>
/// Summary description for TileSetList
/// </summary>
/// 

public class TileSetList : ArrayList
{
    GameData m_Game;

    public TileSetList(GameData Game)
    {
        m_Game = Game;
    }

    public new TileSet this[int index]
    {
        get
        {
            return (TileSet)base[index];
        }
        set
        {
            base[index] = value;
        }
    }

    public new TileSet this[string name]
    {
        get
        {
            foreach (TileSet sheet in this)
            {
                if (sheet.Name == name)
                    return sheet;
            }
            throw new Exception("Could not find tileset named " + name);
        }
    }

    public new int Add(TileSet TileSet)
    {
        int i = base.Add(TileSet);
        return i;
    }
}
