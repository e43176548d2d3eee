/*
 * Draws a sprite hanging from an anchor and cuts off its top so only the part below a fixed line
 * shows. Each Draw picks the current frame's tile from the description's tile set. It measures how
 * far the anchor has moved from the Y given at construction and shifts the source rectangle's top
 * down by that amount. It then draws only if some of the sprite is left.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

 public class BoulePorteTrain2 : HitableAutoPosBoule
{
    int m_baseAnchorY;
    Rectangle srcRectCopy = new Rectangle(0,0,0,0);
    Vector2 rotCenterCopy = new Vector2(0,0);

    public BoulePorteTrain2(GameData pGameData, int pLayer, HitableAutoPosBouleDescription pBoulDesc, float pStartRad, long pExpiryTick, Ennemy pEnn, Boule pOwner, int pAnchorX, int pAnchorY, int pRayon)
        : base(pGameData, pLayer, pBoulDesc, pStartRad, pExpiryTick, pEnn, pOwner, pAnchorX, pAnchorY, pRayon)
    {
        // Kept as the raw constructor value; Draw compares it with m_anchorY scaled by 48 to
        // decide how much of the sprite's top to cut off.
        m_baseAnchorY = pAnchorY;
    }

    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        // Without a tile set there is no source rectangle to crop, so nothing is drawn.
        if (m_BoulDesc.tileSet == null) return;

        const int ATTACH_Y = 0;

        int posXToDraw = (int)(getX() * 48);
        int posYToDraw = (int)(getY() * 48);

        // modConst.tileTravail and srcRectTravail are shared working slots, so they are read right
        // away before any other draw can overwrite them.
        modConst.tileTravail = m_BoulDesc.tileSet.GetTile(Frame, ATTACH_Y);

        int x = posXToDraw - pMapRect.X;
        int y = posYToDraw - pMapRect.Y;

        modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;

        //ajustement section visible rail




        int posAnchor = (int)(m_anchorY * 48);
        int decalage = m_baseAnchorY - posAnchor;

        // Example: if m_baseAnchorY equals the scaled anchor, decalage is 73; a 200-pixel-high
        // frame at Y=0 becomes Y=73, height 127.
        decalage = decalage + 73;
        
        if (modConst.srcRectTravail.Height > decalage)
        {
            srcRectCopy.X = modConst.srcRectTravail.X;
            srcRectCopy.Y = modConst.srcRectTravail.Y + decalage;
            srcRectCopy.Width = modConst.srcRectTravail.Width;
            srcRectCopy.Height = modConst.srcRectTravail.Height - decalage;

            rotCenterCopy.X = rotationCenter.X;
            // The rotation pivot moves up by the same amount so it stays on the same sprite pixel
            // after the crop.
            rotCenterCopy.Y = rotationCenter.Y - decalage;

            RenderObject.RenderObj.DrawSpriteFixed(x, y, srcRectCopy, m_BoulDesc.scalingX, m_BoulDesc.scalingY, (byte)red, (byte)blueAndGreen, (byte)blueAndGreen, 255, RotationRad, rotCenterCopy);
        }
    }
}
