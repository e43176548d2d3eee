/*
 * Opens a new controls menu, passing along the stored parent menu. A fresh ControlsMenu is built
 * on every click.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

	public class MenuItem_Controls_ClickHandler : IMenuClickHandler
	{
		private Menu m_ParentMenu;
		public MenuItem_Controls_ClickHandler(Menu pParentMenu)
		{
			this.m_ParentMenu = pParentMenu;
		}
		public void HandleClick(GameData pGameData)
		{
			pGameData.CurrentMenu = new ControlsMenu(pGameData, this.m_ParentMenu);
		}
	}
