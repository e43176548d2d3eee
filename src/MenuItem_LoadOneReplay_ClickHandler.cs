/*
 * Loads a given replay file: it sets the main menu, raises the exit flag, and stores a replay
 * request with the file name given at construction.
 */
using ZombieGame;
	public class MenuItem_LoadOneReplay_ClickHandler : IMenuClickHandler
	{
		private string m_fileName;
		public MenuItem_LoadOneReplay_ClickHandler(string pFileName)
		{
			this.m_fileName = pFileName;
		}
		public void HandleClick(GameData pGameData)
		{
			pGameData.CurrentMenu = new MainMenu(pGameData, true);
			pGameData.ExitGame = true;
			pGameData.newReplayGameRequested = true;
			pGameData.requestedReplayFileName = this.m_fileName;
		}
	}
