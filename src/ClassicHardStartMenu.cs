/*
 * Intro screen for a level that freezes the game, draws a panel with instructions and a start
 * prompt, and closes itself when Enter is pressed by clearing the game's current menu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

    public class ClassicHardStartMenu : Menu
    {
        public ClassicHardStartMenu(GameData pGameData) : base (pGameData)
        {
        }

        public override bool FreezesGame()
        {
            return true;
        }

        public override void HandleInput()
        {
            // Poll runs before Keypress so that the check sees this frame's input.
            m_gameData.getAllGamePadsReader.Poll();
            if (m_gameData.getAllGamePadsReader.Keypress((int)Keys.Enter))
            {
                // Clearing CurrentMenu means this menu is no longer the current one.
                m_gameData.CurrentMenu = null;
            }
          
        }

        public override void Draw()
        {
            // The backing rectangle spans 200 to 800 across and 200 to 700 down. It is drawn
            // before the text so that the text lands on top of it.
            RenderObject.RenderObj.DrawColoredRectangle(new Rectangle(200, 200, 600, 500), m_gameData.dataMenus.getUnSelectedMenuSurface.tex, 200);

            // Blank lines between paragraphs come from doubled Environment.NewLine separators.
            RenderObject.RenderObj.DrawText(new Vector2(260, 200), "Destroy all Ennemies !" + System.Environment.NewLine
                + System.Environment.NewLine + System.Environment.NewLine + "Difficulty will increase gradually." + System.Environment.NewLine
                + System.Environment.NewLine + "If you survive long enough, you will be " + System.Environment.NewLine 
                + "awarded laser gun for ultimate carnage !" + System.Environment.NewLine
                + System.Environment.NewLine + "Watch out ! if you go in the sand," + System.Environment.NewLine
                + "the sun will rise againsts you !" + System.Environment.NewLine
                + System.Environment.NewLine + "Closed eyes are invincible !" + System.Environment.NewLine
                + "so wait until they open !"
                , Color.Navy); 

            RenderObject.RenderObj.DrawText(new Vector2(330, 650), "PRESS ENTER TO START", Color.Blue);
        }
            
    }
