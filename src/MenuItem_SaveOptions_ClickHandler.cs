/*
 * Saves the sound options and returns to the parent menu.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

	public class MenuItem_SaveOptions_ClickHandler : IMenuClickHandler
	{
		private Menu m_parentMenu;
		public MenuItem_SaveOptions_ClickHandler(Menu pParentMenu)
		{
			this.m_parentMenu = pParentMenu;
		}
		public void HandleClick(GameData pGameData)
		{
			// Volumes are stored as integer percentages and truncated, so 0.5 gives 50 and 0.759
			// gives 75.
			pGameData.m_soundConfigDataSet.m_soundVolume = (int)(SNDDesc.getPowerSoundVolume() * 100f);
			pGameData.m_soundConfigDataSet.m_musicVolume = (int)(SNDDesc.getPowerMusicVolume() * 100f);
			// Save runs after both volumes are written, so the saved data holds the values just
			// read.
			pGameData.m_soundConfigDataSet.Save();
			// Same 3,000,000-tick push on both timestamps as the back-to-parent handler, applied
			// before the parent becomes the current menu.
			this.m_parentMenu.m_tickAtInit = modGame.Now().Ticks + 3000000L;
			this.m_parentMenu.m_tickAtLastInput = modGame.Now().Ticks + 3000000L;
			pGameData.CurrentMenu = this.m_parentMenu;
		}
	}
