/*
 * Replaces the current menu with a newly built replay-loading menu.
 */
using ZombieGame;
	public class MenuItem_LoadReplayMenu_ClickHandler : IMenuClickHandler
	{
		public void HandleClick(GameData pGameData)
		{
			pGameData.CurrentMenu = new LoadReplayMenu(pGameData);
		}
	}
