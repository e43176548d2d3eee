/*
 * Draws the hero's health as a vertical stack of thin bars filled from the bottom, one slot per 4
 * pixels of height, as many as the HP ratio allows.
 */
using Microsoft.Xna.Framework.Graphics;

public class BarStyleHealthBar
{
    private GameData m_gameData;
	private int m_x, m_y, m_w, m_h;
	private int fittingBars;
    public BarStyleHealthBar(GameData pGameData, int pX, int pY, int pW, int pH)
    {
        m_gameData = pGameData;
        m_x = pX;
        m_y = pY;
        m_w = pW;
        m_h = pH;
        fittingBars = m_h / 4;
    }
    public void Draw(ZombieSurface pDestSrf)
    {
        // Multiplying before dividing keeps integer precision: with m_h 100 (25 bars) and 30 of
        // 100 HP, 25*30/100 gives 7.
        int drawBars = fittingBars * m_gameData.getHero.getHP / m_gameData.getHero.getMaxHP;
        // A living hero always keeps at least one bar.
        if (m_gameData.getHero.getHP > 0 && drawBars < 1)
        {
            drawBars = 1;
        }
        for (int i = 1; i <= drawBars; i++)
        {
            int Y = m_y + m_h - (i * 4) + 1;
            RenderObject.RenderObj.DrawColoredRectangle(new Microsoft.Xna.Framework.Rectangle(m_x + 1, Y, 20, 2), m_gameData.getHealthBarSurface.tex, 200);

        }
    }
}
