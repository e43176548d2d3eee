/*
 * Shows an instruction panel while the game is frozen, and closes it when Enter is pressed. Draw
 * paints a tinted rectangle with the rules text and a start prompt. HandleInput clears the game's
 * current menu on Enter, which is the only way this screen ends.
 */
namespace Zalrovel_Age
{
    public class AtomicStartMenu : Menu
    {
        public AtomicStartMenu(GameData pGameData) : base(pGameData) { }

        /// <summary>
        /// Returning true keeps gameplay halted while the panel is up, so the level does not
        /// advance before the player presses Enter.
        /// </summary>
        public override bool FreezesGame()
        {
            return true;
        }
        public override void HandleInput()
        {


            // Poll refreshes the reader before Keypress is asked about Enter; setting CurrentMenu
            // to null drops this menu.
            m_gameData.getAllGamePadsReader.Poll();
            if (m_gameData.getAllGamePadsReader.Keypress((int)Microsoft.Xna.Framework.Input.Keys.Enter))
            {
                m_gameData.CurrentMenu = null;
            }
        }
        public override void Draw()
        {
            // The rectangle spans x 200 to 800 and y 200 to 700, so the text at y 200 and the
            // prompt at y 650 both fall inside it.
            RenderObject.RenderObj.DrawColoredRectangle(new Microsoft.Xna.Framework.Rectangle(200, 200, 600, 500), m_gameData.dataMenus.getUnSelectedMenuSurface.tex, 175);
            RenderObject.RenderObj.DrawText(new Microsoft.Xna.Framework.Vector2(260, 200),
                "Destroy all Ennemies !" +
                System.Environment.NewLine +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "Difficulty will increase gradually."+
                System.Environment.NewLine +
                System.Environment.NewLine +
                "If you survive long enough, you will be " +
                System.Environment.NewLine +
                "awarded laser gun for ultimate carnage !" +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "Watch out ! if you go in the sand," +
                System.Environment.NewLine +
                "the enemies will go berserk !" +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "Can you find how to take advantage of it ?",
                Microsoft.Xna.Framework.Graphics.Color.Navy);
            RenderObject.RenderObj.DrawText(new Microsoft.Xna.Framework.Vector2(330, 650), "PRESS ENTER TO START", Microsoft.Xna.Framework.Graphics.Color.Blue);
        }
    }
}
