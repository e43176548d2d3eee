/*
 * Gives a gun's pixel offset by rotating a fixed offset vector by the orientation's radial angle.
 * With m_offRad 0, length 10 and angle 0, the result is (10, 0).
 */
using System;
using Microsoft.Xna.Framework;

public class RadialGunPositionDescriptor : GunPositionDescriptor
{
	Vector2 m_OffVector;
	float m_offRad;
	int m_OffRayon;

	public RadialGunPositionDescriptor (Vector2 pOffSetFromCenterVector) : base()
	{
		m_OffVector = pOffSetFromCenterVector;
		m_OffRayon = (int)m_OffVector.Length();
		m_offRad = modGame.DistanceToRadiant (m_OffVector.X, m_OffVector.Y);
	}

	public override PixelPosition GetOffSetFromBonome(Bonome pBonome, clsOrientation pOrientation)
	{
		int posx = (int)(m_OffVector.Length () * Math.Cos (pOrientation.Radial + m_offRad));
		int posy = (int)(m_OffVector.Length () * Math.Sin (pOrientation.Radial + m_offRad));
		return new PixelPosition(posx,posy);
	}
}
