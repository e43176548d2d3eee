/*
 * Shows a 3x3 grid of levels whose teaching replays can be watched, and switches to a replay
 * banner after a long stretch with no input. The constructor computes a centered layout and fills
 * m_mnuItms through initMenus, which HandleInput calls again when trial mode ends. HandleInput
 * moves the row and column selection with wrap-around and a hold-to-repeat delay, and returns to
 * MainMenu on B. On Y it requests the selected level's replay and installs a new menu of this type
 * in replay mode with the same selection. Draw gives every item target values for the current
 * selection, then draws the selected item after the others.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

///<summary>
///TeachingSelectMenu=the TeachingSelectMenu permet de lancer
///        des replays en fait autre.
///</summary>
public class TeachingSelectMenu : Menu
{
    #region Constructeurs
    /// <summary>
    /// pSelectedRow and pSelectedCol index the 3x3 item array in Draw and HandleInput, so they must
    /// be 0 to 2; they are stored after initMenus, which does not read them.
    /// </summary>
    public TeachingSelectMenu(GameData pGameData,bool pReplayMode,
        int pSelectedRow,
        int pSelectedCol) :
        base(pGameData)
    {
        // Remembered so that HandleInput can detect the switch out of trial mode and rebuild the
        // items once.
        m_isTrial = Guide.IsTrialMode;
        // Replay mode is how HandleInput rebuilds this menu after a Y request; pushing the last
        // key press back by TIME_TO_WAIT_FOR_REPLAY_MODE brings the idle checks in HandleInput and
        // Draw that much closer. Otherwise the idle timer starts now.
        if(pReplayMode)
        {
            //Dans ce cas, on simule
            this.lastKeyPressTick -= TIME_TO_WAIT_FOR_REPLAY_MODE;
        }
        else
        {
            //Dans ce cas, on enregistre le tick precedent
            this.lastKeyPressTick = modGame.Now().Ticks;
        }

        //Time To Wait before the first entry
        m_tickToFirstEnter=modGame.Now().Ticks + 3000000;
        // Until this tick, the idle branch of HandleInput returns before polling, so no key can
        // leave the idle state. In replay mode the wait is 3,000,000 + 5,000,000 = 8,000,000 ticks
        // from construction instead of 3,000,000.
        if(pReplayMode)
        {
            m_tickToFirstEnter+=5000000;
        }

        // Worked layout for a 1280x720 buffer: posX = (1280 - 800) / 2 = 240, so the B hint sits
        // at x = 340 and the Y hint at x = 740, both at y = 720 - 130 = 590.
        int framePosX = RenderObject.GameXNA.getPreferredBackBufferWidth();
        int framePosY = RenderObject.GameXNA.getPreferredBackBufferHeight();
        int widReq = 800;
        int heightReq = 500;
        int posX = (framePosX - widReq) / 2;
        int posY = -40+(framePosY - heightReq) / 2;

        posAideY1 = RenderObject.GameXNA.getPreferredBackBufferHeight() - 130 - 30;
        posAideY2 = RenderObject.GameXNA.getPreferredBackBufferHeight() - 130;
        posAideX1 = posX + 100;
        posAideX2 = posAideX1 + 100;
        posAideX3 = posAideX1 + 400;
        posAideX4 = posAideX3 + 200;

        //On initialise les menus
        initMenus();
        
        m_currentMenuItemRow = pSelectedRow;
        m_currentMenuItemCol = pSelectedCol;
        
    }
    #endregion Constructeurs

    #region Methodes
    #region Init menu
    /// <summary>
    /// Builds all nine items and replaces any earlier ones, so a second call after trial mode ends
    /// refreshes the whole grid. Cells sit 400 apart across and 250 apart down from the centered
    /// origin. The second vector is -154, 0 or +154 across (0.35 x 440) by column, and -140, 0 or
    /// +140 down by row.
    /// </summary>
    private void initMenus()
    {
        //On recupere les positions physiques du viewport.
        int framePosX = RenderObject.GameXNA.getPreferredBackBufferWidth();
        int framePosY = RenderObject.GameXNA.getPreferredBackBufferHeight();

        int widReq = REQ_WIDTH;
        int heightReq = REQ_HEIGHT;

        int posX = (framePosX - widReq) / 2;
        int posY = -40+(framePosY - heightReq) / 2;

        this.m_mnuItms[0, 0] = new TeachingSelectMenuItem(this.m_gameData,
            true,
            "Classic",
            "Classic",
            new Vector2(posX + COL_1, posY + ROW_1),
            new Vector2(-0.35f * 440, -20 - 120),
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelImage_Classic240_120"]);
        this.m_mnuItms[0, 1] = new TeachingSelectMenuItem(this.m_gameData,
            true,
            "Atomic",
            "Atomic",
            new Vector2(posX + COL_2, posY + ROW_1),
            new Vector2(0 * 440, -20 - 120),
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelImage_Atomic240_120"]);
        // The third column is the only one built with false as the second argument.
        this.m_mnuItms[0, 2] = new TeachingSelectMenuItem(this.m_gameData,
            false,
            "BossTrain",
            "Train Boss",
            new Vector2(posX + COL_3, posY + ROW_1),
            new Vector2(0.35f * 440, -20 - 120),
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelImage_BossTrain240_120"]);


        this.m_mnuItms[1, 0] = new TeachingSelectMenuItem(this.m_gameData,
            true,
            "ClassicFish",
            "Classic Fish",
            new Vector2(posX + COL_1, posY + ROW_2),
            new Vector2(-0.35f * 440, 0),
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelImage_ClassicFish240_120"]);
        this.m_mnuItms[1, 1] = new TeachingSelectMenuItem(this.m_gameData,
            true,
            "AtomicFish",
            "Atomic Fish",
            new Vector2(posX + COL_2, posY + ROW_2),
            new Vector2(0 * 440, 0),
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelImage_AtomicFish240_120"]);
        this.m_mnuItms[1, 2] = new TeachingSelectMenuItem(this.m_gameData,
            false,
            "BossSnake",
            "Snake Boss",
            new Vector2(posX + COL_3, posY + ROW_2),
            new Vector2(0.35f * 440 , 0),
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelImage_BossSnake240_120"]);

        this.m_mnuItms[2, 0] = new TeachingSelectMenuItem(this.m_gameData,
            true,
            "ClassicSpider",
            "Classic Spider",
            new Vector2(posX + COL_1, posY + ROW_3),
            new Vector2(-0.35f * 440 , 20 + 120) ,
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelImage_ClassicSpider240_120"]);
        this.m_mnuItms[2, 1] = new TeachingSelectMenuItem(this.m_gameData,
            true,
            "AtomicSpider",
            "Atomic Spider",
            new Vector2(posX + COL_2, posY + ROW_3),
            new Vector2(0 * 440 , 20 + 120),
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelImage_AtomicSpider240_120"]);
        this.m_mnuItms[2, 2] = new TeachingSelectMenuItem(this.m_gameData,
            false,
            "Spider",
            "Spider Boss",
            new Vector2(posX + COL_3, posY + ROW_3),
            new Vector2(0.35f * 440 , 20 + 120) ,
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelFrameBack308_251"],
            m_gameData.TileSets["LevelImage_BossSpider240_120"]);

    }
    #endregion Init menu

    #region Input
    ///<summary>
    ///HandleInput=HandleInput gere les touches appuyes par le user.
    ///</summary>
    public override void HandleInput()
    {
        //Si l'etat du trial a changé, on met à jour le menu
        if(m_isTrial && !Guide.IsTrialMode)
        {
            // The flag is cleared before rebuilding, so the rebuild happens only on the first call
            // after trial mode ends.
            m_isTrial=false;
            initMenus();
        }

        //On abandonne le menu si aucune touche n'est pressée
        //  depuis plus de TIME_TO_WAIT_FOR_REPLAY_MODE
        //On passe alors dans le mode replay
        if(modGame.Now().Ticks-this.lastKeyPressTick >=
            TIME_TO_WAIT_FOR_REPLAY_MODE)
        {
            //Toute fois, avant le premier coup, on patiente tout de meme
            if(modGame.Now().Ticks<m_tickToFirstEnter)
            {
                // This is the idle branch, reached once TIME_TO_WAIT_FOR_REPLAY_MODE ticks pass
                // without a key. Before m_tickToFirstEnter it returns without polling; afterwards,
                // if no key is down, the call does nothing.
                return;
            }
            m_gameData.getAllGamePadsReader.Poll();
            if(m_gameData.getAllGamePadsReader.hasAKeyPressed())
            {
                // Any key leaves the idle state and restarts the repeat delay; the early return
                // keeps this press from moving the selection or triggering B or Y in the same
                // call.
                this.lastKeyPressTick=modGame.Now().Ticks;
                this.m_tickAtLastInput=modGame.Now().Ticks;
                return;
            }
        }
        else
        {
            
            // In the active branch any key restarts the idle timer. Then at most one action runs
            // per call, checked in the order B, mouse click, Y, Down, Up, Left, Right.
            m_gameData.getAllGamePadsReader.Poll();
            
            if(m_gameData.getAllGamePadsReader.hasAKeyPressed())
            {
                this.lastKeyPressTick=modGame.Now().Ticks;
            }

            if(m_gameData.getAllGamePadsReader.FreshKeypress(
                    (Int16)Keys.B))
            {
                // B returns to MainMenu only once more than 3,000,000 ticks have passed since
                // m_tickAtLastInput. A B press inside that window does nothing, and because this
                // branch is still taken, the mouse, Y and arrow checks are skipped for the call.
                if(this.m_tickAtLastInput
                        +3000000
                        <modGame.Now().Ticks)
                {
                    m_gameData.CurrentMenu=new MainMenu(m_gameData,false);
                    return;
                }
            }
            else if(this.clickMouseDownedItem)
            {
                // The stored click is consumed before acting. CurrentMenu is cleared before Click
                // runs, so any menu that Click assigns stays in place.
                this.clickMouseDownedItem=false;
                MenuItem mnuItm=this.m_MenuItemOfMouseDown;
                this.m_MenuItemOfMouseDown=null;
                m_gameData.CurrentMenu = null;
                mnuItm.Click();
                return;
            }
            else
            {
                if(m_gameData.getAllGamePadsReader.FreshKeypress(
                        (Int16)Keys.Y))
                {
                    // Y acts only if a teaching replay header exists for the selected item's level
                    // name. Otherwise the press is ignored, and no arrow is handled in this call.
                    TeachingSelectMenuItem tsmi=
                        this.m_mnuItms[this.m_currentMenuItemRow,
                            this.m_currentMenuItemCol];
                    if (m_gameData.dataReps.getTeachingReplayHeader(
                        tsmi.m_levelName).getExists)
                    {
                        // Requests a replay of that header's file and replaces this menu with a
                        // replay-mode copy keeping the same row and column, so the grid reopens on
                        // the same level.
                        m_gameData.ExitGame = true;
                        m_gameData.newReplayGameRequested = true;
                        m_gameData.requestedReplayFileName =
                            m_gameData.dataReps.getTeachingReplayHeader(
                            tsmi.m_levelName).getFileName;
                        m_gameData.CurrentMenu = new TeachingSelectMenu(m_gameData,
                            true,
                            this.m_currentMenuItemRow,
                            this.m_currentMenuItemCol
                            );
                        return;
                    }
                } 
                else if (m_gameData.getAllGamePadsReader.Keypress(
                        (Int16)Keys.Down))
                {
                    // Holding an arrow repeats the move. A fresh press moves at once; a held key
                    // moves again only after more than 3,000,000 ticks. For example, after a move
                    // at tick T, a held Down moves on the first call after T + 3,000,000.
                    if(this.m_tickAtLastInput
                            +3000000
                            <modGame.Now().Ticks ||
                        m_gameData.getAllGamePadsReader.FreshKeypress(
                            (Int16)Keys.Down))
                    {
                        this.m_tickAtLastInput=modGame.Now().Ticks;
                        m_currentMenuItemRow++;
                        //On refait un tour
                        if (m_currentMenuItemRow > 2)
                        {
                            // Wrap-around: row 2 + 1 = 3 goes back to 0.
                            m_currentMenuItemRow = 0;
                            return;
                        }
                    }
                }
                else if (m_gameData.getAllGamePadsReader.Keypress(
                        (Int16)Keys.Up))
                {
                    // Same fresh-press or repeat-delay rule as Down.
                    if(this.m_tickAtLastInput
                            +3000000
                            <modGame.Now().Ticks ||
                        m_gameData.getAllGamePadsReader.FreshKeypress(
                            (Int16)Keys.Up))
                    {
                        this.m_tickAtLastInput=modGame.Now().Ticks;

                        m_currentMenuItemRow--;
                        if (m_currentMenuItemRow < 0)
                        {
                            // Wrap-around: row 0 - 1 = -1 goes to 2.
                            m_currentMenuItemRow = 2;
                            return;
                        }
                    }
                }
                else if (m_gameData.getAllGamePadsReader.Keypress(
                        (Int16)Keys.Left))
                {
                    if(this.m_tickAtLastInput
                            +3000000
                            <modGame.Now().Ticks ||
                        m_gameData.getAllGamePadsReader.FreshKeypress(
                            (Int16)Keys.Left))
                    {
                        this.m_tickAtLastInput=modGame.Now().Ticks;

                        m_currentMenuItemCol--;
                        if (m_currentMenuItemCol < 0)
                        {
                            // Wrap-around: column -1 goes to 2.
                            m_currentMenuItemCol = 2;
                            return;
                        }
                    }
                }
                else if (m_gameData.getAllGamePadsReader.Keypress(
                        (Int16)Keys.Right))
                {
                    if(this.m_tickAtLastInput
                            +3000000
                            <modGame.Now().Ticks ||
                        m_gameData.getAllGamePadsReader.FreshKeypress(
                            (Int16)Keys.Right))
                    {
                        this.m_tickAtLastInput=modGame.Now().Ticks;

                        m_currentMenuItemCol++;
                        if (m_currentMenuItemCol > 2)
                        {
                            // Wrap-around: column 3 goes back to 0.
                            m_currentMenuItemCol = 0;
                        }
                    }
                }
            }
        }
        
    }
    #endregion Input
    #region Affichage
    public override void Draw()
    {
        //Si aucune touche n'a été pressee depuis
            //très long temps, on affiche tous les niveaux
            //defiler sans se priver de la demo.
        if (modGame.Now().Ticks - this.lastKeyPressTick >
            TIME_TO_WAIT_FOR_REPLAY_MODE)
        {
            // In the idle state a single line names the current level and difficulty through
            // LevelFactory, and the grid and hints are not drawn.
            RenderObject ro = RenderObject.RenderObj;
            ro.DrawTextEntoure(
                new Vector2(250, RenderObject.GameXNA.
                    getPreferredBackBufferHeight() - 130),
                "Replay : " + LevelFactory.getLevelNameForUser(
                    this.m_gameData.CurrentLevel.Name) + " - "
                    + LevelFactory.getDifficultyNameForUser(
                        this.m_gameData.CurrentLevel.Difficulty)
                        + " (Press any button to return to menu)",
                Color.LightBlue, Color.Black);
            return;
        }

        //Affichage des sélection via des matrix
        if(this.m_currentMenuItemRow==0&&
            this.m_currentMenuItemCol==0)
        {
            // There is one branch per selected cell, and each sets targets for all nine items; the
            // selected one always gets (0, 0, 1.0, 1.0). Items in the other two rows get 0.45 as
            // the last value, while the rest of the selected row gets 0.85 or 0.70. The sum 20+-3
            // is 17.
            m_mnuItms[0,0].setAimedScaling(0,0,1.0f,1.0f);
            m_mnuItms[0,1].setAimedScaling(20+-3,0,0.85f,0.85f);
            m_mnuItms[0,2].setAimedScaling(0,40,0.85f,0.70f);

            // With the top row selected, the middle row's second value is 70; with the bottom row
            // selected, it is -70.
            m_mnuItms[1,0].setAimedScaling(20,70,0.90f,0.45f);
            m_mnuItms[1,1].setAimedScaling(20+-3,70,0.85f,0.45f);
            m_mnuItms[1,2].setAimedScaling(0,70,0.85f,0.45f);

            m_mnuItms[2,0].setAimedScaling(20,0,0.85f,0.45f);
            m_mnuItms[2,1].setAimedScaling(20+-3,0,0.85f,0.45f);
            m_mnuItms[2,2].setAimedScaling(0,0,0.85f,0.45f);
        }
        else if(this.m_currentMenuItemRow==0&&
            this.m_currentMenuItemCol==1)
        {
            m_mnuItms[0,0].setAimedScaling(0,40-3,0.85f,0.85f);
            m_mnuItms[0,1].setAimedScaling(0,0,1.0f,1.0f);
            m_mnuItms[0,2].setAimedScaling(0,40-3,0.85f,0.85f);

            m_mnuItms[1,0].setAimedScaling(0,70,0.85f,0.45f);
            m_mnuItms[1,1].setAimedScaling(0,70,0.90f,0.45f);
            m_mnuItms[1,2].setAimedScaling(0,70,0.85f,0.45f);

            m_mnuItms[2,0].setAimedScaling(0,0,0.85f,0.45f);
            m_mnuItms[2,1].setAimedScaling(0,0,0.85f,0.45f);
            m_mnuItms[2,2].setAimedScaling(0,0,0.85f,0.45f);
        }
        else if(this.m_currentMenuItemRow==0&&
            this.m_currentMenuItemCol==2)
        {
            m_mnuItms[0,0].setAimedScaling(0,40,0.85f,0.70f);
            // The right column mirrors the left: offsets of 17 and 20 become -17 and -20.
            m_mnuItms[0,1].setAimedScaling(-(20+-3),0,0.85f,0.85f);
            m_mnuItms[0,2].setAimedScaling(0,0,1.0f,1.0f);

            m_mnuItms[1,0].setAimedScaling(0,70,0.85f,0.45f);
            m_mnuItms[1,1].setAimedScaling(-(20+-3),70,0.85f,0.45f);
            m_mnuItms[1,2].setAimedScaling(-(20),70,0.90f,0.45f);

            m_mnuItms[2,0].setAimedScaling(0,0,0.85f,0.45f);
            m_mnuItms[2,1].setAimedScaling(-(20+-3),0,0.85f,0.45f);
            m_mnuItms[2,2].setAimedScaling(-(20),0,0.85f,0.45f);
        }
        else if(this.m_currentMenuItemRow==1&&
            this.m_currentMenuItemCol==0)
        {
            m_mnuItms[0,0].setAimedScaling(20,0,0.90f,0.45f);
            m_mnuItms[0,1].setAimedScaling(20+-3,0,0.85f,0.45f);
            m_mnuItms[0,2].setAimedScaling(0,0,0.85f,0.45f);

            m_mnuItms[1,0].setAimedScaling(0,0,1.0f,1.0f);
            m_mnuItms[1,1].setAimedScaling(20+-3,0,0.85f,0.85f);
            m_mnuItms[1,2].setAimedScaling(0,0,0.85f,0.70f);

            m_mnuItms[2,0].setAimedScaling(20,0,0.90f,0.45f);
            m_mnuItms[2,1].setAimedScaling(20+-3,0,0.85f,0.45f);
            m_mnuItms[2,2].setAimedScaling(0,0,0.85f,0.45f);
        }
        else if(this.m_currentMenuItemRow==1&&
            this.m_currentMenuItemCol==1)
        {
            m_mnuItms[0,0].setAimedScaling(0,0,0.85f,0.45f);
            m_mnuItms[0,1].setAimedScaling(0,0,0.90f,0.45f);
            m_mnuItms[0,2].setAimedScaling(0,0,0.85f,0.45f);

            m_mnuItms[1,0].setAimedScaling(0,0,0.85f,0.85f);
            m_mnuItms[1,1].setAimedScaling(0,0,1.0f,1.0f);
            m_mnuItms[1,2].setAimedScaling(0,0,0.85f,0.85f);

            m_mnuItms[2,0].setAimedScaling(0,0,0.85f,0.45f);
            m_mnuItms[2,1].setAimedScaling(0,0,0.90f,0.45f);
            m_mnuItms[2,2].setAimedScaling(0,0,0.85f,0.45f);
        }
        else if(this.m_currentMenuItemRow==1&&
            this.m_currentMenuItemCol==2)
        {
            m_mnuItms[0,0].setAimedScaling(0,0,0.85f,0.45f);
            m_mnuItms[0,1].setAimedScaling(-(20+-3),0,0.85f,0.45f);
            m_mnuItms[0,2].setAimedScaling(-(20),0,0.90f,0.45f);

            m_mnuItms[1,0].setAimedScaling(0,0,0.85f,0.70f);
            m_mnuItms[1,1].setAimedScaling(-(20+-3),0,0.85f,0.85f);
            m_mnuItms[1,2].setAimedScaling(0,0,1.0f,1.0f);

            m_mnuItms[2,0].setAimedScaling(0,0,0.85f,0.45f);
            m_mnuItms[2,1].setAimedScaling(-(20+-3),0,0.85f,0.45f);
            m_mnuItms[2,2].setAimedScaling(-(20),0,0.90f,0.45f);
        }
        else if(this.m_currentMenuItemRow==2&&
            this.m_currentMenuItemCol==0)
        {
            m_mnuItms[0,0].setAimedScaling(20,0,0.85f,0.45f);
            m_mnuItms[0,1].setAimedScaling(20+-3,0,0.85f,0.45f);
            m_mnuItms[0,2].setAimedScaling(0,0,0.85f,0.45f);

            m_mnuItms[1,0].setAimedScaling(20,-70,0.90f,0.45f);
            m_mnuItms[1,1].setAimedScaling(20+-3,-70,0.85f,0.45f);
            m_mnuItms[1,2].setAimedScaling(0,-70,0.85f,0.45f);

            m_mnuItms[2,0].setAimedScaling(0,0,1.0f,1.0f);
            m_mnuItms[2,1].setAimedScaling(20+-3,0-40,0.85f,0.85f);
            m_mnuItms[2,2].setAimedScaling(0,0-40,0.85f,0.70f);
        }
        else if(this.m_currentMenuItemRow==2&&
            this.m_currentMenuItemCol==1)
        {
            m_mnuItms[0,0].setAimedScaling(0,0,0.85f,0.45f);
            m_mnuItms[0,1].setAimedScaling(0,0,0.85f,0.45f);
            m_mnuItms[0,2].setAimedScaling(0,0,0.85f,0.45f);

            m_mnuItms[1,0].setAimedScaling(0,-70,0.85f,0.45f);
            m_mnuItms[1,1].setAimedScaling(0,-70,0.90f,0.45f);
            m_mnuItms[1,2].setAimedScaling(0,-70,0.85f,0.45f);

            m_mnuItms[2,0].setAimedScaling(0,0-40,0.85f,0.70f);
            m_mnuItms[2,1].setAimedScaling(0,0,1.0f,1.0f);
            m_mnuItms[2,2].setAimedScaling(0,0-40,0.85f,0.70f);
        }
        else if(this.m_currentMenuItemRow==2&&
            this.m_currentMenuItemCol==2)
        {
            m_mnuItms[0,0].setAimedScaling(0,0,0.85f,0.45f);
            m_mnuItms[0,1].setAimedScaling(-(20+-3),0,0.85f,0.45f);
            m_mnuItms[0,2].setAimedScaling(-(20),0,0.85f,0.45f);

            m_mnuItms[1,0].setAimedScaling(0,-70,0.85f,0.45f);
            m_mnuItms[1,1].setAimedScaling(-(20+-3),-70,0.85f,0.45f);
            m_mnuItms[1,2].setAimedScaling(-(20),-70,0.90f,0.45f);

            m_mnuItms[2,0].setAimedScaling(0,0-40,0.85f,0.70f);
            m_mnuItms[2,1].setAimedScaling(-(20+-3),0-40,0.85f,0.85f);
            m_mnuItms[2,2].setAimedScaling(0,0,1.0f,1.0f);
        }

        //Affichage du menu
        for (int x = 0; x <= 2; x++)
        {
            // x walks rows and y walks columns. The eight unselected items are drawn here, and the
            // selected one is skipped so the call below draws it after all the others.
            for (int y = 0; y <= 2; y++)
            {
                bool isRow = (x == this.m_currentMenuItemRow);
                bool isCol = (y == this.m_currentMenuItemCol);
                bool isSelected = isRow && isCol;
                if (!isSelected)
                {
                    this.m_mnuItms[x, y].Draw(isSelected);
                }
            }
        }
        this.m_mnuItms[this.m_currentMenuItemRow,
            this.m_currentMenuItemCol
            ].Draw(true);
        
        //Affichage des conseils
        RenderObject.RenderObj.DrawSpriteFixed(this.posAideX1, posAideY2,
            this.m_gameData.TileSets["boutonB"].GetTile(0, 0).getPixelRectangle,
            1, 1, 128, 128, 128, 255, 0f, emptyRotCenter);
        // m_vecTravail is reused for each hint label instead of allocating a Vector2, and each
        // label starts 35 pixels right of its button sprite.
        m_vecTravail.Y = posAideY2;
        m_vecTravail.X = this.posAideX1 + 35;
        RenderObject.RenderObj.DrawTextEntoure(m_vecTravail,
            ": Return to main menu", Color.White, Color.Black);

        RenderObject.RenderObj.DrawSpriteFixed(this.posAideX3, posAideY2,
            this.m_gameData.TileSets["boutonY"].GetTile(0, 0).getPixelRectangle,
            1, 1, 128, 128, 128, 255, 0f, emptyRotCenter);
        m_vecTravail.Y = posAideY2;
        m_vecTravail.X = this.posAideX3 + 35;
        RenderObject.RenderObj.DrawTextEntoure(m_vecTravail,
            ": Watch Replay", Color.White, Color.Black);
        
    }
    #endregion Affichage
    #endregion Methodes
    #region Membres
    /// <summary>
    /// The selected cell; HandleInput's wrap-around keeps each index within 0 to 2.
    /// </summary>
    private int m_currentMenuItemRow;
    private int m_currentMenuItemCol;
    /// <summary>
    /// The tick before which the idle branch of HandleInput ignores keys.
    /// </summary>
    private long m_tickToFirstEnter;
    
    private int posAideY1;
    private int posAideY2;
    private int posAideX1;
    private int posAideX2;
    private int posAideX3;
    private int posAideX4;

    #region Infos Menus
    /// <summary>
    /// The requested grid area is centered on the back buffer; the ROW and COL values are each
    /// cell's offset from its top-left corner.
    /// </summary>
    private const int REQ_WIDTH = 800;
    private const int REQ_HEIGHT = 500;
    private const int ROW_1 = 0;
    private const int ROW_2 = 250;
    private const int ROW_3 = 500;
    private const int COL_1 = 0;
    private const int COL_2 = 400;
    private const int COL_3 = 800;
    #endregion Infos Menus

    /// <summary>
    /// Indexed [row, column] and filled by initMenus.
    /// </summary>
    private TeachingSelectMenuItem[,] m_mnuItms = new TeachingSelectMenuItem[3,3];

    
    
    private Vector2 m_vecTravail=new Vector2(0f,0f);
    /// <summary>
    /// A shared zero rotation center for the hint sprites.
    /// </summary>
    private static Vector2 emptyRotCenter = new Vector2(0f, 0f);

    ///<summary>
    ///TIME_TO_WAIT_FOR_REPLAY_MODE=Duree d'attente pendant laquelle le menu
    ///        s'affiche tout seul. Au delà, si aucun event ne vient
    ///        perturber l'utilisateur, celui-ci entre dans le mode
    ///        replay puis fait defiler les divers levels.
    ///</summary>
    public const long TIME_TO_WAIT_FOR_REPLAY_MODE = 100000000;

    private bool m_isTrial;
    #endregion Membres
}
