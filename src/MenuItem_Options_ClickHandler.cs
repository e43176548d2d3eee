/*
 * Opens a new options menu and passes the stored parent menu along so the options menu knows where
 * it was opened from.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

	public class MenuItem_Options_ClickHandler : IMenuClickHandler
	{
		private Menu m_ParentMenu;
		public MenuItem_Options_ClickHandler(Menu pParentMenu)
		{
			this.m_ParentMenu = pParentMenu;
		}
		public void HandleClick(GameData pGameData)
		{
			pGameData.CurrentMenu = new OptionsMenu(pGameData, this.m_ParentMenu);
		}
	}
