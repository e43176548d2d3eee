/*
 * Freezes the game and takes the player through the loss of a storage device as a small state
 * machine, advanced by one HandleInput call per frame. It pauses every sound on construction,
 * opens a Yes/No guide message box once the guide is free, and on Yes opens the storage device
 * selector. A connected device replaces the storage container, reloads saved data and moves to the
 * level select menu or the main menu. No, a dismissed box, no device, a disconnected device or a
 * failed open all mark saving as discarded, resume sounds and restore the given menu.
 */
using System;
using System.Collections.Generic;

namespace GameInstanceNameSpace
{
    public class PausedForDeviceDisconnectedGameMenu : Menu
    {
        /// <summary>
        /// Evaluates to 512 - 202 = 310; it is subtracted from the preferred back buffer height and
        /// the result halved.
        /// </summary>
        private const int REQ_HEIGHT = 512 - 2 * 101;
        private IAsyncResult m_msgBoxRes;
        /// <summary>
        /// Stays null until the selector is opened, so the null test in HandleInput separates
        /// waiting for the message box answer from waiting for the selector.
        /// </summary>
        private IAsyncResult m_devSelRes;

        public PausedForDeviceDisconnectedGameMenu(GameData pGameData, bool pLoadLevelSelectMenuAfter, Menu pMenuToSetOnDiscard) : base(pGameData)
        {
            m_loadLevelSelectMenuAfter = pLoadLevelSelectMenuAfter;
            m_menuToSetOnDiscard = pMenuToSetOnDiscard;
            foreach (SND snd in m_gameData.Snds)
            {
                snd.Pause();
            }
        }

        public override bool FreezesGame()
        {
            return true;
        }

        private bool m_loadLevelSelectMenuAfter;
        private Menu m_menuToSetOnDiscard;
        /// <summary>
        /// Starts true, so the first HandleInput call tries to show the message box.
        /// </summary>
        private bool m_isWaitingForMsgBoxToAppear = true;
        private bool m_isWaitingForMsgBoxToDisapear;

        public override void HandleInput()
        {
            bool action = false;

            // The guide is called only while it is hidden. Because the flag is cleared only after
            // the Begin call returns, a swallowed exception leaves the flag set and the same step
            // is retried on the next call.
            if (m_isWaitingForMsgBoxToAppear)
            {
                if (!Microsoft.Xna.Framework.GamerServices.Guide.IsVisible)
                {
                    try
                    {
                        int x = RenderObject.GameXNA.getPreferredBackBufferWidth() / 2;
                        int y = (RenderObject.GameXNA.getPreferredBackBufferHeight() - REQ_HEIGHT) / 2;
                        List<string> buttons = new List<string>();
                        buttons.Add("Yes");
                        buttons.Add("No");
                        // The button list puts Yes at index 0, which is also the default button
                        // passed here, and the Yes test below relies on that.
                        m_msgBoxRes = Microsoft.Xna.Framework.GamerServices.Guide.BeginShowMessageBox(Controller.GP1.m_activePlayerIndex,
                            "Storage device disconnected", "The storage device was disconnected. Choosing a new device will return you to the main menu. Not selecting a device will let you continue playing, but your progress will not be saved. Do you want to select a new storage device ?", buttons,
                            0, Microsoft.Xna.Framework.GamerServices.MessageBoxIcon.Alert, null, null);
                        m_isWaitingForMsgBoxToAppear = false;
                    }
                    catch { }
                }
            }
            else if (m_isWaitingForMsgBoxToDisapear)
            {
                if (!Microsoft.Xna.Framework.GamerServices.Guide.IsVisible)
                {
                    try
                    {
                        m_devSelRes = Microsoft.Xna.Framework.GamerServices.Guide.BeginShowStorageDeviceSelector(null, null);
                        m_isWaitingForMsgBoxToDisapear = false;
                    }
                    catch { }
                }
            }
            else if (m_devSelRes == null)
            {
                if (!m_isWaitingForMsgBoxToDisapear)
                {
                    // Waits until the asynchronous box has completed and the guide is hidden
                    // before collecting the answer.
                    if (m_msgBoxRes.IsCompleted && !Microsoft.Xna.Framework.GamerServices.Guide.IsVisible)
                    {
                        int? secondTexte = Microsoft.Xna.Framework.GamerServices.Guide.EndShowMessageBox(m_msgBoxRes);
                        // EndShowMessageBox gives the chosen button index, or null when the box is
                        // dismissed. Only index 0 counts as Yes; null or 1 take the discard path.
                        if (secondTexte != null && secondTexte.Value == 0)//yes
                        {
                            // Setting the flag sends the next call into the branch that opens the
                            // device selector once the guide has closed.
                            m_isWaitingForMsgBoxToDisapear = true;
                        }
                        else
                        {
                            action = true;
                        }
                    }
                }
            }
            else if (!m_isWaitingForMsgBoxToDisapear && m_devSelRes.IsCompleted)
            {
                Microsoft.Xna.Framework.Storage.StorageDevice d = Microsoft.Xna.Framework.GamerServices.Guide.EndShowStorageDeviceSelector(m_devSelRes);
                if (d != null && d.IsConnected)//cliqué sur oui, mais la personne a peut-être aussi débranché avant sa selection...
                {
                    // The previous container is disposed before a new one is opened on the chosen
                    // device.
                    if (GameXNA.m_storageContainer != null)
                    {
                        GameXNA.m_storageContainer.Dispose();
                    }
                    // Any exception while opening the container or loading saved data falls
                    // through to the discard path below.
                    try
                    {
                        GameXNA.m_storageContainer = d.OpenContainer("Zalrovel Age");
                        GameXNA.m_storageDevice = d;
                        m_gameData.LoadStuffFromHardDrive();
                        if (m_loadLevelSelectMenuAfter)
                        {
                            m_gameData.m_SavingDeviceDiscarded = false; //re set to false for level select menu to load progress
                            m_gameData.CurrentMenu = new LevelSelectMenu(m_gameData, false, 0, 0, modConst.Difficulty.None);
                        }
                        else
                        {
                            m_gameData.m_SavingDeviceDiscarded = false; //re set to false for main menu (not sure it is usefull)
                            // In the main-menu path the game is exited, a replay is requested with
                            // an empty file name, and m_nextMenu is cleared before the menu is
                            // switched.
                            m_gameData.ExitGame = true; //leave game even if there is a new device
                            m_gameData.newRealGameRequested = false;
                            m_gameData.newReplayGameRequested = true;
                            m_gameData.requestedReplayFileName = "";
                            m_gameData.m_nextMenu = null;
                            m_gameData.CurrentMenu = new MainMenu(m_gameData, false);
                        }
                    }
                    catch (Exception)
                    {
                        action = true;
                    }
                }
                else
                {
                    action = true;
                }
            }
            // Discard path: resumes the sounds paused by the constructor and restores the menu
            // given at construction, unless the level select flag replaces it with a fresh
            // LevelSelectMenu.
            if (action)
            {
                m_gameData.m_SavingDeviceDiscarded = true;

                foreach (SND snd in m_gameData.Snds)
                {
                    snd.UnPause();
                }
                m_gameData.CurrentMenu = m_menuToSetOnDiscard;
                if (m_loadLevelSelectMenuAfter)//pas de statistiques : la creation du menu les fera d'office
                {
                    m_gameData.CurrentMenu = new LevelSelectMenu(m_gameData, false, 0, 0, modConst.Difficulty.None);
                }
                m_gameData.CurrentMenu.HandleInput();//ca va buger d'une manière ou d'une autre n'importe quoi si on ne fait pas ca
            }
        }

        public override void Draw()
        {
        }

    }
}
