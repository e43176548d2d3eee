/*
 * Scrolling list of replays that shows up to NB_ITEM_DISPLAYED entries of m_replayHeaderList,
 * starting at m_indexOfFirstItem. HandleInput lets the base Menu move the selection. When the move
 * leaves slot 4 and more entries lie in that direction, the window scrolls by one and the
 * selection snaps back to slot 4. UpdateMenuItems then rewrites the visible items' text and click
 * handlers from the shifted window. Escape replaces this menu with the main menu, and Draw adds
 * "More" markers above or below when entries lie outside the window.
 */
using ZombieGame;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


/// <summary>
/// Summary description for Menu_Replays
/// </summary>
public class LoadReplayMenu : Menu
{
    private const int DRAW_START_Y = 150;
    private const int NB_ITEM_DISPLAYED = 10;
    private int m_indexOfFirstItem = 0;
    List<ReplayDataSet> m_replayHeaderList = new List<ReplayDataSet>();

    public LoadReplayMenu(GameData pGameData) : base(pGameData) { }

    public override void HandleInput()
    {
        // Poll must run before Keypress so the Escape check sees this frame's keyboard state.
        m_gameData.getRealKBReader.Poll();             
        if (m_gameData.getRealKBReader.Keypress((int)Keys.Escape))
        {
            m_gameData.CurrentMenu =new MainMenu(m_gameData, false);
            return;
        }

        // Comparing the selected index before and after base handling is how a selection move is
        // detected.
        int oldIndex = m_MenuItems.IndexOf(m_SelectedItem);
        base.HandleInput();
        int newIndex = m_MenuItems.IndexOf(m_SelectedItem);
        if (oldIndex != newIndex)
        {
            // Example: with the window starting at 3, moving from slot 4 to slot 3 sets the start
            // to 2 and reselects slot 4, so the highlighted row stays put while the list scrolls
            // up.
            if (newIndex < 4 && m_indexOfFirstItem > 0)
            {   
                m_indexOfFirstItem--;
                m_SelectedItem = m_MenuItems[4];
                UpdateMenuItems();
                return;
            }
            // Scrolling down is allowed only while the entry after the last visible one exists,
            // that is, while start + 10 < Count.
            if (newIndex > 4 && m_indexOfFirstItem + NB_ITEM_DISPLAYED < m_replayHeaderList.Count)
            {
                m_indexOfFirstItem++;
                m_SelectedItem = m_MenuItems[4];
                UpdateMenuItems();
                return;
            }
        }
    }

    private string generateText(ReplayDataSet pReplayDataSet)
    {
        return pReplayDataSet.readLevelName() + " " + pReplayDataSet.readDifficulty() + " " + pReplayDataSet.getDateTime;
    }

    private IMenuClickHandler GenerateHandler(ReplayDataSet pReplayDataSet)
    {
        return new MenuItem_LoadOneReplay_ClickHandler(pReplayDataSet.getFileName);
    }

    private void UpdateMenuItems()
    {
        // getEnd caps the loop at Count - 1, so with fewer than ten replays only existing entries
        // are touched, and with none the loop does not run.
        for (int i = 0; i <= getEnd(NB_ITEM_DISPLAYED - 1); i++)
        {
            // Slots whose window position runs past the list keep their previous text and handler.
            if (m_MenuItems[i] != null && (i + m_indexOfFirstItem < m_replayHeaderList.Count))
            {
                ReplayDataSet item = m_replayHeaderList[i + m_indexOfFirstItem];
                m_MenuItems[i].Text = generateText(item);

                m_MenuItems[i].ClickHandler = GenerateHandler(item);
            }
        }
    }

    public override void Draw()
    {
        base.Draw();
        if (m_indexOfFirstItem > 0) { RenderObject.RenderObj.DrawText(new Vector2(450, 100), "... More ...", Color.Blue); }
        if (m_indexOfFirstItem + NB_ITEM_DISPLAYED < m_replayHeaderList.Count) { RenderObject.RenderObj.DrawText(new Vector2(450, 650), "... More ...", Color.Blue); }
        RenderObject.RenderObj.DrawText(new Vector2(325, 700), "       Press Escape to return", Color.Black);


    }

    private int getEnd(int pWantedEnd)
    {
        if (pWantedEnd > m_replayHeaderList.Count - 1)
        {
            return m_replayHeaderList.Count - 1;
        }
        return pWantedEnd;
    }

    private void fillHeaderList()
    {
    }

}
