/*
 * Shows a fixed credits screen and returns to the main menu on a key press. HandleInput polls the
 * shared game pad reader and, on either of two key codes, replaces the game's current menu with a
 * new MainMenu. Draw paints a translucent panel first and then the text lines on top of it, using
 * the colours and alpha constants inherited from Menu.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using static RenderObject;

public class CreditsMenu : Menu
{
    public CreditsMenu(GameData pGameData)
        : base(pGameData)
    { }

    public override void Activate()
    {
        // Menu's Activate is empty, so activating this screen has no effect beyond the base call.
        base.Activate();
    }

    public override void HandleInput()
    {
        m_gameData.getAllGamePadsReader.Poll();

        if (m_gameData.getAllGamePadsReader.Keypress(27) ||
            m_gameData.getAllGamePadsReader.Keypress(66)) // b
        {
            // Replacing CurrentMenu is the whole exit path; this screen holds no state that needs
            // clearing first.
            m_gameData.CurrentMenu = new MainMenu(m_gameData, false);
        }
    }

    public override void Draw()
    {
        // The panel is drawn before the text so the lines appear over it; it reuses the
        // unselected-item surface and alpha from Menu.
        RenderObject.RenderObj.DrawColoredRectangle(
            new Rectangle(300, 100, 625, 550), m_gameData.dataMenus.getUnSelectedMenuSurface.tex, UN_SELECTED_MENU_ITEM_ALPHA);
        // The title is centred over the panel by leading spaces, not by measuring the string.
        RenderObject.RenderObj.DrawText(new Vector2(300, 100), "                    CREDITS", SELECTED_MENU_ITEM_TEXTCOLOR);
        RenderObject.RenderObj.DrawText(new Vector2(325, 160), "Programming : Marc Dubois", Color.Blue);
        RenderObject.RenderObj.DrawText(new Vector2(325, 220), "Graphics : Pierre Gagnon Roy", Color.Blue);
        RenderObject.RenderObj.DrawText(new Vector2(325, 250), "                 Henri Morel", Color.Blue);
        RenderObject.RenderObj.DrawText(new Vector2(325, 280), "                 Marc Dubois", Color.Blue);
        RenderObject.RenderObj.DrawText(new Vector2(325, 310), "                 Luca Bianchi", Color.Blue);
        RenderObject.RenderObj.DrawText(new Vector2(325, 340), "                 Stefan", Color.Blue);
        RenderObject.RenderObj.DrawText(new Vector2(325, 400), "Music : Ivan 'Nightowl' Petrov", Color.Blue);
        RenderObject.RenderObj.DrawText(new Vector2(325, 430), "            Kestrel (Nebula music group)", Color.Blue);
        RenderObject.RenderObj.DrawText(new Vector2(325, 460), "            MrPixel (Nebula music group)", Color.Blue);
        RenderObject.RenderObj.DrawText(new Vector2(325, 490), "            Beta Orionis (Nebula music group)", Color.Blue);

        // The prompt names only Escape, although HandleInput also accepts the second key code.
        RenderObject.RenderObj.DrawText(new Vector2(325, 640), "       Press Escape to return", Color.Black);
    }
}
