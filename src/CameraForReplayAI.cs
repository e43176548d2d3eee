/*
 * Keeps a camera centre that Think copies from the hero's position, and turns it into a
 * screen-sized rectangle held inside the map's pixel bounds. Think must run before
 * getRectangleCamera, or the rectangle uses the last stored centre, which is zero until the first
 * Think.
 */
using Microsoft.Xna.Framework;

public class CameraForReplayAI
{
    protected GameData m_gameData;

    protected float m_centreX;
    protected float m_centreY;

    public CameraForReplayAI(GameData pGameData)
    {
        m_gameData = pGameData;
    }

    public virtual void Think()
    {
        // la camera suit le HERO !
        m_centreX = m_gameData.getHero.centreX;
        m_centreY = m_gameData.getHero.centreY;
    }

    public Rectangle getRectangleCamera(int pScreenWidth, int pScreenHeight)
    {
        int mapPixelWidth = m_gameData.getCurrentMap.PixelWidth;
        int mapPixelHeight = m_gameData.getCurrentMap.PixelHeight;

        int demiWidthScreen = pScreenWidth / 2;
        int demiHeightScreen = pScreenHeight / 2;

        // The centre is in units and 48 converts it to pixels: for example, a centre of 10 units
        // on an 800-wide screen gives 480 - 400 = 80 for the left edge.
        int xCoin = (int)(m_centreX * 48f - demiWidthScreen);
        int yCoin = (int)(m_centreY * 48f - demiHeightScreen);

        if (xCoin < 0)
        {
            xCoin = 0;
        }
        if (yCoin < 0) 
        {
            yCoin = 0;
        }
        // The right and bottom clamps run after the left and top ones, so when the map is narrower
        // or shorter than the screen they win and the corner comes out negative.
        if (xCoin + pScreenWidth > mapPixelWidth) 
        {
            xCoin = mapPixelWidth - pScreenWidth;
        }
        if (yCoin + pScreenHeight > mapPixelHeight) 
        {
            yCoin = mapPixelHeight - pScreenHeight;
        }
        return new Rectangle(xCoin, yCoin, pScreenWidth, pScreenHeight);
    }
}
