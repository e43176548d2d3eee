/*
 * Pause menu that freezes the game and pauses each sound when it is built. It offers three items:
 * resume, options and exit to the main menu. The items are stacked under a centred logo. Each
 * frame, Draw gives every item a target size based on how far it is from the selected one, and
 * then lets the base menu draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

/// <summary>
/// Pause Menu.
/// </summary>
public class PausedGameMenu : Menu
{
    #region readonly & const

    private const int REQ_HEIGHT = 310;

    #endregion

    #region Var

    private TileSet m_tileSetLogo;
    private Vector2 m_logoDrawPos;
    /// <summary>
    /// Half of the 856x223 logo, so the logo is centred on m_logoDrawPos.
    /// </summary>
    private Vector2 m_logoRotCenter = new Vector2(856 / 2, 223 / 2);

    #endregion


    #region Constructeur
    public PausedGameMenu(GameData pGameData)
        : base(pGameData)
    {
        
        m_tileSetLogo = m_gameData.TileSets["mainMenuImage856_223"];
        this.m_logoDrawPos = new Vector2(RenderObject.GameXNA.getPreferredBackBufferWidth() / 2, 140);

        foreach (SND snd in m_gameData.Snds)
        {
            snd.Pause();         // pause at menu enter
        }

        int PosX = RenderObject.GameXNA.getPreferredBackBufferWidth() / 2 ;
        // Centres a REQ_HEIGHT block vertically. For a 720-pixel-high back buffer, PosY is
        // (720-310)/2 = 205, which puts the items at 395, 465 and 535.
        int PosY = (RenderObject.GameXNA.getPreferredBackBufferHeight() - REQ_HEIGHT) / 2;

       
        m_MenuItems.Add(new MenuItem(pGameData, new Vector2(PosX, PosY + 190), "Resume Game", new MenuItem_ResumeGame_ClickHandler()));
        m_MenuItems.Add(new MenuItem(pGameData, new Vector2(PosX, PosY + 260), "Options", new MenuItem_Options_ClickHandler(this)));
        m_MenuItems.Add(new MenuItem(pGameData, new Vector2(PosX, PosY + 330), "Exit Current Game", new MenuItem_GoToMainMenu_ClickHandler()));



        // Resume starts out selected.
        m_SelectedItem = m_MenuItems[0];
    }
    #endregion


    public override Boolean FreezesGame()
    {
        return true;
    }


    #region Draw & Input

    public override void Draw()
    {
        // The selected item aims for size 1, its neighbour 0.5 and the item two away 0.25.
        // MenuItem.initPositions eases toward these values, so a change of selection animates over
        // several frames.
        if (m_SelectedItem == this.m_MenuItems[0])
        {
            this.m_MenuItems[0].setAimedSize(1);
            this.m_MenuItems[1].setAimedSize(0.5f);
            this.m_MenuItems[2].setAimedSize(0.25f);
        }
        else if (m_SelectedItem == this.m_MenuItems[1])
        {
            this.m_MenuItems[0].setAimedSize(0.5f);
            this.m_MenuItems[1].setAimedSize(1);
            this.m_MenuItems[2].setAimedSize(0.5f);
        }
        else if (m_SelectedItem == this.m_MenuItems[2])
        {
            this.m_MenuItems[0].setAimedSize(0.25f);
            this.m_MenuItems[1].setAimedSize(0.5f);
            this.m_MenuItems[2].setAimedSize(1);
        }

        
        // The logo is drawn at scale 1 with no rotation, a mid-grey tint and alpha 225.
        RenderObject.RenderObj.DrawSpriteFixed(m_logoDrawPos.X, m_logoDrawPos.Y, this.m_tileSetLogo.GetTile(0, 0).getPixelRectangle, 1f, 1f, 128, 128, 128, 225, 0, m_logoRotCenter);






        base.Draw();
    }

    #endregion
}
