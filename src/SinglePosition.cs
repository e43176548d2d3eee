/// <summary>
/// Mutable pair of float coordinates.
/// </summary>
public class SinglePosition
{
    public float x;
    public float y;
    public SinglePosition(float pX, float pY)
    {
        x = pX;
        y = pY;
    }
}
