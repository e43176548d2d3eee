/*
 * Modal intro screen for the snake level: the game stays frozen while it is current, and clearing
 * CurrentMenu on Enter hands control back to play.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class BigSnakeStartMenu : Menu
{
    public BigSnakeStartMenu(GameData pGameData) : base(pGameData)
	{

	}
    public override bool FreezesGame()
    {
        return true;
    }
    public override void HandleInput()
	{
		// Poll refreshes the gamepads reader so Keypress sees the current press; key 13 is the
		// Enter named in the prompt.
		m_gameData.getAllGamePadsReader.Poll();
        if (m_gameData.getAllGamePadsReader.Keypress(13))
		{
            m_gameData.CurrentMenu = null;
		}
	}
    public override void Draw()
    {
        // Translucent panel behind the goal text and the start prompt.
        RenderObject.RenderObj.DrawColoredRectangle(new Rectangle(200, 200, 600, 500), m_gameData.dataMenus.getUnSelectedMenuSurface.tex, 175);

        RenderObject.RenderObj.DrawText(new Vector2(260, 200), "KILL MR SNAKE !", Color.Navy);
        RenderObject.RenderObj.DrawText(new Vector2(330, 650), "PRESS ENTER TO START", Color.Blue);
    }
}
