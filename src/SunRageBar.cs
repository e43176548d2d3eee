/*
 * Draws a vertical gauge. It shows a white outline, a translucent backing, three threshold marks,
 * a title above and a label beside each mark. The constructor works out every rectangle and text
 * position once from the given box. Draw computes the fill level and fills the inner box from the
 * bottom up. The level is the owner's bar position over its maximum, or the hero's rage over 5000.
 * The alpha of all parts also scales with the owner's bar position, fading the gauge below 200.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using static RenderObject;
using Microsoft.Xna.Framework.GamerServices;


public class SunRageBar : IHealthBar
{
    const int ALPHA_VALUE = 120;

    private GameData m_gameData;
    private IHealthBarAble m_owner;
    private float m_alphaMult;
    private Boolean m_isHP;
    private Texture2D m_fullTex;

    private int m_x;
    private int m_y;
    private int m_w;
    private int m_h;
    private int m_xForHP;
    private int m_yForHP;
    private int m_wForHP;
    private int m_hForHP;

    private Vector2 TitleRotCenter = new Vector2(27, 39);
    private Vector2 TextRotCenter = new Vector2(0, 3);

    private Rectangle whiteRect1;
    private Rectangle whiteRect2;
    private Rectangle whiteRect3;
    private Rectangle whiteRect4;

    private Rectangle backWhiteRect;
    private Rectangle whiteMeterRectAnnoyed;
    private Rectangle whiteMeterRectMad;
    private Rectangle whiteMeterRectEnraged;

    private Tile tTitle;
    private Tile tAnnoyed;
    private Tile tMad;
    private Tile tEnraged;

    private int posX_textTitle;
    private int posY_textTitle;
    private int posX_textAnnoyed;
    private int posY_textAnnoyed;
    private int posX_textMad;
    private int posY_textMad;
    private int posX_textEnraged;
    private int posY_textEnraged;

    public SunRageBar(GameData pGameData, IHealthBarAble pOwner, Boolean pIsHorizontal, float pAlphaMult, Boolean pIsHP, Texture2D pFullTex, int pX, int pY, int pW, int pH)
    {
        m_gameData = pGameData;
        m_owner = pOwner;

        m_alphaMult = pAlphaMult;
        m_isHP = pIsHP;
        m_fullTex = pFullTex;

        m_x = pX;
        m_y = pY;
        m_w = pW;
        m_h = pH;

        // The inner fill box is inset one pixel on every side, leaving room for the outline.
        m_xForHP = m_x + 1;
        m_yForHP = m_y + 1;
        m_wForHP = m_w - 2;
        m_hForHP = m_h - 2;

        // The outline is four 1-pixel strips: left, top, right and bottom. With x = 10 and w = 20,
        // the right strip sits at 11 + 18 = 29, the last column of the box.
        whiteRect1 = new Rectangle(m_x, m_y, 1, m_h);
        whiteRect2 = new Rectangle(m_x, m_y, m_w, 1);
        whiteRect3 = new Rectangle(m_xForHP + m_wForHP, m_y, 1, m_h);
        whiteRect4 = new Rectangle(m_x, m_yForHP + m_hForHP, m_w, 1);

        backWhiteRect = new Rectangle(m_x, m_y, m_w, m_h);
        // Marks are 3 pixels tall and stick out 5 pixels on each side. Annoyed sits two thirds
        // down, Mad one third down and Enraged at the top; with h = 90 these are y + 59, y + 29
        // and y.
        whiteMeterRectAnnoyed = new Rectangle(m_x - 5, m_y + (int)(0.666f * m_h), m_w + 10, 3);
        whiteMeterRectMad = new Rectangle(m_x - 5, m_y + (int)(0.333f * m_h), m_w + 10, 3);
        whiteMeterRectEnraged = new Rectangle(m_x - 5, m_y, m_w + 10, 3);

        tTitle = m_gameData.TileSets["SoleilBarTitle55_39"].GetTile(0, 0);

        tAnnoyed = m_gameData.TileSets["SoleilText60_29"].GetTile(0, 0);
        tMad = m_gameData.TileSets["SoleilText60_29"].GetTile(1, 0);
        tEnraged = m_gameData.TileSets["SoleilText60_29"].GetTile(2, 0);

        // The title is placed at the bar's horizontal centre, 5 pixels above it, with
        // TitleRotCenter as the anchor for that point.
        posX_textTitle = m_x + m_w / 2;
        posY_textTitle = m_y - 5;

        // Each label starts 6 pixels right of the bar, level with the top of its mark.
        posX_textAnnoyed = m_x + m_w + 6;
        posX_textMad = m_x + m_w + 6;
        posX_textEnraged = m_x + m_w + 6;
        posY_textAnnoyed = whiteMeterRectAnnoyed.Top;
        posY_textMad = whiteMeterRectMad.Top;
        posY_textEnraged = whiteMeterRectEnraged.Top;
    }

    /// <summary>
    /// Fade factor from the owner's bar position: 100 gives 0.5, 0 gives 0, and 200 or more gives
    /// 1.
    /// </summary>
    private float otherAlphaMult()
    {
        int currentPos = m_owner.getBarPos;
        if (currentPos < 200)
        {
            return ((float)currentPos / 200f);
        }
        return 1;
    }

    public void Draw(ZombieSurface pDestSrf)
    {
        float ratio = 0;
        if (m_isHP)
        {
            // Fill ratio, e.g. 30 of 60 in HP mode, or rage 2500 in rage mode, both give 0.5.
            ratio = ((float)m_owner.getBarPos / (float)m_owner.getBarMaxPos);
        }
        else
        {
            ratio = ((float)m_gameData.getHero.currentRage / (float)5000);
        }

        Rectangle hpRect;
        // The empty part is taken from the top so the fill rises from the bottom. Inner height 88
        // with ratio 0.25 gives heightHpEmpty = 66 and a fill of the bottom 22 pixels.
        int heightHpEmpty = (int)((1 - ratio) * m_hForHP);

        hpRect = new Rectangle(m_xForHP, m_yForHP + heightHpEmpty, m_wForHP, m_hForHP - heightHpEmpty);
        Rectangle hpRectWithoutMaxOnRight = new Rectangle(m_xForHP, m_yForHP, m_wForHP, heightHpEmpty);

        // An owner position of 0 or less hides the fill in rage mode too, since this test reads
        // the owner rather than the rage.
        if (m_owner.getBarPos <= 0)
        {
            hpRect = new Rectangle(0, 0, 0, 0);
            hpRectWithoutMaxOnRight = new Rectangle(m_xForHP, m_yForHP, m_wForHP, m_hForHP);
        }

        byte blueAndGreen = (byte)m_owner.getBlinkedBlueAndGreen();
        // The outline uses full alpha and everything else ALPHA_VALUE, both scaled by m_alphaMult
        // and the fade. With mult 1 at position 100 this gives 60 and 127.
        byte firstAlphaValue = (byte)(ALPHA_VALUE * m_alphaMult * otherAlphaMult());
        byte secondAlphaValue = (byte)(255 * m_alphaMult * otherAlphaMult());

        RenderObj.DrawColoredRectangle(whiteRect1, m_gameData.dataMenus.getWhiteSurface.tex, secondAlphaValue);
        RenderObj.DrawColoredRectangle(whiteRect2, m_gameData.dataMenus.getWhiteSurface.tex, secondAlphaValue);
        RenderObj.DrawColoredRectangle(whiteRect3, m_gameData.dataMenus.getWhiteSurface.tex, secondAlphaValue);
        RenderObj.DrawColoredRectangle(whiteRect4, m_gameData.dataMenus.getWhiteSurface.tex, secondAlphaValue);

        RenderObj.DrawColoredRectangle(backWhiteRect, m_gameData.dataMenus.getWhiteSurface.tex, firstAlphaValue);

        RenderObj.DrawColoredRectangle(whiteMeterRectAnnoyed, m_gameData.dataMenus.getWhiteSurface.tex, firstAlphaValue);
        RenderObj.DrawColoredRectangle(whiteMeterRectMad, m_gameData.dataMenus.getWhiteSurface.tex, firstAlphaValue);
        RenderObj.DrawColoredRectangle(whiteMeterRectEnraged, m_gameData.dataMenus.getWhiteSurface.tex, firstAlphaValue);


        RenderObj.DrawSpriteFixed(posX_textTitle, posY_textTitle, tTitle.getPixelRectangle, 1, 1, 128, 128, 128, firstAlphaValue, 0, TitleRotCenter);
        RenderObj.DrawSpriteFixed(posX_textAnnoyed, posY_textAnnoyed, tAnnoyed.getPixelRectangle, 1, 1, 128, 128, 128, firstAlphaValue, 0, TextRotCenter);
        RenderObj.DrawSpriteFixed(posX_textMad, posY_textMad, tMad.getPixelRectangle, 1, 1, 128, 128, 128, firstAlphaValue, 0, TextRotCenter);
        RenderObj.DrawSpriteFixed(posX_textEnraged, posY_textEnraged, tEnraged.getPixelRectangle, 1, 1, 128, 128, 128, firstAlphaValue, 0, TextRotCenter);

        // The fill is drawn last, over the backing, tinted with the owner's blink value on all
        // three colour channels. It is skipped when no fill texture was given.
        if (hpRect.Width > 0 && m_fullTex != null)
        {
            RenderObj.DrawColoredRectangle(hpRect, m_fullTex, firstAlphaValue, blueAndGreen, blueAndGreen, blueAndGreen);
        }
    }
}
