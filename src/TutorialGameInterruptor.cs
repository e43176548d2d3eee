/*
 * Shows one-time tutorial hint bubbles during a level by replacing the current menu. Each Think
 * call checks three cases in order: the sun hint on tick 45, the eye hint when a living enemy runs
 * OeilAI, and the triceratops hint when one runs TriceratopsAI. A flag per hint keeps each from
 * firing again, and the eye and triceratops bubbles are anchored at on-screen positions.
 */
using Microsoft.Xna.Framework;

/// <summary>
/// Interrupts a level with a message when specific conditions are met.
/// </summary>
public class TutorialGameInterruptor
{
    private const string TEXT_SUN = "Sun \r\n Being in the sand raises the sun's anger meter. \r\n When it reaches annoyed, the sun will try to kill you. \r\n Staying in the grass lowers the sun's anger meter. \r\n The sun is invincible, but your bullets will push him.";
    private const string TEXT_OEIL = "Eye of death \r\n When closed, he is invincible. \r\n Hit him when he opens.";
    private const string TEXT_TRICERATOPS = "Triceratop\r\nHis head is invincible.\r\nHit the body.";
	private GameData m_gameData;
	private bool m_sunInfoShowed;
    private bool m_oeilInfoShowed;
    private bool m_triceratopsInfoShowed;
	public TutorialGameInterruptor(GameData pGameData)
	{
		m_gameData = pGameData;
	}

	/// <summary>
	/// if one of the managed conditions is true, then the menu that interrupts the level is set as the current menu.
	/// </summary>
	public void Think()
	{
        // Exact equality: if Think is not called while Tick is 45, the sun hint never shows.
        if (!m_sunInfoShowed && m_gameData.Tick == 45)
        {
            m_sunInfoShowed = true;
            m_gameData.CurrentMenu = new InfoBulleMenu(m_gameData, TEXT_SUN, false, true, 2.9f, 1.6f, 110, 310, true, true);
        }
        if(!m_oeilInfoShowed)
        {
            // The loop does not stop at a match, so with several eye enemies each reassigns
            // CurrentMenu and the last one enumerated is shown.
            foreach(Ennemy ennemy in m_gameData.getLivingEnnemies)
            {
                if(typeof(OeilAI).IsInstanceOfType(ennemy.ai))
                {
                    m_oeilInfoShowed = true;
                    Rectangle r = m_gameData.getCamera.getRectangleCamera(RenderObject.GameXNA.getPreferredBackBufferWidth(), RenderObject.GameXNA.getPreferredBackBufferHeight());
                    // World units times 48 minus the camera rectangle origin give screen pixels,
                    // e.g. centreX 10 with r.Left 100 gives 380.
                    int x = (int)(ennemy.centreX * 48f - r.Left);
                    int y = (int)(ennemy.centreY * 48f - r.Top);
                    // xLeft is true when the point lies in the right half of the view and yUp when
                    // it lies in the top half: with width 1000 and x 700, 300 < 700.
                    bool xLeft = r.Width - x < x;
                    bool yUp = r.Height - y > y;
                    m_gameData.CurrentMenu = new InfoBulleMenu(m_gameData, TEXT_OEIL, xLeft, yUp, 1.75f, 1.2f, x, y, true, true);
                }
            }
        }
        if (!m_triceratopsInfoShowed)
        {
            foreach (Ennemy ennemy in m_gameData.getLivingEnnemies)
            {
                if (typeof(TriceratopsAI).IsInstanceOfType(ennemy.ai))
                {
                    m_triceratopsInfoShowed = true;
                    Rectangle r = m_gameData.getCamera.getRectangleCamera(RenderObject.GameXNA.getPreferredBackBufferWidth(), RenderObject.GameXNA.getPreferredBackBufferHeight());
                    // Anchors on the head ball's centre rather than the enemy's centre.
                    int x = (int)(((TriceratopsAI)ennemy.ai).m_bouleTete.m_x_centre * 48f - r.Left);
                    int y = (int)(((TriceratopsAI)ennemy.ai).m_bouleTete.m_y_centre * 48f - r.Top);
                    // Here the halves are judged against the preferred back buffer size, not the
                    // camera rectangle.
                    bool xLeft = RenderObject.GameXNA.getPreferredBackBufferWidth() - x < x;
                    bool yUp = RenderObject.GameXNA.getPreferredBackBufferHeight() - y > y;
                    m_gameData.CurrentMenu = new InfoBulleMenu(m_gameData, TEXT_TRICERATOPS, xLeft, yUp, 1.75f, 1.2f, x, y, true, true);
                }
            }
        }
        
    }
}
