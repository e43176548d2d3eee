/*
 * Quits the game. In XNA trial mode it opens an upsell menu set to quit afterwards, and does not
 * exit directly.
 */
using ZombieGame;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

	public class MenuItem_Quit_ClickHandler : IMenuClickHandler
	{
		public void HandleClick(GameData pGameData)
		{
			if (Guide.IsTrialMode)
			{
				pGameData.CurrentMenu = new UpSellMenu(pGameData, true);
				return;
			}
			// Both new-game request flags are cleared, so the exit leads to neither a real game
			// nor a replay.
			pGameData.ExitGame = true;
			pGameData.newRealGameRequested = false;
			pGameData.newReplayGameRequested = false;
		}
	}
