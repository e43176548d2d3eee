/*
 * Resumes play: it unpauses every sound in the game's sound list, then clears the menu.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

	public class MenuItem_ResumeGame_ClickHandler : IMenuClickHandler
	{
		public void HandleClick(GameData pGameData)
		{
			foreach (SND current in pGameData.Snds)
			{
				current.UnPause();
			}
			pGameData.CurrentMenu = null;
		}
	}
