/*
 * Moves a shield ball in a circle around the hero on each tick until its expiry tick is reached,
 * then draws it from its tileset frame at a map-relative pixel position, scaled by 1.5.
 */
using System;
using Microsoft.Xna.Framework;

public class BouleShield : Boule
{
    BouleShieldDescription m_desc;

	public BouleShield(GameData pGameData, int pLayer, BouleShieldDescription pBoulDesc, float pStartRad, long pExpiryTick)
        : base(pGameData, pLayer, pBoulDesc, pStartRad, pExpiryTick)
	{
        m_desc = pBoulDesc;
	}

	public override void Tick()
	{
        base.Tick();
        // Expiry is checked after base.Tick and before moving, so an expired shield keeps its last
        // position.
        if (m_gameData.Tick >= m_ExpiryTick)
        {
            this.m_isExpired = true;
            return;
        }
        m_currentRad +=m_desc.radSpeed;
        // The angle grows by radSpeed on each tick. With rayonRotation 2 and an angle of 0, the
        // ball sits at the hero centre plus (2, 0).
        m_x_centre = (float)(m_gameData.getHero.centreX + m_desc.rayonRotation* Math.Cos(m_currentRad));
        m_y_centre = (float)(m_gameData.getHero.centreY + m_desc.rayonRotation* Math.Sin(m_currentRad));
	}

    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        base.Draw(pDestSrf, pMapRect, pDestRect);
        // Map coordinates times 48 give pixels, and the map rectangle's origin is then subtracted.
        // The tile and source rectangle are written into modConst's static fields, overwriting
        // them on each draw.
        int xDest = (int)(this.getX() * 48);
        int yDest = (int)(this.getY() * 48);
        modConst.tileTravail = m_BoulDesc.tileSet.GetTile(Frame, 0);
        int dx = xDest - pMapRect.X;
        int dy = yDest - pMapRect.Y;
        modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
        RenderObject.RenderObj.DrawSpriteFixed(dx, dy, modConst.srcRectTravail, 1.5f, 1.5f, 128, (byte)blueAndGreen, (byte)blueAndGreen, 90, RotationRad, rotationCenter);        
    }
}
