/*
 * Title menu with a logo and a vertical list of items whose layout depends on Guide.IsTrialMode.
 * The trial shows Play trial, Full version, Options, Teachings and Quit, and the full game drops
 * Full version. After TIME_TO_WAIT_FOR_REPLAY_MODE without a key press, HandleInput stops driving
 * the menu and only watches the gamepads for any button, while Draw shows a banner naming the
 * current level and difficulty. Draw also rebuilds the item list if trial mode ends while the menu
 * exists, and sets each item's target size from its distance to the selection.
 */
using System;

using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;

public class MainMenu : Menu
{
    /// <summary>
    /// 100,000,000 TimeSpan ticks of 100 ns each, that is 10 seconds, compared against
    /// modGame.Now().Ticks.
    /// </summary>
    public const long TIME_TO_WAIT_FOR_REPLAY_MODE = 100000000;

    /// <summary>
    /// Nominal height of the item block, used to centre it vertically: beginY = (screen height −
    /// 350) / 2.
    /// </summary>
    const int REQ_HEIGHT = 350;

    Vector2 m_logoDrawPos;
    /// <summary>
    /// Half of the 856×223 logo image, used as the logo's rotation pivot.
    /// </summary>
    Vector2 m_logoRotCenter = new Vector2(856 / 2, 223 / 2);
    TileSet m_tileSetLogo;
    public MainMenu(GameData pGameData, bool pReplayMode)
        : base(pGameData)
    {
        m_tileSetLogo = m_gameData.TileSets["mainMenuImage856_223"];
        m_logoDrawPos = new Vector2(RenderObject.GameXNA.getPreferredBackBufferWidth() / 2, 140);

        // Replay mode moves lastKeyPressTick one full wait earlier, so the idle check is reached
        // sooner; otherwise the full 10 seconds are counted from now.
        if (pReplayMode)
        {
            lastKeyPressTick -= TIME_TO_WAIT_FOR_REPLAY_MODE;
        }
        else
        {
            lastKeyPressTick = modGame.Now().Ticks;
        }

        int centerXScreen = RenderObject.GameXNA.getPreferredBackBufferWidth() / 2;

        // With a 720-pixel-high screen beginY is 185, so the trial items sit at Y 275, 345, 415,
        // 485 and 555.
        int beginY = (RenderObject.GameXNA.getPreferredBackBufferHeight() - REQ_HEIGHT) / 2;

        if (Guide.IsTrialMode)
        {
            m_MenuItems.Add(new MenuItem(pGameData,
                                     new Vector2(centerXScreen, beginY + 90),
                                     "Play trial",
                                     new MenuItem_LevelSelectMenu_ClickHandler()));
            m_MenuItems.Add(new MenuItem(pGameData,
                                     new Vector2(centerXScreen, beginY + 160),
                                     "Full version",
                                     new MenuItem_UpSellMenu_ClickHandler(false)));
        }
        else
        {
            // The full game puts Play at the second slot's Y and leaves the first slot empty;
            // Draw's trial-to-full conversion produces the same layout.
            m_MenuItems.Add(new MenuItem(pGameData,
                                     new Vector2(centerXScreen, beginY + 160),
                                     "Play",
                                     new MenuItem_LevelSelectMenu_ClickHandler()));            
        }
        m_MenuItems.Add(new MenuItem(pGameData,
                                     new Vector2(centerXScreen, beginY + 230),
                                     "Options",
                                     new MenuItem_Options_ClickHandler(this)));
        m_MenuItems.Add(new MenuItem(pGameData,
                                     new Vector2(centerXScreen, beginY + 300),
                                     "Teachings",
                                     new MenuItem_TeachingSelectMenu_ClickHandler()));
        m_MenuItems.Add(new MenuItem(pGameData,
                                     new Vector2(centerXScreen, beginY +370),
                                     "Quit",
                                     new MenuItem_Quit_ClickHandler()));
       
        // The first item is selected initially.
        m_SelectedItem = m_MenuItems[0];
    }
    public override void HandleInput()
    {
        TimeSpan currentTimeSpan = modGame.Now();

        // Idle branch: any gamepad button resets the timers, and the menu handles no input on that
        // call; mouse-down state is cleared on every idle call.
        if (currentTimeSpan.Ticks - lastKeyPressTick > TIME_TO_WAIT_FOR_REPLAY_MODE)
        {
            m_gameData.getAllGamePadsReader.Poll();
            m_MenuItemOfMouseDown = null;
            clickMouseDownedItem = false;
            if (m_gameData.getAllGamePadsReader.hasAKeyPressed())
            {
                lastKeyPressTick = modGame.Now().Ticks;
                m_tickAtLastInput = modGame.Now().Ticks;
                m_tickAtInit = modGame.Now().Ticks;
            }
        }
        else
        {
            base.HandleInput();
        }
    }
    public override void Draw()
    {
        bool isTrial = Guide.IsTrialMode;
        // Five items outside trial mode means the list was built in trial mode. Full version is
        // removed, Play moves down 70 pixels to the full-game position and is renamed, and a
        // selection on the removed item falls back to Play.
        if (!isTrial && m_MenuItems.Count == 5)
        {
            if (m_SelectedItem == m_MenuItems[1])
            {
                m_SelectedItem = m_MenuItems[0];
            }
            m_MenuItems.RemoveAt(1);
            m_MenuItems[0].setPositionCentre(new Vector2(m_MenuItems[0].m_positionCentre.X, m_MenuItems[0].m_positionCentre.Y + 70));
            m_MenuItems[0].setText("Play");
        }
        // Target sizes fall off with distance from the selected item: 1 for the item itself, 0.5
        // one away, 0.25 two away and 0 beyond. With five items and item 1 selected, item 4 is
        // three away and gets 0.
        if (isTrial)
        {
            if (m_SelectedItem == m_MenuItems[0])
            {
                m_MenuItems[0].setAimedSize(1);
                m_MenuItems[1].setAimedSize(0.5f);
                m_MenuItems[2].setAimedSize(0.25f);
                m_MenuItems[3].setAimedSize(0);
                m_MenuItems[4].setAimedSize(0);
            }
            else if (m_SelectedItem == m_MenuItems[1])
            {
                m_MenuItems[0].setAimedSize(0.5f);
                m_MenuItems[1].setAimedSize(1);
                m_MenuItems[2].setAimedSize(0.5f);
                m_MenuItems[3].setAimedSize(0.25f);
                m_MenuItems[4].setAimedSize(0f);
            }
            else if (m_SelectedItem == m_MenuItems[2])
            {
                m_MenuItems[0].setAimedSize(0.25f);
                m_MenuItems[1].setAimedSize(0.5f);
                m_MenuItems[2].setAimedSize(1);
                m_MenuItems[3].setAimedSize(0.5f);
                m_MenuItems[4].setAimedSize(0.25f);
            }
            else if (m_SelectedItem == m_MenuItems[3])
            {
                m_MenuItems[0].setAimedSize(0f);
                m_MenuItems[1].setAimedSize(0.25f);
                m_MenuItems[2].setAimedSize(0.5f);
                m_MenuItems[3].setAimedSize(1);
                m_MenuItems[4].setAimedSize(0.5f);
            }
            else if (m_SelectedItem == m_MenuItems[4])
            {
                m_MenuItems[0].setAimedSize(0f);
                m_MenuItems[1].setAimedSize(0f);
                m_MenuItems[2].setAimedSize(0.25f);
                m_MenuItems[3].setAimedSize(0.5f);
                m_MenuItems[4].setAimedSize(1);
            }
        }
        else
        {
            // Same rule for the four-item list; if no item matches the selection, sizes stay as
            // they were last set.
            if (m_SelectedItem == m_MenuItems[0])
            {
                m_MenuItems[0].setAimedSize(1f);
                m_MenuItems[1].setAimedSize(0.5f);
                m_MenuItems[2].setAimedSize(0.25f);
                m_MenuItems[3].setAimedSize(0f);
            }
            else if (m_SelectedItem == m_MenuItems[1])
            {
                m_MenuItems[0].setAimedSize(0.5f);
                m_MenuItems[1].setAimedSize(1f);
                m_MenuItems[2].setAimedSize(0.5f);
                m_MenuItems[3].setAimedSize(0.25f);
            }
            else if (m_SelectedItem == m_MenuItems[2])
            {
                m_MenuItems[0].setAimedSize(0.25f);
                m_MenuItems[1].setAimedSize(0.5f);
                m_MenuItems[2].setAimedSize(1f);
                m_MenuItems[3].setAimedSize(0.5f);
            }
            else if (m_SelectedItem == m_MenuItems[3])
            {
                m_MenuItems[0].setAimedSize(0f);
                m_MenuItems[1].setAimedSize(0.25f);
                m_MenuItems[2].setAimedSize(0.5f);
                m_MenuItems[3].setAimedSize(1f);
            }
        }

        TimeSpan currentTimeSpan = modGame.Now();

        if (currentTimeSpan.Ticks - lastKeyPressTick > TIME_TO_WAIT_FOR_REPLAY_MODE)
        {
            // The banner also requires the game to have run longer than the wait since its first
            // tick, so it does not appear right after start-up.
            if (modGame.Now().Ticks - GameXNA.m_timeOfFirstGameTick > TIME_TO_WAIT_FOR_REPLAY_MODE)
            {
                RenderObject.RenderObj.DrawTextEntoure(new Vector2(250, RenderObject.GameXNA.getPreferredBackBufferHeight() - 130),
                                                     "Replay : " + LevelFactory.getLevelNameForUser(
                                                         m_gameData.CurrentLevel.Name) + " - "
                                                     + LevelFactory.getDifficultyNameForUser(m_gameData.CurrentLevel.Difficulty) +
                                                     " (Press any button to return to menu)",
                                                     Color.LightBlue,
                                                     Color.Black);
            }
        }
        // Logo drawn with tint 128 on every channel, alpha 225 and no rotation, before base.Draw
        // draws the items.
        RenderObject.RenderObj.DrawSpriteFixed(m_logoDrawPos.X, m_logoDrawPos.Y, 
                                               m_tileSetLogo.GetTile(0,0).getPixelRectangle,
                                               1, 1,
                                               128, 128, 128,
                                               225,                               
                                               0,
                                               m_logoRotCenter);
        base.Draw();
    }
}
