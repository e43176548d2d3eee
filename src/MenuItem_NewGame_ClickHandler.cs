/*
 * Starts a real game of the stored level: it raises the exit and new-game flags, clears the menu,
 * and builds the requested level.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

	public class MenuItem_NewGame_ClickHandler : IMenuClickHandler
	{
		private string m_levelName;
		public MenuItem_NewGame_ClickHandler(string pLevelName)
		{
			this.m_levelName = pLevelName;
		}
		public void HandleClick(GameData pGameData)
		{
			pGameData.ExitGame = true;
			pGameData.newRealGameRequested = true;
			pGameData.CurrentMenu = null;
			// New games started here always use Easy difficulty, whatever level name is stored.
			pGameData.requestedLevel = LevelFactory.createLevel(this.m_levelName, modConst.Difficulty.Easy, pGameData);
		}
	}
