/*
 * Shows a controls help screen as a menu: a tinted backdrop and a controller image fade in, then
 * three labels appear, above a single button. The constructor picks the button's action from
 * whether a parent menu was given. It also works out every drawing position once, from the
 * back-buffer size and font measurements, and keeps them in fields. HandleInput advances a show
 * counter up to 30 before passing input to the base menu. Draw reads that counter to set the fade
 * and to hold back the labels, so the fade advances only as input handling runs.
 */
using ZombieGame;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class ControlsMenu : Menu {

    private const string TEXT_MOVE = "Direct to move.";
    private const string TEXT_SHOOT = "Direct to shoot. \r\n Center to sprint.";
    private const string TEXT_CONTROLS = "Controls";

    private long m_tickToFirstEnter;

    private Menu m_parentMenu;

    private TileSet backTileSet;
    private Vector2 backRotCenter;
    private Vector2 backPos;

    private TileSet manetteTileSet;
    private Vector2 manetteRotCenter;
    private Vector2 manettePos;

    private Vector2 moveTextPos;
    private Vector2 shootTextPos;
    private Vector2 controlsTextPos;

    /// <summary>
    /// Counts HandleInput calls since the menu was created, capped at 30; Draw derives the fade-in
    /// from it.
    /// </summary>
    private int m_timeSinceShow;

    public ControlsMenu(GameData pGameData, Menu pParentMenu) : base(pGameData) {
        IMenuClickHandler clickHandler;
        string buttonName;
        // With no parent the button starts or resumes the game; with a parent it returns to that
        // menu.
        if (pParentMenu == null) {
            clickHandler = new MenuItem_ResumeGame_ClickHandler();
            buttonName = "Start";
        } else {
            clickHandler = new MenuItem_BackToParentMenu_ClickHandler(pParentMenu);
            buttonName = "Back";
        }

        // Button is centered horizontally, 180 px above the bottom of the preferred back buffer,
        // and is made the selected item at full size.
        m_MenuItems.Add(new MenuItem(pGameData, new Vector2(RenderObject.GameXNA.getPreferredBackBufferWidth() / 2f, RenderObject.GameXNA.getPreferredBackBufferHeight() - 180), buttonName, clickHandler));
        m_MenuItems[0].setAimedSize(1f);
        m_SelectedItem = m_MenuItems[0];

        m_tickAtLastInput = modGame.Now().Ticks;
        m_tickToFirstEnter = modGame.Now().Ticks + 3000000;

        m_parentMenu = pParentMenu;

        backTileSet = pGameData.TileSets["LevelFrameBack308_251"];
        backRotCenter = new Vector2(154, 125);
        backPos = new Vector2(RenderObject.GameXNA.getPreferredBackBufferWidth() / 2f, 250);

        manetteTileSet = pGameData.TileSets["manette420_290"];
        manetteRotCenter = new Vector2(210, 145);
        manettePos = new Vector2(backPos.X, backPos.Y + 40);

        Vector2 moveTextDimensions = RenderObject.GameXNA.m_font.MeasureString(TEXT_MOVE);
        // Right-aligns the move label so its right edge sits 210 px left of the controller center,
        // matching the controller's 210 rotation-center X, and centers it vertically 95 px above
        // that center.
        moveTextPos = new Vector2(manettePos.X - 210 - moveTextDimensions.X, manettePos.Y - 95 - moveTextDimensions.Y/2);

        Vector2 shootTextDimensions = RenderObject.GameXNA.m_font.MeasureString(TEXT_SHOOT);
        shootTextPos = new Vector2(manettePos.X + 203, manettePos.Y - 5 - shootTextDimensions.Y /2);

        Vector2 controlsTextDimenstions = RenderObject.GameXNA.m_font.MeasureString(TEXT_CONTROLS);
        // Centers the title on a point 5 px left of the controller center, at a fixed Y of 100.
        controlsTextPos = new Vector2(manettePos.X - 5 - controlsTextDimenstions.X/2, 100);
    }

    /// <summary>
    /// Opened from another menu, this screen freezes the game only if that menu does; opened alone,
    /// it freezes it.
    /// </summary>
    public override bool FreezesGame() {
        if (m_parentMenu == null) {
            return true;
        }
        return m_parentMenu.FreezesGame();
    }

    public override void HandleInput() {

        if (m_timeSinceShow < 30) {
            m_timeSinceShow++;
        }

        base.HandleInput();
    }

    public override void Draw() {
        base.Draw();

        // Alpha grows linearly with the counter: at 15 it is (byte)(220*15/30) = 110, and it
        // reaches 220 at 30. The backdrop uses scale factors 3 and 1.5 around its rotation center.
        RenderObject.RenderObj.DrawSpriteFixed(backPos.X, backPos.Y, backTileSet.GetTile(0, 0).getPixelRectangle, 3f, 1.5f,
            128, 128, 128, (byte)(220 * m_timeSinceShow / 30f), 0f, backRotCenter);

        RenderObject.RenderObj.DrawSpriteFixed(manettePos.X, manettePos.Y, manetteTileSet.GetTile(0, 0).getPixelRectangle, 1f, 1f,
            128, 128, 128, (byte)(220 * m_timeSinceShow / 30f), 0f, manetteRotCenter);

        // Labels appear only once the counter reaches 20, when the images are two-thirds faded in.
        if (m_timeSinceShow >= 20) {
            RenderObject.RenderObj.DrawTextEntoure(moveTextPos, TEXT_MOVE, Color.White, Color.Black);
            RenderObject.RenderObj.DrawTextEntoure(shootTextPos, TEXT_SHOOT, Color.White, Color.Black);
            RenderObject.RenderObj.DrawTextEntoure(controlsTextPos, TEXT_CONTROLS, Color.White, Color.Black);
        }
    }
}
