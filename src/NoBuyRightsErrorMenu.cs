/*
 * Shows a Guide message box saying the controller cannot buy the game, then hands control back to
 * the menu it was opened over. The constructor pauses each sound in the game data. HandleInput
 * runs across several frames as a small state machine: it opens the box once the Guide is hidden,
 * ends the async call when it completes, then waits for the Guide to close before finishing. On
 * finishing it unpauses the sounds and makes the saved underlying menu current again. Draw only
 * draws that underlying menu, so it stays visible behind the box.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.GamerServices;

/// <summary>
/// Error menu shown when the controller has no purchase rights.
/// </summary>
public class NoBuyRightsErrorMenu : Menu
{
    #region readonly & const

    private const int REQ_HEIGHT = 310;

    #endregion

    #region Var

    private bool m_isWaitingForMsgBoxToShow = true;
    private IAsyncResult m_msgBoxRes; // For the guide message box
    private IAsyncResult m_devSelRes;
    private Boolean m_loadLevelSelectMenuAfter;
    /// <summary>
    /// Menu that becomes current again when this one finishes; it is also what Draw renders.
    /// </summary>
    private Menu m_menuUnderThis;
    private bool m_isWaitingForMsgBoxToDisapear;
    private bool m_isDone;
    #endregion


    #region Constructeur
    /// <summary>
    /// Keep pMenuUnderThis non-null, because Draw calls it on every frame.
    /// </summary>
    public NoBuyRightsErrorMenu(GameData pGameData, Menu pMenuUnderThis)
        : base(pGameData)
    {

        m_menuUnderThis = pMenuUnderThis;

        foreach (SND snd in m_gameData.Snds)
        {
            snd.Pause();         // pause at menu enter
        }
    }
    #endregion




    public override Boolean FreezesGame()
    {
        return true; 
    }

    #region Draw & Input


    


    public override void HandleInput()

    {
        

            if (m_isWaitingForMsgBoxToShow)
            {
                // While the Guide is already showing, nothing happens and the open is retried on
                // the next frame. If BeginShowMessageBox throws, the empty catch leaves
                // m_isWaitingForMsgBoxToShow true, so that also retries next frame.
                if(!Guide.IsVisible)
                 try
                 {
                    int PosXOX = (RenderObject.GameXNA.getPreferredBackBufferWidth()) / 2;
                    int posYOK = (RenderObject.GameXNA.getPreferredBackBufferHeight() - REQ_HEIGHT) / 2;




                    List<string> choices = new List<string>();
                    choices.Add("Ok");

                    m_msgBoxRes = Guide.BeginShowMessageBox(Controller.GP1.m_activePlayerIndex,
                                "Buy priviledges required",
                                "This controller is either not signed in to xbox live, or the account it is linked to does not have the rights necessary to purchase this game. After closing this message, please try again with a signed in controller that has purchase rights.",
                                 choices,
                                0,
                                MessageBoxIcon.Alert,
                                null, null);

                    // Cleared only after BeginShowMessageBox returns, so m_msgBoxRes is set before
                    // the branch below reads it.
                    m_isWaitingForMsgBoxToShow = false;

                }
                 catch { }
            }
            else if (m_isWaitingForMsgBoxToDisapear && !Guide.IsVisible)
            {
                m_isWaitingForMsgBoxToDisapear = false;
                m_isDone = true;
            }
            else if (!m_isWaitingForMsgBoxToDisapear && m_msgBoxRes.IsCompleted && !Guide.IsVisible)
            {
                Guide.EndShowMessageBox(m_msgBoxRes);
                m_isWaitingForMsgBoxToDisapear = true;
            }

        // m_isDone stays true, so any later HandleInput call repeats the unpause and menu switch.
        if(m_isDone)
        {
            foreach (SND snd in m_gameData.Snds)
            {
                snd.UnPause();         // unpause at menu exit
            }
            m_gameData.CurrentMenu = m_menuUnderThis;

            if (m_loadLevelSelectMenuAfter)
            {
                m_gameData.CurrentMenu = m_menuUnderThis;
            }
        }
    }


    public override void Draw()
    {
        m_menuUnderThis.Draw();
    }

    #endregion
}
