/*
 * Draws a fill bar. In HP mode the fill is the owner's bar position over its maximum; otherwise it
 * is the hero's rage over 5000. The outer rectangle gets a one-pixel white border and a
 * translucent white background, and the inner rectangle, inset one pixel per side, is filled left
 * to right when horizontal or from the bottom when vertical. Nothing is drawn while the owner's
 * bar position is zero or less, even in rage mode.
 */
using ZombieGame;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class RedBlueStyleHealthBar : IHealthBar
{
    /// <summary>
    /// Base alpha for the background and the fill before scaling by m_alphaMult. For example, 120
    /// times 0.4 gives 48, while the white border gets 255 times 0.4, which is 102.
    /// </summary>
    private const byte ALPHA_VALUE = 120;
    private GameData m_gameData;
    private IHealthBarAble m_owner;
    private bool m_isHorizontal;
    private float m_alphaMult;
    private bool m_isHP;
    private Texture2D m_fullTex;
    private Texture2D m_emptyTex;
    private int m_x;
    private int m_y;
    private int m_w;
    private int m_h;

    private int m_xForHP;
    private int m_yForHP;
    private int m_wForHP;
    private int m_hForHP;

    public RedBlueStyleHealthBar(GameData pGameData, IHealthBarAble pOwner, bool pIsHorizontal, float pAlphaMult, bool pIsHP, Texture2D pFullTex, Texture2D pEmptyTex, int pX, int pY, int pW, int pH)
    {
        this.m_gameData = pGameData;
        this.m_owner = pOwner;
        this.m_alphaMult = pAlphaMult;
        this.m_isHorizontal = pIsHorizontal;
        this.m_isHP = pIsHP;
        this.m_fullTex = pFullTex;
        this.m_emptyTex = pEmptyTex;
        this.m_x = pX;
        this.m_y = pY;
        this.m_w = pW;
        this.m_h = pH;

        // Inner fill area, inset one pixel on each side. For example, a bar at (200,620) of size
        // 880x22 has its inner area at (201,621), size 878x20.
        this.m_xForHP = this.m_x + 1;
        this.m_yForHP = this.m_y + 1;
        this.m_wForHP = this.m_w - 2;
        this.m_hForHP = this.m_h - 2;
    }

    public void Draw(ZombieSurface pDestSrf)
    {
        float lPercentFull = 0.0f;

        if (this.m_isHP)
        {
            // Multiplying by 1.0f forces float division. For example, 30 of 120 gives 0.25, so the
            // horizontal fill is (int)(0.25 times 878), which is 219 pixels.
            lPercentFull = (1.0f * this.m_owner.getBarPos) / this.m_owner.getBarMaxPos;
        }
        else
        {
            lPercentFull = this.m_gameData.getHero.currentRage / 5000f;
        }

        Rectangle lLeftBorderPos = new Rectangle(this.m_x, this.m_y, 1, this.m_h);
        Rectangle lUpperBorderPos = new Rectangle(this.m_x, this.m_y, this.m_w, 1);
        // The right border sits at x plus w minus 1 and the lower border at y plus h minus 1, the
        // last column and row of the outer rectangle.
        Rectangle lRightBorderPos = new Rectangle(this.m_xForHP + this.m_wForHP, this.m_y, 1, this.m_h);
        Rectangle lLowerBorderPos = new Rectangle(this.m_x, this.m_yForHP + this.m_hForHP, this.m_w, 1);

        Rectangle lBackGroPos = new Rectangle(this.m_x, this.m_y, this.m_w, this.m_h);

        Rectangle lFullPos;
        Rectangle lReducedPos;
        int lFilledSize;

        if (this.m_isHorizontal)
        {
            lFilledSize = (int)(lPercentFull * this.m_wForHP);
            lFullPos = new Rectangle(this.m_xForHP, this.m_yForHP, lFilledSize, this.m_hForHP);
            lReducedPos = new Rectangle(this.m_xForHP + lFilledSize, this.m_yForHP, this.m_wForHP - lFilledSize, this.m_hForHP);
        }
        else
        {
            // Here lFilledSize is the empty height at the top, and the fill starts below it so
            // that the bar grows upward. For example, 0.25 of 20 leaves 15 empty and 5 filled.
            lFilledSize = (int)((1.0f - lPercentFull) * this.m_hForHP);
            lFullPos = new Rectangle(this.m_xForHP, this.m_yForHP + lFilledSize, this.m_wForHP, this.m_hForHP - lFilledSize);
            lReducedPos = new Rectangle(this.m_xForHP, this.m_yForHP, this.m_wForHP, lFilledSize);
        }

        // The rectangles are computed first, but this check returns before any drawing.
        if (this.m_owner.getBarPos <= 0)
        {
            return;
        }

        // The owner's blink value is passed as all three arguments after alpha when the fill is
        // drawn.
        byte lBlinkValueBlueGreen = (byte)this.m_owner.getBlinkedBlueAndGreen();
        byte lAlphaValueScaled = (byte)(ALPHA_VALUE * this.m_alphaMult);
        byte lWhiteAlphaValueScaled = (byte)(255 * this.m_alphaMult);

        RenderObject.RenderObj.DrawColoredRectangle(lLeftBorderPos, m_gameData.dataMenus.getWhiteSurface.tex, (int)lWhiteAlphaValueScaled);
        RenderObject.RenderObj.DrawColoredRectangle(lUpperBorderPos, m_gameData.dataMenus.getWhiteSurface.tex, (int)lWhiteAlphaValueScaled);
        RenderObject.RenderObj.DrawColoredRectangle(lRightBorderPos, m_gameData.dataMenus.getWhiteSurface.tex, (int)lWhiteAlphaValueScaled);
        RenderObject.RenderObj.DrawColoredRectangle(lLowerBorderPos, m_gameData.dataMenus.getWhiteSurface.tex, (int)lWhiteAlphaValueScaled);

        RenderObject.RenderObj.DrawColoredRectangle(lBackGroPos, m_gameData.dataMenus.getWhiteSurface.tex, (int)lAlphaValueScaled);

        // The fill is skipped when its width is zero or no full texture was given.
        if (lFullPos.Width > 0 && this.m_fullTex != null)
        {
            RenderObject.RenderObj.DrawColoredRectangle(lFullPos, this.m_fullTex, lAlphaValueScaled, lBlinkValueBlueGreen, lBlinkValueBlueGreen, lBlinkValueBlueGreen);
        }
    }
}
