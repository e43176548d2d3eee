/*
 * Leaves without saving a replay by clearing the current menu.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

	public class MenuItem_DontSaveReplay_ClickHandler : IMenuClickHandler
	{
		public void HandleClick(GameData pGameData)
		{
			pGameData.CurrentMenu = null;
		}
	}
