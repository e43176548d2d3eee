/// <summary>
/// Offset in pixels from a bonome's centre, e.g. where a gun sits; x and y can be moved in place.
/// </summary>
public class PixelPosition
{
    public int x;
    public int y;

    public PixelPosition(int pX, int pY)
    {
        x = pX;
        y = pY;
    }
}
