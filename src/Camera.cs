/*
 * The camera follows the hero's centre in map units and turns it into a screen-sized pixel
 * rectangle clamped to the map; subclasses change the target by overriding Think.
 */
using System;
using Microsoft.Xna.Framework;
public class Camera
{
	protected GameData m_gameData;
	protected float m_centreX;
	protected float m_centreY;
	public Camera(GameData pGameData)
	{
		this.m_gameData = pGameData;
	}
	public virtual void Think()
	{
		this.m_centreX = this.m_gameData.getHero.centreX;
		this.m_centreY = this.m_gameData.getHero.centreY;
	}
	public Rectangle getRectangleCamera(int pScreenWidth, int pScreenHeight)
	{
		int mapWidth = this.m_gameData.getCurrentMap.PixelWidth;
		int mapHeight = this.m_gameData.getCurrentMap.PixelHeight;
		int num = pScreenWidth / 2;
		int num2 = pScreenHeight / 2;
		// 48 pixels per unit. Example: screen 800, map 960 px, centre x 19 → 912−400=512, then
		// min(1312,960)−800=160.
		int num3 = (int)(this.m_centreX * 48f - (float)num);
		int num4 = (int)(this.m_centreY * 48f - (float)num2);

		num3 = Math.Max(num3, 0);
		num3 = Math.Min(num3 + pScreenWidth, mapWidth) - pScreenWidth;

		num4 = Math.Max(num4, 0);
		num4 = Math.Min(num4 + pScreenHeight, mapHeight) - pScreenHeight;

		return new Rectangle(num3, num4, pScreenWidth, pScreenHeight);
	}
}
