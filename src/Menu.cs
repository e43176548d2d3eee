/*
 * Base class for the game's menus: keeps an ordered list of items and the selected one, and turns
 * polled input into selection moves and clicks. HandleInput tests keys in a fixed priority chain,
 * so at most one action happens per call, and uses tick timestamps to throttle held keys. Draw
 * renders each item and tells it whether it is the selected one. Subclasses fill m_MenuItems and
 * m_SelectedItem and may override the virtual hooks.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using static RenderObject;
using System.Collections.Generic;

public class Menu
{
    public readonly static Color SELECTED_MENU_ITEM_TEXTCOLOR = Color.Navy;
    public readonly static Color UN_SELECTED_MENU_ITEM_TEXTCOLOR = Color.DarkRed;

    public const int SELECTED_MENU_ITEM_ALPHA = 10;
    public const int UN_SELECTED_MENU_ITEM_ALPHA = 75;

    protected GameData m_gameData;

    /// <summary>
    /// Position in this list decides where up and down move the selection.
    /// </summary>
    protected List<MenuItem> m_MenuItems = null;

    /// <summary>
    /// HandleInput calls methods on this for Enter and left/right input, so a subclass must set it
    /// before input arrives.
    /// </summary>
    protected MenuItem m_SelectedItem;



    /// <summary>
    /// Time of the last accepted navigation step, used to limit how fast a held key repeats.
    /// </summary>
    public long m_tickAtLastInput;

    public long m_tickAtInit;
    public long lastKeyPressTick;

    /// <summary>
    /// Within this class it is only read and cleared; HandleMouseDownClick clicks it when
    /// clickMouseDownedItem is set.
    /// </summary>
    protected MenuItem m_MenuItemOfMouseDown = null;

    protected bool clickMouseDownedItem = false;
    


    public Menu(GameData pGameData)
    {
        m_gameData = pGameData;

        m_MenuItems = new List<MenuItem>();

        this.m_tickAtInit = modGame.Now().Ticks;
        this.m_tickAtLastInput = modGame.Now().Ticks;
        lastKeyPressTick = modGame.Now().Ticks;
    }

    public virtual void Activate()
    { }

    public virtual void DeActivate()
    {
        // A pending mouse click is dropped so it does not carry past deactivation.
        this.m_MenuItemOfMouseDown = null;
        this.clickMouseDownedItem = false;
    }

    public virtual bool FreezesGame()
    {
        return false;
    }

    public virtual void EscapeMenuDetected()
    { }

    public virtual void HandleInput()
    {
        m_gameData.getAllGamePadsReader.Poll();

        if (m_gameData.getAllGamePadsReader.hasAKeyPressed())
        {
            // Recorded for any key, even one that triggers none of the branches below.
            lastKeyPressTick = modGame.Now().Ticks;
        }

        // Enter is tested first; the else-if chain means one action per call, so a pending mouse
        // click waits while Enter is pressed.
        if (m_gameData.getAllGamePadsReader.FreshKeypress(13) == true)
        {
            if (((m_tickAtInit + 300 * 10000) < modGame.Now().Ticks))
            {
                #region
                //if enter is pressed during the menu's first 300 ms of existance,
                //we ignore this keypress. This reduces the chance that an enter key
                //being continuously pressed will "click" an intermediary menu by the
                //fact that another menu was activated under it.
                #endregion

                this.m_SelectedItem.Click();
            }
        }
        else if (clickMouseDownedItem) { HandleMouseDownClick(); }
        else if (m_gameData.getAllGamePadsReader.Keypress(40))
        {
            // A held key repeats at most once per 300 * 10000 ticks, the same 300 ms interval as
            // above, but a fresh press moves at once; holding the key with index 2 selected moves
            // to 3 now and to 4 about 300 ms later.
            if (((this.m_tickAtLastInput + 300 * 10000) < modGame.Now().Ticks) ||
                   (m_gameData.getAllGamePadsReader.FreshKeypress(40)))
            {
                this.m_tickAtLastInput = modGame.Now().Ticks;
                int index;
                index = this.m_MenuItems.IndexOf(this.m_SelectedItem) + 1;
                // At the last item index equals Count and the selection stays put, with no
                // wrap-around; if the selected item is not in the list, IndexOf gives -1 and the
                // selection jumps to item 0.
                if (index < this.m_MenuItems.Count)
                {
                    this.m_SelectedItem = m_MenuItems[index];
                }
            }
        }
        else if (m_gameData.getAllGamePadsReader.Keypress(38))
        {
            if ((this.m_tickAtLastInput + 300 * 10000) < modGame.Now().Ticks ||
               m_gameData.getAllGamePadsReader.FreshKeypress(38))
            {
                this.m_tickAtLastInput = modGame.Now().Ticks;
                int index;
                index = this.m_MenuItems.IndexOf(this.m_SelectedItem) - 1;
                // At the first item index becomes -1 and nothing changes; an item missing from the
                // list gives -2 and also leaves the selection unchanged.
                if (index >= 0)
                {
                    this.m_SelectedItem = m_MenuItems[index];
                }
            }
        }
        else if ((m_gameData.getAllGamePadsReader.Keypress(37) ||
            m_gameData.getAllGamePadsReader.Keypress(76) ||
            m_gameData.getAllGamePadsReader.Keypress(77)))
        {
            // Left and right use a shorter 40 * 10000 tick interval, 40 ms at the same scale, and
            // no fresh-press bypass, so holding the key adjusts the item steadily.
            if (((this.m_tickAtLastInput + 40 * 10000) < modGame.Now().Ticks))
            {
                this.m_tickAtLastInput = modGame.Now().Ticks;
                // true is passed for the left-side keys and false in the next branch for the
                // right-side keys.
                this.m_SelectedItem.receiveRightLeftInput(true);
            }
        }
        else if ((m_gameData.getAllGamePadsReader.Keypress(39) ||
          m_gameData.getAllGamePadsReader.Keypress(82) ||
          m_gameData.getAllGamePadsReader.Keypress(83)))
        //les touches droite, r, s
        {
            if (((this.m_tickAtLastInput + 40 * 10000) < modGame.Now().Ticks))
            {
                this.m_tickAtLastInput = modGame.Now().Ticks;
                this.m_SelectedItem.receiveRightLeftInput(false);
            }
        }
    }

    private void HandleMouseDownClick()
    {
        // Both mouse fields are cleared before Click so the click fires once, and CurrentMenu is
        // set to null before it so the item can install a new menu; if Click sets none,
        // CurrentMenu stays null.
        this.clickMouseDownedItem = false;

        MenuItem localmenuitem = this.m_MenuItemOfMouseDown;
        this.m_MenuItemOfMouseDown = null;
        m_gameData.CurrentMenu = null;
        localmenuitem.Click();
    }

    public virtual void Draw()
    {
        foreach (MenuItem menuitem in m_MenuItems)
        {
            // Selection is compared by reference, so only the instance held in m_SelectedItem is
            // drawn as selected.
            menuitem.Draw(object.ReferenceEquals(menuitem, m_SelectedItem));
        }
    }
}
