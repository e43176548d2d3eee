/*
 * Draws an anchored HitableAutoPosBoule sprite with its top rows cut away, in proportion to how
 * far the anchor has risen since construction. The rotation pivot is shifted by the same amount,
 * so the part that remains stays in place.
 */
using Microsoft.Xna.Framework;
public class BoulePorteTrain : HitableAutoPosBoule
{
    /// <summary>
    /// Anchor Y in pixels as passed to the constructor; the crop is measured against it.
    /// </summary>
    private int m_baseAnchorY;
    /// <summary>
    /// Private copies, so the shared modConst rectangle is left unchanged.
    /// </summary>
    private Rectangle srcRectCopy = new Rectangle(0, 0, 0, 0);
    private Vector2 rotCenterCopy = new Vector2(0, 0);
    public BoulePorteTrain(GameData pGameData, int pLayer, HitableAutoPosBouleDescription pBoulDesc,
                           float pStartRad, long pExpiryTick, Ennemy pEnn, Boule pOwner,
                           int pAnchorX, int pAnchorY, int pRayon)
        : base(pGameData, pLayer,pBoulDesc, pStartRad, pExpiryTick,pEnn,pOwner,pAnchorX,pAnchorY,pRayon)
    
    {
        m_baseAnchorY = pAnchorY;
    }

    /// <summary>
    /// Ignores the manual-draw and invisible flags that Boule.Draw checks, and always draws at
    /// alpha 255.
    /// </summary>
    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        if (m_BoulDesc.tileSet == null)
        {
            return;
        }

        int PX_X = (int)((getX()) * 48f);
        int PX_Y = (int)((getY()) * 48f);

        modConst.tileTravail = m_BoulDesc.tileSet.GetTile(Frame, 0);

        int screenX = PX_X - pMapRect.X;
        int screenY = PX_Y - pMapRect.Y;

        modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;


        int PX_Y_ANCHOR = (int)((m_anchorY) * 48f);
        // Rows to cut from the top are the base anchor minus the current anchor pixel Y, plus 27.
        // Base 100 and current 96 give 31, so a 64-row tile draws rows 31–63 with the pivot Y
        // reduced by 31. If the cut reaches the tile height, nothing is drawn.
        int reqDecal = m_baseAnchorY - PX_Y_ANCHOR;
        reqDecal += 27; // correction sur la position de l'ancrage
        if (modConst.srcRectTravail.Height > reqDecal)
        {
            srcRectCopy.X = modConst.srcRectTravail.X;
            srcRectCopy.Y = modConst.srcRectTravail.Y + reqDecal;
            srcRectCopy.Width = modConst.srcRectTravail.Width;
            srcRectCopy.Height = modConst.srcRectTravail.Height - reqDecal;
            rotCenterCopy.X = rotationCenter.X;
            rotCenterCopy.Y = rotationCenter.Y - reqDecal;
            RenderObject.RenderObj.DrawSpriteFixed(screenX,
                                   screenY,
                                   srcRectCopy,
                                   m_BoulDesc.scalingX,
                                   m_BoulDesc.scalingY,
                                   (byte)red, (byte)blueAndGreen, (byte)blueAndGreen,
                                   255,
                                   RotationRad,
                                   rotCenterCopy);
        }
    }
}
