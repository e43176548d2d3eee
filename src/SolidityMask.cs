/*
 * Holds a boolean grid together with a Rectangle built from a start point and a size.
 */
using Microsoft.Xna.Framework;

public class SolidityMask
{
    public bool[,] mask;
    public Rectangle rect;

    public SolidityMask(bool[,] pMask, int pStartX, int pStartY, int pWidth, int pHeight)
    {
        mask = pMask;
        rect = new Rectangle(pStartX, pStartY, pWidth, pHeight);
    }
}
