/*
 * Replaces the current menu with a newly built credits menu.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

	public class MenuItem_Credits_ClickHandler : IMenuClickHandler
	{
		public void HandleClick(GameData pGameData)
		{
			pGameData.CurrentMenu = new CreditsMenu(pGameData);
		}
	}
