/// <summary>
/// Stores x, y, rayon and rayonExp2 as longs widened from the constructor's ints; rayonExp2 is kept
/// as given, and ToString omits it.
/// </summary>
public class Cercle
{
    public long x;
    public long y;
    public long rayon;
    public long rayonExp2;
    public Cercle(int pX, int pY, int pRayon, int pRayonExp2)
    {
        x = pX;
        y = pY;
        rayon = pRayon;
        rayonExp2 = pRayonExp2;
    }



    public override string ToString()
    {
        return "X:" + x + ", Y:" + y + ", RAYON:" + rayon;
    }
}
