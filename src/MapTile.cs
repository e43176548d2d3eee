/*
 * Pairs a Tile with its X, Y and Z position in a map matrix, either by building the Tile from
 * tileset coordinates or by wrapping an existing one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public struct MapTile
{
    public Tile m_tile;
    private int m_MatrixX;
    private int m_MatrixY;
    private int m_MatrixZ;

    /// <summary>
    /// The argument order puts MatrixZ before MatrixX and MatrixY; X and Y locate the tile in
    /// TileSet, and PixelX and PixelY are passed on to Tile.
    /// </summary>
    public MapTile(TileSet TileSet, int X, int Y, int PixelX, int PixelY, int MatrixZ, int MatrixX, int MatrixY)
    {
        this.m_tile = new Tile(TileSet, X, Y, PixelX, PixelY);
        this.m_MatrixX = MatrixX;
        this.m_MatrixY = MatrixY;
        this.m_MatrixZ = MatrixZ;
    }

    /// <summary>
    /// Stores the given Tile as it is.
    /// </summary>
    public MapTile(Tile Tile, int MatrixZ, int MatrixX, int MatrixY)
    {
        this.m_tile = Tile;
        this.m_MatrixX = MatrixX;
        this.m_MatrixY = MatrixY;
        this.m_MatrixZ = MatrixZ;
    }

    public int MatrixX
    {
        get
        {
            return this.m_MatrixX;
        }
        set
        {
            this.m_MatrixX = value;
        }
    }

    public int MatrixY
    {
        get
        {
            return this.m_MatrixY;
        }
        set
        {
            this.m_MatrixY = value;
        }
    }

    public int MatrixZ
    {
        get
        {
            return this.m_MatrixZ;
        }
        set
        {
            this.m_MatrixZ = value;
        }
    }
}
