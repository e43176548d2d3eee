/*
 * Modal intro screen for the spider boss level: it freezes the game, shows a translucent panel
 * with multi-line hints, and clears CurrentMenu on Enter so play begins.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class SpiderStartMenu : Menu
{
    public SpiderStartMenu(GameData pGameData) : base(pGameData)
	{

	}
    public override bool FreezesGame()
    {
        return true;
    }
	public override void HandleInput()
	{
		// Reads the physical keyboard reader, unlike the snake menu's gamepads reader; Poll must
		// precede Keypress so the press is current.
		m_gameData.getRealKBReader.Poll();
		if(m_gameData.getRealKBReader.Keypress(13))
		{
            m_gameData.CurrentMenu = null;
		}
	}
    public override void Draw()
    {
        RenderObject.RenderObj.DrawColoredRectangle(new Rectangle(200, 200, 600, 500), m_gameData.dataMenus.getUnSelectedMenuSurface.tex, 200);

        // Environment.NewLine splits the text into lines, and the repeated ones add blank spacing.
        RenderObject.RenderObj.DrawText(new Vector2(260, 200), "Destroy the SPIDER BOSS ! " + Environment.NewLine + Environment.NewLine + Environment.NewLine + "Hit the spider head to kill it!" + Environment.NewLine + Environment.NewLine + "Watch out for the spider head, " + Environment.NewLine + "it's got a long neck !" + Environment.NewLine + Environment.NewLine + "Watch out ! if you go in the sand," + Environment.NewLine + "the sun will rise againsts you !", Color.Navy);
        RenderObject.RenderObj.DrawText(new Vector2(330, 650), "PRESS ENTER TO START", Color.Blue);
    }
}
