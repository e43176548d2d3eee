/*
 * Clears the current menu and sets the exit flag. It asks for a replay game and not a real game,
 * and it leaves requestedReplayFileName unchanged.
 */
using ZombieGame;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

	public class MenuItem_GoToMainMenu_ClickHandler : IMenuClickHandler
	{
		public void HandleClick(GameData pGameData)
		{
			pGameData.CurrentMenu = null;
			pGameData.ExitGame = true;
			pGameData.newRealGameRequested = false;
			pGameData.newReplayGameRequested = true;
		}
	}
