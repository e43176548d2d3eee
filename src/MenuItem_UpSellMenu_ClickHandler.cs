/*
 * Opens an upsell menu. The stored flag decides whether the game quits after it, which lets one
 * handler class serve both upsell-then-quit and plain upsell items.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

	public class MenuItem_UpSellMenu_ClickHandler : IMenuClickHandler
	{
		private bool m_quitGameAfter;
		public MenuItem_UpSellMenu_ClickHandler(bool pQuitGameAfter)
		{
			this.m_quitGameAfter = pQuitGameAfter;
		}
		public void HandleClick(GameData pGameData)
		{
			pGameData.CurrentMenu = new UpSellMenu(pGameData, this.m_quitGameAfter);
		}
	}
