/*
 * A surface whose texture is built from one solid color, rebuilt from that stored color on every
 * Regenerate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class ZombieColoredSurface : ZombieSurface
{
	private Color m_color = new Color();

	public ZombieColoredSurface(Color pColor)
	{
		m_color = pColor;
		Regenerate();
	}

	public override void Regenerate()
	{
		tex = RenderObject.RenderObj.LoadTextureFromColor(m_color);
	}
}
