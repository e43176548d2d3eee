/*
 * Describes one tile of a TileSet: its grid coordinates, its pixel origin, and a source rectangle
 * sized from the set's tile width and height. The constructor computes the rectangle once, and
 * getPixelRectangle returns it for the drawing calls to use as the sprite's source region.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


public struct Tile
{
    private int m_X;
    private int m_Y;

    private int m_pxX;
    private int m_pxY;

    private Rectangle m_pixelRectangle;

    private TileSet m_TileSet;

    public Tile(TileSet TileSet, int X, int Y, int PixelX, int PixelY)
    {
        m_TileSet = TileSet;
        m_X = X;
        m_Y = Y;

        m_pxX = PixelX;
        m_pxY = PixelY;

        m_pixelRectangle = new Rectangle(m_pxX, m_pxY, m_TileSet.TilesWidth, m_TileSet.TilesHeight);
    }

    /// <summary>
    /// Builds a new Tile from the same values; the rectangle is recomputed from the TileSet's
    /// current tile size.
    /// </summary>
    public Tile CreateInstance()
    {
        return new Tile(m_TileSet, m_X, m_Y, m_pxX, m_pxY);
    }

    public TileSet TileSet
    {
        get
        {
            return m_TileSet;
        }
    }

    public Rectangle getPixelRectangle
    {
        get
        {
            return m_pixelRectangle;
        }
    }

    public int X
    {
        get
        {
            return m_X;
        }
    }

    public int Y
    {
        get
        {
            return m_Y;
        }
    }

    public int PixelX
    {
        get
        {
            return m_pxX;
        }
    }

    public int PixelY
    {
        get
        {
            return m_pxY;
        }
    }


}
