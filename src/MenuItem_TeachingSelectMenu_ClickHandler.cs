/*
 * Opens a new teaching-select menu at position 0, 0, with false as its first flag.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

	public class MenuItem_TeachingSelectMenu_ClickHandler : IMenuClickHandler
	{
		public void HandleClick(GameData pGameData)
		{
			pGameData.CurrentMenu = new TeachingSelectMenu(pGameData, false, 0, 0);
		}
	}
