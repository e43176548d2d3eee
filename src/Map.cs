/*
 * Tile map loaded from two XML files: the constructor reads a .hdr header with tile size, map size
 * and layer count, and Load reads a .dat file of tile placements into a layer/column/row grid.
 * Sizes are kept in three units: map tiles, image pixels, and world units at 48 pixels each.
 * DrawLayer draws the part of layer 0 seen through a camera rectangle, clipping the edge tiles,
 * and GetTileAtXYPixel maps a pixel position to a clamped grid cell. Load has to be called after
 * the constructor, since it uses the name and sizes read there.
 */
using System;
using System.Xml;
using Microsoft.Xna.Framework;


public class Map
{
    private const string TBL_MAPHEADER = "MapHeader";
    private const string TBL_MAPDATA = "MapData";
    private const string TBL_MAPHEADER_LEVELNUMBER = "LEVELNUMBER";
    private const string TBL_MAPHEADER_TILESWIDTH = "TILESWIDTH";
    private const string TBL_MAPHEADER_TILESHEIGHT = "TILESHEIGHT";
    private const string TBL_MAPHEADER_WIDTH = "WIDTH";
    private const string TBL_MAPHEADER_HEIGHT = "HEIGHT";
    private const string TBL_MAPHEADER_LAYERCOUNT = "LAYERCOUNT";
    private const string TBL_MAPDATA_Z = "Z";
    private const string TBL_MAPDATA_X = "X";
    private const string TBL_MAPDATA_Y = "Y";
    private const string TBL_MAPDATA_SOURCE_TILESET_NAME = "SOURCE_TILESET_NAME";
    private const string TBL_MAPDATA_SOURCE_X = "SOURCE_X";
    private const string TBL_MAPDATA_SOURCE_Y = "SOURCE_Y";

    private GameData m_Game;
    private string m_Name;

    //Width in game pixels is returned as Width and Height, respectively
    private int m_widthInMapTiles;
    private int m_heightInMapTiles;

    private float m_Width;
    private float m_Height;

    // Width in actual image pixels
    private int m_PixelWidth;
    private int m_PixelHeight;

    // Width in tiles
    private int m_TilesWidth;
    private int m_TilesHeight;

    private int m_LayerCount;
    private int m_levelNumber;

    /// <summary>
    /// Indexed as [layer, column, row]. Load sizes it one larger than the header's counts in every
    /// dimension.
    /// </summary>
    private MapTile[, ,] m_Matrix;

    public Map(GameData Game, string Name)
    {
        m_Game = Game;

        // Read the map header file
        System.Xml.XmlDocument xHead = new System.Xml.XmlDocument();
        xHead.Load(RenderObject.GameXNA.Content2().RootDirectory + "\\Data\\Maps\\" + Name + ".hdr");

        System.Xml.XmlNode headerXML = xHead.SelectSingleNode("descendant::" + @TBL_MAPHEADER);

        // try use 'levelnumber' field
        try
        {
            // LEVELNUMBER is optional: a missing or unparsable value is swallowed and the level
            // number stays 0. Every other header field has to parse, or the constructor throws.
            m_levelNumber = int.Parse(headerXML[TBL_MAPHEADER_LEVELNUMBER].InnerText);
        }
        catch { }

        m_TilesWidth = int.Parse(headerXML[TBL_MAPHEADER_TILESWIDTH].InnerText);
        m_TilesHeight = int.Parse(headerXML[TBL_MAPHEADER_TILESHEIGHT].InnerText);

        m_widthInMapTiles = int.Parse(headerXML[TBL_MAPHEADER_WIDTH].InnerText);
        m_heightInMapTiles = int.Parse(headerXML[TBL_MAPHEADER_HEIGHT].InnerText);

        // World units are pixels divided by 48: 100 tiles of 32 pixels give 3200 pixels, or about
        // 66.67 units.
        m_Width = (float)(m_widthInMapTiles * m_TilesWidth) / 48.0F;
        m_Height = (float)(m_heightInMapTiles * m_TilesHeight) / 48.0F;

        m_PixelWidth = (m_widthInMapTiles * m_TilesWidth);
        m_PixelHeight = (m_heightInMapTiles * m_TilesHeight);

        // Goes through the LayerCount property, which sets the same field Load uses to size the
        // grid.
        LayerCount = int.Parse(headerXML[TBL_MAPHEADER_LAYERCOUNT].InnerText);

        m_Name = Name;
    }

    public void Load()
    {
        int x = 0;
        int y = 0;
        int z = 0;

        m_Matrix = new MapTile[m_LayerCount + 1, m_widthInMapTiles + 1, m_heightInMapTiles + 1];

        TileSet ts = null;

        // Create map for level
        System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();

        xdoc.Load(RenderObject.GameXNA.Content2().RootDirectory + "\\Data\\\\Maps\\" + Name + ".dat");
        XmlNodeList mapData = xdoc.SelectNodes("descendant::" + @TBL_MAPDATA);

        // Each MapData row places one tile at (Z, X, Y), taken from the named tileset at source
        // column and row. Rows with an empty tileset name leave that cell unset.
        foreach (System.Xml.XmlNode row in mapData)
        {
            z = int.Parse(row[TBL_MAPDATA_Z].InnerText);
            x = int.Parse(row[TBL_MAPDATA_X].InnerText);
            y = int.Parse(row[TBL_MAPDATA_Y].InnerText);

            string tileSetName = row[TBL_MAPDATA_SOURCE_TILESET_NAME].InnerText;

            if (!string.IsNullOrEmpty(tileSetName))
            {
                ts = m_Game.TileSets[tileSetName];

                m_Matrix[z, x, y] = new MapTile(ts.GetTile(int.Parse(row[TBL_MAPDATA_SOURCE_X].InnerText), int.Parse(row[TBL_MAPDATA_SOURCE_Y].InnerText)), z, x, y);
            }
        }
    }

    public void Unload()
    {
        // Replaces the grid with a single-cell one instead of null, so later Tiles accesses still
        // get an array.
        m_Matrix = new MapTile[1, 1, 1];
    }

    public void DrawLayer(int pLayer, ZombieSurface pDestSrf, Rectangle pDestRect, Rectangle pMapRect)
    {
        Vector2 rotCenter = new Vector2(0f, 0f);

        // Pixel origin on the map, of the destination surface, starting at 0,0.
        int mapX = 0;
        int mapY = 0;

        int w = 0;
        int h = 0;

        int dx = 0;
        int dy = 0;
        int destW = 0;
        int destH = 0;

        // Any layer other than 0 draws nothing.
        if (pLayer != 0)
        {
            return;
        }

        h = pDestRect.Height;
        w = pDestRect.Width;

        if (w <= 0)
        {
            return;
        }
        if (h <= 0)
        {
            return;
        }

        // First and last tiles touched by the view. With 32-pixel tiles and a camera X of 70, the
        // first column is tile 2 and the camera starts 6 pixels into it.
        int currentTileXAsViewedByTheCamera = (int)Math.Floor((float)pMapRect.X / (float)TilesWidth);
        int currentTileYAsViewedByTheCamera = (int)Math.Floor((float)pMapRect.Y / (float)TilesHeight);

        int lastTileXAsViewedByTheCamera = (int)(Math.Floor((double)(pMapRect.X + w) / (float)TilesWidth));
        int lastTileYAsViewedByTheCamera = (int)Math.Floor((float)(pMapRect.Y + h) / (float)TilesHeight);

        int remainingPixelsInCurrentTileFromCameraX = pMapRect.X % TilesWidth;
        int remainingPixelsInCurrentTileFromCameraY = pMapRect.Y % TilesHeight;

        // these are negative numbers
        int comingFromMediumTileX = remainingPixelsInCurrentTileFromCameraX;
        int comingFromMediumTileY = remainingPixelsInCurrentTileFromCameraY;

        // A negative camera position gives a negative remainder. It is wrapped into
        // 0..TilesWidth-1 and the first tile index is stepped back by one.
        if (comingFromMediumTileX < 0)
        {
            comingFromMediumTileX += TilesWidth;
            currentTileXAsViewedByTheCamera--;
        }
        if (comingFromMediumTileY < 0)
        {
            comingFromMediumTileY += TilesHeight;
            currentTileYAsViewedByTheCamera--;
        }

        MapTile t;
        t = new MapTile();
        for (int X = currentTileXAsViewedByTheCamera; X <= (int)lastTileXAsViewedByTheCamera; X++)
        {
            for (int Y = currentTileYAsViewedByTheCamera; Y <= (int)lastTileYAsViewedByTheCamera; Y++)
            {
                // Cells outside the map are drawn with the tile at column 2, row 2 of the same
                // layer, used as filler.
                if (X < 0 || Y < 0 || X >= Tiles.GetUpperBound(1) || Y >= Tiles.GetUpperBound(2))
                {
                    t = Tiles[pLayer, 2, 2];
                }
                else
                {
                    t = Tiles[pLayer, X, Y];
                }
                if (t.m_tile.TileSet != null)
                {
                    //// Destination pixel where to 'blit'
                    // this part determines the size of the tile depending on its position around the borders

                    dx = t.m_tile.PixelX;
                    dy = t.m_tile.PixelY;
                    destW = TilesWidth;
                    destH = TilesHeight;

                    // The first column is cropped: with a 6-pixel offset, its source starts 6
                    // pixels in, is 26 wide and drawn at screen x 0. The next column is drawn at
                    // -6+32 = 26.
                    if (X == currentTileXAsViewedByTheCamera)
                    {
                        dx += comingFromMediumTileX;
                        destW -= comingFromMediumTileX;
                        mapX = 0;
                    }
                    else
                    {
                        mapX = (-comingFromMediumTileX + (X - currentTileXAsViewedByTheCamera) * TilesWidth);
                    }

                    if (Y == currentTileYAsViewedByTheCamera)
                    {
                        dy += comingFromMediumTileY;
                        destH -= comingFromMediumTileY;
                        mapY = 0;
                    }
                    else
                    {
                        mapY = ((-comingFromMediumTileY) + (Y - currentTileYAsViewedByTheCamera) * TilesHeight);
                    }
                    // Skips a tile whose cropped size came out as zero.
                    if (destW != 0 && destH != 0
                       && t.m_tile.TileSet != null)
                    {
                        int pixelX = mapX;

                        int pixelY = mapY;

                        Rectangle pixelRect = new Rectangle(dx, dy, destW, destH);

                        // Destination is relative to the view (mapX, mapY), drawn at scale 1 with
                        // a neutral 128 tint on every colour argument and full alpha.
                        RenderObject.RenderObj.DrawSpriteFixed(
                                        pixelX,
                                        pixelY,
                                        pixelRect,
                                        1,  //scaling
                                        1,  //scaling
                                        128,
                                        128,
                                        128,
                                        255, 0f, rotCenter);
                    }
                }
            }
        }
    }

    public MapTile[, ,] Tiles
    {
        get { return m_Matrix; }
    }

    /// <summary>
    /// Integer division happens before Floor, so negative pixels round toward zero to cell 0.
    /// Indices are then clamped to the grid, so positions past the right or bottom edge return the
    /// extra outermost cell. X 70 with 32-pixel tiles gives column 2.
    /// </summary>
    public MapTile GetTileAtXYPixel(int Z, int X, int Y)
    {
        int iX;
        int iY;

        iX = (int)Math.Floor((float)(X / TilesWidth));
        iY = (int)Math.Floor((float)(Y / TilesHeight));

        if (iX < 0) iX = 0;
        if (iY < 0) iY = 0;
        if (iX > m_Matrix.GetUpperBound(1)) iX = m_Matrix.GetUpperBound(1);
        if (iY > m_Matrix.GetUpperBound(2)) iY = m_Matrix.GetUpperBound(2);

        return m_Matrix[Z, iX, iY];
    }

    public string Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }

    //Width and Height described below [almost] correspond to IN-GAME pixels
    public int PixelWidth
    {
        get { return m_PixelWidth; }
    }

    public int PixelHeight
    {
        get { return m_PixelHeight; }
    }

    public float Width
    {
        get { return m_Width; }
    }

    public float Height
    {
        get { return m_Height; }
    }

    //TilesX and Y correspond to NATIVE tiles size
    public int TilesWidth
    {
        get { return m_TilesWidth; }
    }

    public int TilesHeight
    {
        get { return m_TilesHeight; }
    }

    public int LayerCount
    {
        get { return m_LayerCount; }
        set { m_LayerCount = value; }
    }
}
