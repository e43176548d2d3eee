/// <summary>
/// Collision tests between pixel circles.
/// </summary>
public static class modCollision
{
    /// <summary>
    /// True when the two circles overlap or touch: the squared distance between the centres is at
    /// most the squared sum of the radii. For example, radii 10 and 14 collide up to 24 pixels
    /// apart.
    /// </summary>
    public static bool circleToCircle(Cercle pCercle1, Cercle pCercle2)
    {
        long dx = pCercle1.x - pCercle2.x;
        long dy = pCercle1.y - pCercle2.y;
        long sommeRayons = pCercle1.rayon + pCercle2.rayon;
        return dx * dx + dy * dy <= sommeRayons * sommeRayons;
    }
}
