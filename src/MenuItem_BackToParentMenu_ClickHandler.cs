/*
 * Returns to a stored parent menu. Before switching, it pushes the parent's init and last-input
 * timestamps 3,000,000 ticks ahead of now.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

	public class MenuItem_BackToParentMenu_ClickHandler : IMenuClickHandler
	{
		private Menu m_parentMenu;
		public MenuItem_BackToParentMenu_ClickHandler(Menu pParentMenu)
		{
			this.m_parentMenu = pParentMenu;
		}
		public void HandleClick(GameData pGameData)
		{
			// Both timestamps use the same offset from modGame.Now(), so any timing the parent
			// menu measures from them starts later than the moment of the click.
			this.m_parentMenu.m_tickAtInit = modGame.Now().Ticks + 3000000L;
			this.m_parentMenu.m_tickAtLastInput = modGame.Now().Ticks + 3000000L;
			pGameData.CurrentMenu = this.m_parentMenu;
		}
	}
