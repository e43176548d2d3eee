/*
 * Plain data holder for a circle: centre coordinates, radius and a squared radius that the caller
 * supplies rather than the constructor computing it.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

public class CercleSingle
{
    public float x;
    public float y;
    public float rayon;
    public float rayonExp2;


    public CercleSingle(float pX, float pY, float pRayon, float pRayonExp2)
    {
        x = pX;
        y = pY;
        rayon = pRayon;
        rayonExp2 = pRayonExp2;
    }
}
