/*
 * Loads a tileset description from an XML file under the content root and keeps its tiles in a
 * grid indexed by their position in the set. The constructor reads the tile size and grid
 * dimensions, allocates the grid, then places one Tile for each VIRTUALTILES node; GetTile reads
 * that grid back.
 */
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class TileSet
{
    /// <summary>
    /// Element names read from the tileset XML; the XInTileSet, YInTileSet and pixel names are
    /// child elements of each VIRTUALTILES node.
    /// </summary>
    public const string TBL_TILESET = "TILESET";
    public const string TBL_TILESET_FILENAME = "TILESET_FILENAME";
    public const string TBL_TILESET_NAME = "TILESET_NAME";
    public const string TBL_TILESET_TILESWIDTH = "TILESET_TILESWIDTH";
    public const string TBL_TILESET_TILESHEIGHT = "TILESET_TILESHEIGHT";
    public const string TBL_TILESET_XTILESCOUNT = "TILESET_XTILESCOUNT";
    public const string TBL_TILESET_YTILESCOUNT = "TILESET_YTILESCOUNT";
    public const string TBL_VIRTUALTILES_XInTileSet = "XInTileSet";
    public const string TBL_VIRTUALTILES_YInTileSet = "YInTileSet";
    public const string TBL_VIRTUALTILES_PixelXInVirtualTileSet = "PixelXInVirtualTileSet";
    public const string TBL_VIRTUALTILES_PixelYInVirtualTileSet = "PixelYInVirtualTileSet";

    private Tile[,] m_Tiles;
    private GameData m_Game;
    private string m_Name;
    private int m_TilesWidth;
    private int m_TilesHeight;
    private int m_xTileCount;
    private int m_yTileCount;

    public TileSet(GameData Game, string Name)
    {
        this.m_Game = Game;
        XmlDocument XmlDoc = new XmlDocument();
        // A null resolver stops the XML loader from fetching external resources such as DTDs.
        XmlDoc.XmlResolver = null;
        // The path is RootDirectory + \Data\TileSets\ + Name + .xml; a missing file or any number
        // that fails to parse throws out of the constructor.
        XmlDoc.Load(RenderObject.GameXNA.Content2().RootDirectory + "\\Data\\TileSets\\" + Name + ".xml");
        XmlNode TilesetNode = XmlDoc.SelectSingleNode("descendant::" + TBL_TILESET);
        // The stored Name comes from the file's TILESET_NAME element, not from the Name argument
        // used to find the file.
        this.Name = TilesetNode[TBL_TILESET_NAME].InnerText;
        this.TilesWidth = int.Parse(TilesetNode[TBL_TILESET_TILESWIDTH].InnerText);
        this.TilesHeight = int.Parse(TilesetNode[TBL_TILESET_TILESHEIGHT].InnerText);
        this.m_xTileCount = int.Parse(TilesetNode[TBL_TILESET_XTILESCOUNT].InnerText);
        this.m_yTileCount = int.Parse(TilesetNode[TBL_TILESET_YTILESCOUNT].InnerText);
        // The grid is xTileCount by yTileCount; cells with no VIRTUALTILES entry stay null, and an
        // entry whose X or Y falls outside the grid throws IndexOutOfRangeException.
        this.m_Tiles = new Tile[this.m_xTileCount, this.m_yTileCount];
        foreach (XmlNode CurrentNode in XmlDoc.SelectNodes("descendant::VIRTUALTILES"))
        {
            int X = int.Parse(CurrentNode[TileSet.TBL_VIRTUALTILES_XInTileSet].InnerText);
            int Y = int.Parse(CurrentNode[TileSet.TBL_VIRTUALTILES_YInTileSet].InnerText);
            int PixelX = int.Parse(CurrentNode[TileSet.TBL_VIRTUALTILES_PixelXInVirtualTileSet].InnerText);
            int PixelY = int.Parse(CurrentNode[TileSet.TBL_VIRTUALTILES_PixelYInVirtualTileSet].InnerText);
            // A repeated X, Y pair overwrites the earlier Tile, so the last node wins.
            this.m_Tiles[X, Y] = new Tile(this, X, Y, PixelX, PixelY);
        }
    }

    public Tile GetTile(int X, int Y)
    {
        // Returns null for cells that were never filled from the file.
        return this.m_Tiles[X, Y];
    }

    private void CreateSurfaces()
    {
    }

    public void DestroySurfaces()
    {
    }

    public int xTileCount
    {
        get
        {
            return this.m_xTileCount;
        }
    }

    public int yTileCount
    {
        get
        {
            return this.m_yTileCount;
        }
    }

    public string Name
    {
        get
        {
            return this.m_Name;
        }
        set
        {
            this.m_Name = value;
        }
    }

    public int TilesWidth
    {
        get
        {
            return this.m_TilesWidth;
        }
        set
        {
            this.m_TilesWidth = value;
        }
    }

    public int TilesHeight
    {
        get
        {
            return this.m_TilesHeight;
        }
        set
        {
            this.m_TilesHeight = value;
        }
    }
}
