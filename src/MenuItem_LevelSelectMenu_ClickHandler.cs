/*
 * Opens level selection. If a storage-device problem is detected, it opens the device-disconnected
 * menu instead.
 */
using ZombieGame;
using GameInstanceNameSpace;
using Microsoft.Xna.Framework;

	public class MenuItem_LevelSelectMenu_ClickHandler : IMenuClickHandler
	{
		public void HandleClick(GameData pGameData)
		{
			// The type check keeps a click made from inside the device-disconnected menu from
			// replacing it with another copy of itself.
			if (GameXNA.problemWithStorageDeviceDetected() && !(pGameData.CurrentMenu is PausedForDeviceDisconnectedGameMenu))
			{
				pGameData.CurrentMenu = new PausedForDeviceDisconnectedGameMenu(pGameData, true, null);
				return;
			}
			// Level select opens at environment 0, earth 0, with no difficulty preselected.
			pGameData.CurrentMenu = new LevelSelectMenu(pGameData, false, 0, 0, modConst.Difficulty.None);
		}
	}
