/*
 * Options screen with sound volume, music volume, controls and back items stacked under a logo. On
 * KEY_ESC, input returns to the parent menu and saves the control scheme; otherwise the base menu
 * handles it. Each Draw first resizes the items by their distance from the selection, then draws
 * the logo and the items.
 */
using Microsoft.Xna.Framework;

public class OptionsMenu : Menu
{
    const int REQ_HEIGHT = 350;
    const int KEY_ESC = 66;

    private Menu m_parentMenu;
    private TileSet m_tileSetLogo;
    private Vector2 m_logoDrawPos;
    private Vector2 m_logoRotCenter = new Vector2(428, 111);


    public OptionsMenu(GameData pGameData,Menu pParentMenu) : base(pGameData)
    {
        m_parentMenu = pParentMenu;
        m_tileSetLogo = m_gameData.TileSets["mainMenuImage856_223"];
        m_logoDrawPos = new Vector2(RenderObject.GameXNA.getPreferredBackBufferWidth() / 2, 140); 

        int startX = RenderObject.GameXNA.getPreferredBackBufferWidth() / 2;
        // Items start 120 pixels into a REQ_HEIGHT block centred vertically. With a 720-pixel back
        // buffer, startY is 185 and the four items sit at 305, 375, 445 and 515, 70 apart.
        int startY = (RenderObject.GameXNA.getPreferredBackBufferHeight() - REQ_HEIGHT) / 2;

        // The two volume items differ only in label, position and the final flag, which is true
        // for sound and false for music.
        m_MenuItems.Add(new MenuItemSound(pGameData,new Vector2(startX, startY + 120), "Sound volume", new MenuItem_DoNothing_ClickHandler(),true));
        m_MenuItems.Add(new MenuItemSound(pGameData, new Vector2(startX, startY + 190), "Music volume", new MenuItem_DoNothing_ClickHandler(), false));
        m_MenuItems.Add(new MenuItem(pGameData, new Vector2(startX, startY + 260), "Controls", new MenuItem_Controls_ClickHandler(this)));
        m_MenuItems.Add(new MenuItem(pGameData, new Vector2(startX, startY + 330), "Back", new MenuItem_SaveOptions_ClickHandler(m_parentMenu)));
        
        m_SelectedItem = m_MenuItems[0];
    }

    public override void HandleInput()
    {
        m_gameData.getRealKBReader.Poll();
        if (m_gameData.getRealKBReader.Keypress(KEY_ESC))
        {
            m_gameData.CurrentMenu = m_parentMenu;
            m_gameData.getControlScheme.SaveControls();
        }
        else
        {
            base.HandleInput();
        }
    }

    /// <summary>
    /// Freezing follows the parent menu, so opening options does not change whether the game runs
    /// underneath.
    /// </summary>
    public override bool FreezesGame()
    {
        return m_parentMenu.FreezesGame();
    }

    public override void Draw()
    {
        // Aimed sizes fall with distance from the selected item: 1 for it, 0.5 one step away, 0.25
        // two steps away and 0 three steps away. With Back selected, Sound volume shrinks to 0.
        if (m_SelectedItem == m_MenuItems[0])
        {
            m_MenuItems[0].setAimedSize(1);
            m_MenuItems[1].setAimedSize(0.5f);
            m_MenuItems[2].setAimedSize(0.25f);
            m_MenuItems[3].setAimedSize(0);
        }
        else if (m_SelectedItem == m_MenuItems[1])
        {
            m_MenuItems[0].setAimedSize(0.5f);
            m_MenuItems[1].setAimedSize(1);
            m_MenuItems[2].setAimedSize(0.5f);
            m_MenuItems[3].setAimedSize(0.25f);
        }
        else if (m_SelectedItem == m_MenuItems[2])
        {
            m_MenuItems[0].setAimedSize(0.25f);
            m_MenuItems[1].setAimedSize(0.5f);
            m_MenuItems[2].setAimedSize(1);
            m_MenuItems[3].setAimedSize(0.5f);
        }
        else if (m_SelectedItem == m_MenuItems[3])
        {
            m_MenuItems[0].setAimedSize(0f);
            m_MenuItems[1].setAimedSize(0.25f);
            m_MenuItems[2].setAimedSize(0.5f);
            m_MenuItems[3].setAimedSize(1);
        }
        
        RenderObject.RenderObj.DrawSpriteFixed(m_logoDrawPos.X, m_logoDrawPos.Y, m_tileSetLogo.GetTile(0,0).getPixelRectangle, 1, 1, 128, 128, 128, 225, 0, m_logoRotCenter); 

        base.Draw();
    }
}
