/*
 * Tick moves a pulse phase whose speed rises with the hero's rage and derives scale, alpha and
 * rotation from it; Draw renders nothing.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
public class MouseCursor
{
	private GameData m_gameData;
	private float m_rad;
	private int m_alpha;
	private int m_killCount;
	private float m_radSpeed;
	private float m_scaling = 1f;
	private bool radForward = true;
	public MouseCursor(GameData pGameData)
	{
		this.m_gameData = pGameData;
		this.m_killCount = this.m_gameData.KillCount;
	}
	public void Tick()
	{
		// With rage 0, num is 360, so the phase step is 2π/360 ≈ 0.0175 rad; at rage 2750, num is
		// 180 and the step doubles.
		int num = (int)(360f * (1f - this.m_gameData.getHero.currentRage / 5500f));
		float num2 = (float)(1.0 / ((double)num / 6.2831853071795862));
		this.m_radSpeed += num2;
		if ((double)this.m_radSpeed > 6.2831853071795862)
		{
			this.m_radSpeed -= 6.28318548f;
		}
		float num3 = 0.2f * (float)Math.Sin((double)this.m_radSpeed);
		this.m_scaling = 1f + 2.5f * (float)Math.Abs((double)num3) * (1f + num2);
		// At peak scale ≈ 1 + 2.5·0.2 = 1.5, alpha drops to about 180.
		this.m_alpha = 255 - (int)((this.m_scaling - 1f) * 150f);
		this.m_rad += num3;
	}
	public void Draw()
	{
	}
}
