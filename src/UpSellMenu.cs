using ZombieGame;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

/// <summary>
/// Purchase screen of the trial, opened by "Full version" and by "Quit". Buying needs a gamer
/// with purchase rights, else the no-rights message shows. Leaving goes back to the main menu,
/// or ends the program when the menu was opened to quit. The menu is its own items' click handler.
/// </summary>
public class UpSellMenu : Menu, IMenuClickHandler
{
    private const int KEY_B = 66;

    private bool m_quitGameAfter;
    private MenuItem m_buyItem;
    private MenuItem m_leaveItem;

    public UpSellMenu(GameData pGameData, bool pQuitGameAfter)
        : base(pGameData)
    {
        m_quitGameAfter = pQuitGameAfter;

        int centerX = RenderObject.GameXNA.getPreferredBackBufferWidth() / 2;
        int bottomY = RenderObject.GameXNA.getPreferredBackBufferHeight();

        m_buyItem = new MenuItem(pGameData, new Vector2(centerX, bottomY - 200), "Buy full version", this);
        m_leaveItem = new MenuItem(pGameData, new Vector2(centerX, bottomY - 130), pQuitGameAfter ? "Quit" : "Back", this);
        m_MenuItems.Add(m_buyItem);
        m_MenuItems.Add(m_leaveItem);

        m_SelectedItem = m_buyItem;
    }

    /// <summary>
    /// A clicks the selected item; B leaves, once the menu's first 300 ms are over.
    /// </summary>
    public override void HandleInput()
    {
        m_gameData.getAllGamePadsReader.Poll();
        if (m_gameData.getAllGamePadsReader.FreshKeypress(KEY_B) &&
            (m_tickAtInit + 300 * 10000) < modGame.Now().Ticks)
        {
            Leave();
            return;
        }
        base.HandleInput();
    }

    /// <summary>
    /// Both items come here; the selected one says which was clicked.
    /// </summary>
    public void HandleClick(GameData pGameData)
    {
        if (m_SelectedItem == m_buyItem)
        {
            Buy();
        }
        else
        {
            Leave();
        }
    }

    /// <summary>
    /// The pad that last pressed a button is the buyer. Without purchase rights (no gamer signed
    /// in, or not allowed) the no-rights message shows over this menu, which it then gives back.
    /// </summary>
    private void Buy()
    {
        PlayerIndex player = Controller.GP1.m_activePlayerIndex;
        if (!modGame.CanPlayerBuyGame(player))
        {
            m_gameData.CurrentMenu = new NoBuyRightsErrorMenu(m_gameData, this);
            return;
        }
        Guide.ShowMarketplace(player);
    }

    /// <summary>
    /// Back to the main menu, or, when opened to quit, the program's end: ExitGame with no new
    /// game or replay asked for.
    /// </summary>
    private void Leave()
    {
        if (m_quitGameAfter)
        {
            m_gameData.ExitGame = true;
            m_gameData.newRealGameRequested = false;
            m_gameData.newReplayGameRequested = false;
            return;
        }
        m_gameData.CurrentMenu = new MainMenu(m_gameData, false);
    }

    public override void Draw()
    {
        if (m_SelectedItem == m_buyItem)
        {
            m_buyItem.setAimedSize(1);
            m_leaveItem.setAimedSize(0.5f);
        }
        else
        {
            m_buyItem.setAimedSize(0.5f);
            m_leaveItem.setAimedSize(1);
        }

        RenderObject.RenderObj.drawUpSell();

        base.Draw();
    }
}
