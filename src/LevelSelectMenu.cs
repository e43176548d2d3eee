/*
 * Shows a 3x3 grid of level choices and lets the player move between them, change each level's
 * difficulty, and start a game or a stored replay; after a stretch without input it switches to a
 * replay caption. The constructor and initMenus build the nine LevelSelectMenuItem objects from
 * the back-buffer size and the unlocked difficulty range that dataReps reports for each level.
 * HandleInput updates the selection and sets GameData request flags. Draw lays out every item
 * around the current row and column and prints the button help. Both share lastKeyPressTick and
 * m_tickAtLastInput inherited from Menu: the first drives the idle state, the second spaces
 * repeated inputs by 0.3 s.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

public class LevelSelectMenu : Menu
{
    
    /// <summary>
    /// Size of the grid layout; half the difference from the back-buffer size centres it (shiftX
    /// and shiftY).
    /// </summary>
    private const int REQ_WIDTH = 800;
    private const int REQ_HEIGHT = 500;
    private const int ROW_1 = 0;
    /// <summary>
    /// Offset of the middle row; initMenus places rows at 0, ROW_2 and 500 and columns at 0, COL_2
    /// and 800 from the centring shift.
    /// </summary>
    private const int ROW_2 = 250;
    private const int ROW_3 = 500;
    private const int COL_1 = 0;
    private const int COL_2 = 400;
    private const int COL_3 = 800;

    /// <summary>
    /// Idle limit, ten seconds in TimeSpan ticks. Once modGame.Now().Ticks minus lastKeyPressTick
    /// exceeds it, HandleInput only watches for a key to leave that state and Draw shows only the
    /// replay caption.
    /// </summary>
    public const long TIME_TO_WAIT_FOR_REPLAY_MODE = TimeSpan.TicksPerSecond * 10;

    // menu state
    private int m_currentMenuItemRow;
    private int m_currentMenuItemCol;
    /// <summary>
    /// Indexed [row, col], both 0..2. Arrow navigation skips an item whose m_maximumDifficulty is
    /// 0.
    /// </summary>
    private LevelSelectMenuItem[,] m_mnuItms = new LevelSelectMenuItem[3, 3];

    private static Vector2 emptyRotCenter = new Vector2(0.0f, 0.0f);
    /// <summary>
    /// Earliest tick at which a key press can end the idle state; set in the constructor.
    /// </summary>
    private long m_tickToFirstEnter;

    /// <summary>
    /// Help-line anchors: the Y values are 160 and 130 pixels above the bottom of the back buffer,
    /// and posAideX1/posAideX3 hold the icon positions of the left and right help columns, COL_2
    /// apart.
    /// </summary>
    private int posAideY1;
    private int posAideY2;
    private int posAideX1;
    private int posAideX2;
    private int posAideX3;
    private int posAideX4;

    /// <summary>
    /// Trial flag seen at construction; HandleInput compares it with Guide.IsTrialMode to notice
    /// the change to full mode.
    /// </summary>
    private bool m_isTrial;
    private Microsoft.Xna.Framework.Vector2 m_vecTravail = new Microsoft.Xna.Framework.Vector2(0.0f, 0.0f);

    /// <summary>
    /// pSelectedRow, pSelectedCol and pSelectedDifficulty restore a selection. pReplayMode, as
    /// passed by the Go branch of HandleInput, starts the menu idle and delays the first accepted
    /// key.
    /// </summary>
    public LevelSelectMenu(GameData pGameData, bool pReplayMode, int pSelectedRow, int pSelectedCol, modConst.Difficulty pSelectedDifficulty): base(pGameData)
    {
        m_isTrial = Guide.IsTrialMode; // En version d'essai, on n'a pas accès à tous les niveaux
    
        // set input variables to simulate a long wait

        if(pReplayMode)
        {
            // Moving the inherited lastKeyPressTick back by the whole idle limit makes the
            // elapsed-time test in HandleInput and Draw pass at once, relative to its prior value.
            lastKeyPressTick -= TIME_TO_WAIT_FOR_REPLAY_MODE;
        }
        else
        {
            lastKeyPressTick = modGame.Now().Ticks;
        }

        // 3000000 ticks is 0.3 s at TimeSpan.TicksPerSecond (10,000,000). Replay mode adds 5000000
        // ticks (0.5 s), so no key can leave the idle state for 0.8 s.
        m_tickToFirstEnter = modGame.Now().Ticks + 3000000L;

        if(pReplayMode)
        {
            m_tickToFirstEnter += 5000000L;
        }

        int cameraWidth =RenderObject.GameXNA.getPreferredBackBufferWidth();
        // Example: a 1280-wide back buffer gives shiftX = (1280 - 800) / 2 = 240, so posAideX1 =
        // 340, posAideX2 = 440, posAideX3 = 740 and posAideX4 = 940. A height of 720 gives
        // posAideY1 = 560 and posAideY2 = 590.
        int shiftX = (cameraWidth - REQ_WIDTH) / 2;
        this.posAideY1 = RenderObject.GameXNA.getPreferredBackBufferHeight()-160;
        this.posAideY2 = RenderObject.GameXNA.getPreferredBackBufferHeight()-130;
        this.posAideX1 = shiftX + 100;
        this.posAideX2 = shiftX + 200;
        this.posAideX3 = this.posAideX1 + COL_2;
        this.posAideX4 = this.posAideX3 + 200;

        // The items must exist before the selected difficulty below is written into one of them.
        initMenus();

        // Used as given: the values must be 0..2 or the array access below throws. A cell whose
        // m_maximumDifficulty is 0 can still be selected this way.
        m_currentMenuItemRow = pSelectedRow;
        m_currentMenuItemCol = pSelectedCol;

        // None keeps whatever default difficulty the item received when it was built.
        if(pSelectedDifficulty != modConst.Difficulty.None)
        {
            m_mnuItms[m_currentMenuItemRow,m_currentMenuItemCol].m_currentDifficulty = pSelectedDifficulty;
        }
        
    }

    // create the menu items
    private void initMenus()
    {
        // Builds all nine items and replaces any already present. When HandleInput calls this
        // again after the trial change, every difficulty chosen with X or Y is replaced by what
        // the new item starts with.
        int cameraWidth =RenderObject.GameXNA.getPreferredBackBufferWidth();
        int cameraHeight= RenderObject.GameXNA.getPreferredBackBufferHeight();
        int shiftX = (cameraWidth - REQ_WIDTH) / 2;
        int shiftY = (cameraHeight - REQ_HEIGHT) / 2;
        // The grid sits 40 pixels above centre. With a 720-high buffer, shiftY = (720 - 500) / 2 -
        // 40 = 70, so the rows start at y 70, 320 and 570.
        shiftY = -40+shiftY;

        // Each item gets a level name, which is the key later passed to LevelFactory and dataReps,
        // and a display label. It also gets its grid position and a second vector whose signs
        // follow the cell's side of the grid: negative for left or top, zero for the centre,
        // positive for right or bottom. Then come the shared frame tile set twice, its image tile
        // set, and the unlocked difficulty range for that level name.
        m_mnuItms[0,0] = new LevelSelectMenuItem(m_gameData, true,"Classic","Classic", new Microsoft.Xna.Framework.Vector2((float)(0+shiftX), (float)(0+shiftY))
            , new Microsoft.Xna.Framework.Vector2(-200+46,-200+60)
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelImage_Classic240_120"]
            , m_gameData.dataReps.getMinimumUnlockedDifficulty("Classic")
            , m_gameData.dataReps.getMaximumUnlockedDifficulty("Classic")) ;

        m_mnuItms[0,1] = new LevelSelectMenuItem(m_gameData,true,"Atomic","Atomic", new Microsoft.Xna.Framework.Vector2((float)(COL_2+shiftX), (float)(0+shiftY))
            , new Microsoft.Xna.Framework.Vector2(0,-200+60)
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelImage_Atomic240_120"]
            , m_gameData.dataReps.getMinimumUnlockedDifficulty("Atomic")
            , m_gameData.dataReps.getMaximumUnlockedDifficulty("Atomic")) ;

        // The three right-column items pass false as the second argument; the other six pass true.
        m_mnuItms[0,2] = new LevelSelectMenuItem(m_gameData, false,"BossTrain","Train Boss", new Microsoft.Xna.Framework.Vector2((float)(800+shiftX), (float)(0+shiftY))
            , new Microsoft.Xna.Framework.Vector2(200-46,-200+60)
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelImage_BossTrain240_120"]
            , m_gameData.dataReps.getMinimumUnlockedDifficulty("BossTrain")
            , m_gameData.dataReps.getMaximumUnlockedDifficulty("BossTrain")) ;

        m_mnuItms[1,0] = new LevelSelectMenuItem(m_gameData,true,"ClassicFish","Classic Fish", new Microsoft.Xna.Framework.Vector2((float)(0+shiftX), (float)(ROW_2+shiftY))
            , new Microsoft.Xna.Framework.Vector2(-200+46,0)
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelImage_ClassicFish240_120"]
            , m_gameData.dataReps.getMinimumUnlockedDifficulty("ClassicFish")
            , m_gameData.dataReps.getMaximumUnlockedDifficulty("ClassicFish")) ;

        m_mnuItms[1,1] = new LevelSelectMenuItem(m_gameData,true,"AtomicFish","Atomic Fish", new Microsoft.Xna.Framework.Vector2((float)(COL_2+shiftX), (float)(ROW_2+shiftY))
            , new Microsoft.Xna.Framework.Vector2(0,0)
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelImage_AtomicFish240_120"]
            , m_gameData.dataReps.getMinimumUnlockedDifficulty("AtomicFish")
            , m_gameData.dataReps.getMaximumUnlockedDifficulty("AtomicFish")) ;

        m_mnuItms[1,2] = new LevelSelectMenuItem(m_gameData,false,"BossSnake","Snake Boss", new Microsoft.Xna.Framework.Vector2((float)(800+shiftX), (float)(ROW_2+shiftY))
            , new Microsoft.Xna.Framework.Vector2(200-46,0)
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelImage_BossSnake240_120"]
            , m_gameData.dataReps.getMinimumUnlockedDifficulty("BossSnake")
            , m_gameData.dataReps.getMaximumUnlockedDifficulty("BossSnake")) ;

        m_mnuItms[2,0] = new LevelSelectMenuItem(m_gameData,true,"ClassicSpider","Classic Spider", new Microsoft.Xna.Framework.Vector2((float)(0+shiftX), (float)(500+shiftY))
            , new Microsoft.Xna.Framework.Vector2(-200+46,200-60)
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelImage_ClassicSpider240_120"]
            , m_gameData.dataReps.getMinimumUnlockedDifficulty("ClassicSpider")
            , m_gameData.dataReps.getMaximumUnlockedDifficulty("ClassicSpider")) ;

        m_mnuItms[2,1] = new LevelSelectMenuItem(m_gameData,true,"AtomicSpider","Atomic Spider", new Microsoft.Xna.Framework.Vector2((float)(COL_2+shiftX), (float)(500+shiftY))
            , new Microsoft.Xna.Framework.Vector2(0,200-60)
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelImage_AtomicSpider240_120"]
            , m_gameData.dataReps.getMinimumUnlockedDifficulty("AtomicSpider")
            , m_gameData.dataReps.getMaximumUnlockedDifficulty("AtomicSpider")) ;

        // This cell uses the level name "Spider" for LevelFactory and dataReps while its image
        // tile set is the BossSpider one.
        m_mnuItms[2,2] = new LevelSelectMenuItem(m_gameData,false,"Spider","Spider Boss", new Microsoft.Xna.Framework.Vector2((float)(shiftX+800), (float)(500+shiftY))
            , new Microsoft.Xna.Framework.Vector2(200-46,200-60)
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelFrameBack308_251"]
            , m_gameData.TileSets["LevelImage_BossSpider240_120"]
            , m_gameData.dataReps.getMinimumUnlockedDifficulty("Spider")
            , m_gameData.dataReps.getMaximumUnlockedDifficulty("Spider")) ;

    }

    /// <summary>
    /// Order of steps: the trial check, the idle state (which returns early), the Start check, then
    /// one else-if chain in which only the first matching input is handled per call.
    /// </summary>
    public override void HandleInput()
    {
        // When Guide.IsTrialMode turns false while this menu is open, the items are rebuilt so
        // each level's unlocked difficulty range is read again.
        if(this.m_isTrial && !Guide.IsTrialMode)
        {
            this.m_isTrial = false;
            this.initMenus(); // refresh levels
        }
        // In the idle state nothing is polled until m_tickToFirstEnter. After that any key
        // refreshes lastKeyPressTick, ending the idle state on the next call, and sets
        // m_tickAtLastInput so Start and Back ignore input for the next 0.3 s.
        if(modGame.Now().Ticks - lastKeyPressTick > TIME_TO_WAIT_FOR_REPLAY_MODE)
        {
            if(modGame.Now().Ticks >= m_tickToFirstEnter)
            {
                m_gameData.getAllGamePadsReader.Poll();
                if(m_gameData.getAllGamePadsReader.hasAKeyPressed())
                {
                    lastKeyPressTick = modGame.Now().Ticks;
                    m_tickAtLastInput = modGame.Now().Ticks;
                }
            }
            return;
        }

        // Any key counts as activity and restarts the idle countdown, even one that maps to no
        // action.
        m_gameData.getAllGamePadsReader.Poll();

        if(m_gameData.getAllGamePadsReader.hasAKeyPressed())
        {
            lastKeyPressTick = modGame.Now().Ticks;
        }

        // Start button
        if((m_gameData.getAllGamePadsReader.FreshKeypress(13)) && (m_tickAtLastInput + 3000000L < modGame.Now().Ticks))
        {
            // Start is checked apart from the chain below, so a later branch can still run in the
            // same call. It is ignored within 0.3 s of the last handled input. Otherwise it sets
            // the flags that leave the menu and asks LevelFactory for the selected level at its
            // current difficulty.
            LevelSelectMenuItem currentItem = m_mnuItms[m_currentMenuItemRow,m_currentMenuItemCol];
            m_gameData.ExitGame = true;
            m_gameData.newRealGameRequested = true;
            m_gameData.CurrentMenu = null;
            m_gameData.requestedLevel = LevelFactory.createLevel(currentItem.m_levelName ,currentItem.m_currentDifficulty,m_gameData);
        }

        // Back button
        if (m_gameData.getAllGamePadsReader.FreshKeypress(66))
        {
            // Back opens the else-if chain. A Back press within 0.3 s of the last input is
            // dropped, and the mouse, difficulty, replay and arrow branches still do not run in
            // that call.
            if (m_tickAtLastInput + 3000000L < modGame.Now().Ticks)
            {
                // back button
                Menu mnuNouveauMenu = new MainMenu(m_gameData, false);
                m_gameData.CurrentMenu = mnuNouveauMenu;
            }
        }
        // Mouse
        else if (clickMouseDownedItem)
        {
                // The pending mouse item is cleared, and CurrentMenu set to null, before Click, so
                // a menu that Click installs is not overwritten here.
                clickMouseDownedItem = false;
                MenuItem mnuOnMouseDown = m_MenuItemOfMouseDown;
                m_MenuItemOfMouseDown = null;

                m_gameData.CurrentMenu = null;
                mnuOnMouseDown.Click();
        }
        // X button
        else if ((m_gameData.getAllGamePadsReader.FreshKeypress(88))
            || (m_gameData.getAllGamePadsReader.FreshKeypress(82))
            || (m_gameData.getAllGamePadsReader.FreshKeypress(83)))
        {
                // Any of the three key codes moves the difficulty up one step with no 0.3 s wait
                // and records the time for the Start, Back and held-arrow checks. Example: with
                // minimum 1, maximum 3 and current 3, i becomes 4, exceeds 3 and wraps to 1.
                m_tickAtLastInput = modGame.Now().Ticks;

                // X button
                {
                    LevelSelectMenuItem currentItem = m_mnuItms[m_currentMenuItemRow,m_currentMenuItemCol];
                    int i = ((int)currentItem.m_currentDifficulty)+1;
                    if(i > (int)currentItem.m_maximumDifficulty)
                    {
                        i = (int)currentItem.m_minimumDifficulty;
                    }
                    currentItem.m_currentDifficulty = (modConst.Difficulty) i;

                }
        }
        // Y button
        else if ((m_gameData.getAllGamePadsReader.FreshKeypress(76))
            || (m_gameData.getAllGamePadsReader.FreshKeypress(77)))
        {
                // Same as above in the other direction: below the minimum it wraps to the maximum.
                // For example, minimum 1 and current 1 give 0, which becomes the maximum.
                m_tickAtLastInput = modGame.Now().Ticks;

                // Y button
                {
                    LevelSelectMenuItem currentItem = m_mnuItms[m_currentMenuItemRow,m_currentMenuItemCol];
                    int i = ((int)currentItem.m_currentDifficulty)-1;
                    if(i < (int)currentItem.m_minimumDifficulty)
                    {
                        i = ((int)currentItem.m_maximumDifficulty);
                    }
                    currentItem.m_currentDifficulty = (modConst.Difficulty) i;

                }
        }

        // Go
        else if ((m_gameData.getAllGamePadsReader.FreshKeypress(89)))
        {
                // Looks up a stored replay for the selected level and difficulty; if none exists
                // the press does nothing. Otherwise it requests the replay file and installs a new
                // menu in replay mode that keeps the current cell and difficulty.
                LevelSelectMenuItem currentItem = m_mnuItms[m_currentMenuItemRow,m_currentMenuItemCol];

                ReplayDataSet replayHeader = m_gameData.dataReps.getReplayHeader(currentItem.m_levelName, currentItem.m_currentDifficulty);

                if(replayHeader.getExists)
                {
                    m_gameData.ExitGame = true;
                    m_gameData.newReplayGameRequested = true;
                    m_gameData.requestedReplayFileName = replayHeader.getFileName;
                    m_gameData.CurrentMenu = new LevelSelectMenu(m_gameData, true ,m_currentMenuItemRow ,m_currentMenuItemCol ,currentItem.m_currentDifficulty);
                }
            
        }

        // Arrow keys
        else if(m_gameData.getAllGamePadsReader.Keypress(40)) // arrow_down
        {
            // Keypress is true while the key is held, FreshKeypress only on the new press. A new
            // press moves at once; a held key repeats once 0.3 s after the last input. The loop
            // steps down with wrap-around past cells whose m_maximumDifficulty is 0; for example,
            // from row 1 with row 2 at 0, it lands on row 0.
            if((m_tickAtLastInput + 3000000L < modGame.Now().Ticks) || (m_gameData.getAllGamePadsReader.FreshKeypress(40)))
            {
                m_tickAtLastInput = modGame.Now().Ticks;

                // jump invalid menus
                do
                {
                    ++m_currentMenuItemRow;
                    if (m_currentMenuItemRow > 2)
                    {
                        m_currentMenuItemRow = 0;
                    }
                }while((m_mnuItms[m_currentMenuItemRow,m_currentMenuItemCol].m_maximumDifficulty == 0));
            }
        }
        else if (m_gameData.getAllGamePadsReader.Keypress(38))
        {
            // Up uses the same timing, stepping the row back and wrapping from 0 to 2 past cells
            // with a maximum difficulty of 0.
            if((m_tickAtLastInput + 3000000L < modGame.Now().Ticks) || (m_gameData.getAllGamePadsReader.FreshKeypress(38)))
            {
                m_tickAtLastInput = modGame.Now().Ticks;

                // jump invalid menus
                do
                {
                    --m_currentMenuItemRow;
                    if (m_currentMenuItemRow < 0)
                    {
                        m_currentMenuItemRow = 2;
                    }
                }while((m_mnuItms[m_currentMenuItemRow,m_currentMenuItemCol].m_maximumDifficulty == 0));
            }
        }
        else if (m_gameData.getAllGamePadsReader.Keypress(37))
        {
            // Left uses the same timing, moving the column back and wrapping from 0 to 2.
            if((m_tickAtLastInput + 3000000L < modGame.Now().Ticks) || (m_gameData.getAllGamePadsReader.FreshKeypress(37)))
            {
                m_tickAtLastInput = modGame.Now().Ticks;

                // jump invalid menus
                do
                {
                    --m_currentMenuItemCol;
                    if (m_currentMenuItemCol < 0)
                    {
                        m_currentMenuItemCol = 2;
                    }
                }while((m_mnuItms[m_currentMenuItemRow,m_currentMenuItemCol].m_maximumDifficulty == 0));
            }
        }
        else if (m_gameData.getAllGamePadsReader.Keypress(39)) // arrow_right
        {
            // Right uses the same timing, moving the column forward and wrapping from 2 to 0.
            if((m_tickAtLastInput + 3000000L < modGame.Now().Ticks) || (m_gameData.getAllGamePadsReader.FreshKeypress(39)))
            {
                m_tickAtLastInput = modGame.Now().Ticks;

                // jump invalid menus
                do
                {
                    ++m_currentMenuItemCol;
                    if (m_currentMenuItemCol > 2)
                    {
                        m_currentMenuItemCol = 0;
                    }
                }while((m_mnuItms[m_currentMenuItemRow,m_currentMenuItemCol].m_maximumDifficulty == 0));
            }
        }
    }

    /// <summary>
    /// Sets a target layout for every item from the selected cell, draws the grid with the selected
    /// item last, then the four button help lines.
    /// </summary>
    public override void Draw()
    {
        // In the idle state only the replay caption is drawn, naming the level and difficulty of
        // m_gameData.CurrentLevel; the grid and help are skipped.
        if(modGame.Now().Ticks - lastKeyPressTick  > TIME_TO_WAIT_FOR_REPLAY_MODE)
        {
            RenderObject.RenderObj.DrawTextEntoure(new Vector2(250,RenderObject.GameXNA.getPreferredBackBufferHeight()-130)
                , "Replay : "+LevelFactory.getLevelNameForUser(m_gameData.CurrentLevel.Name)
                + " - "+LevelFactory.getDifficultyNameForUser(m_gameData.CurrentLevel.Difficulty)
                + " (Press any button to return to menu)"
                , Color.LightBlue, Color.Black);

            return;
        }

        // One branch per selected cell gives each of the nine items four values for
        // setAimedScaling. The selected item gets (0, 0, 1.0, 1.0) and the others smaller third
        // and fourth values. The signs mirror the selection: with the top-left cell selected every
        // first and second value is zero or positive, with the bottom-right one zero or negative.
        if((m_currentMenuItemRow == 0) && (m_currentMenuItemCol == 0))
        {
            m_mnuItms[0,0].setAimedScaling(0, 0, 1.0f, 1.0f);
            m_mnuItms[0,1].setAimedScaling(17, 15, 0.83f, 0.85f);
            m_mnuItms[0,2].setAimedScaling(0, 35, 0.83f, 0.7f);
            m_mnuItms[1,0].setAimedScaling(10, 65, 0.9f, 0.45f);
            m_mnuItms[1,1].setAimedScaling(17, 65, 0.83f, 0.45f);
            m_mnuItms[1,2].setAimedScaling(0, 65, 0.83f, 0.45f);
            m_mnuItms[2,0].setAimedScaling(20, 0, 0.83f, 0.45f);
            m_mnuItms[2,1].setAimedScaling(17, 0, 0.83f, 0.45f);
            m_mnuItms[2,2].setAimedScaling(0, 0, 0.83f, 0.45f);
            
        }            
        else if((m_currentMenuItemRow == 0) && (m_currentMenuItemCol == 1))
        {
            m_mnuItms[0,0].setAimedScaling(0, 25, 0.83f, 0.85f);
            m_mnuItms[0,1].setAimedScaling(0, 0, 1.0f, 1.0f);
            m_mnuItms[0,2].setAimedScaling(0, 25, 0.83f, 0.85f);
            m_mnuItms[1,0].setAimedScaling(0, 65, 0.83f, 0.45f);
            m_mnuItms[1,1].setAimedScaling(0, 65, 0.9f, 0.45f);
            m_mnuItms[1,2].setAimedScaling(0, 65, 0.83f, 0.45f);
            m_mnuItms[2,0].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[2,1].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[2,2].setAimedScaling(0, 0, 0.83f, 0.45f);
        }            
        else if((m_currentMenuItemRow == 0) && (m_currentMenuItemCol == 2))
        {
            m_mnuItms[0, 0].setAimedScaling(0, 35, 0.83f, 0.7f);
            m_mnuItms[0, 1].setAimedScaling(-17, 15, 0.83f, 0.85f);
            m_mnuItms[0, 2].setAimedScaling(0, 0, 1.0f, 1.0f);
            m_mnuItms[1, 0].setAimedScaling(0, 65, 0.83f, 0.45f);
            m_mnuItms[1, 1].setAimedScaling(-17, 65, 0.83f, 0.45f);
            m_mnuItms[1, 2].setAimedScaling(-10, 65, 0.9f, 0.45f);
            m_mnuItms[2, 0].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[2, 1].setAimedScaling(-17, 0, 0.83f, 0.45f);
            m_mnuItms[2, 2].setAimedScaling(-20, 0, 0.83f, 0.45f);
        }
        else if((m_currentMenuItemRow == 1) && (m_currentMenuItemCol == 0))
        {
            m_mnuItms[0, 0].setAimedScaling(10, 0, 0.9f, 0.45f);
            m_mnuItms[0, 1].setAimedScaling(17, 0, 0.83f, 0.45f);
            m_mnuItms[0, 2].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[1, 0].setAimedScaling(0, 0, 1.0f, 1.0f);
            m_mnuItms[1, 1].setAimedScaling(17, 0, 0.83f, 0.85f);
            m_mnuItms[1, 2].setAimedScaling(0, 0, 0.83f, 0.7f);
            m_mnuItms[2, 0].setAimedScaling(10, 0, 0.9f, 0.45f);
            m_mnuItms[2, 1].setAimedScaling(17, 0, 0.83f, 0.45f);
            m_mnuItms[2, 2].setAimedScaling(0, 0, 0.83f, 0.45f);
        }
        else if((m_currentMenuItemRow == 1) && (m_currentMenuItemCol == 1))
        {
            m_mnuItms[0, 0].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[0, 1].setAimedScaling(0, 0, 0.9f, 0.45f);
            m_mnuItms[0, 2].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[1, 0].setAimedScaling(0, 0, 0.83f, 0.85f);
            m_mnuItms[1, 1].setAimedScaling(0, 0, 1.0f, 1.0f);
            m_mnuItms[1, 2].setAimedScaling(0, 0, 0.83f, 0.85f);
            m_mnuItms[2, 0].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[2, 1].setAimedScaling(0, 0, 0.9f, 0.45f);
            m_mnuItms[2, 2].setAimedScaling(0, 0, 0.83f, 0.45f);
        }
        else if((m_currentMenuItemRow == 1) && (m_currentMenuItemCol == 2))
        {
            m_mnuItms[0, 0].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[0, 1].setAimedScaling(-17, 0, 0.83f, 0.45f);
            m_mnuItms[0, 2].setAimedScaling(-10, 0, 0.9f, 0.45f);
            m_mnuItms[1, 0].setAimedScaling(0, 0, 0.83f, 0.7f);
            m_mnuItms[1, 1].setAimedScaling(-17, 0, 0.83f, 0.85f);
            m_mnuItms[1, 2].setAimedScaling(0, 0, 1.0f, 1.0f);
            m_mnuItms[2, 0].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[2, 1].setAimedScaling(-17, 0, 0.83f, 0.45f);
            m_mnuItms[2, 2].setAimedScaling(-10, 0, 0.9f, 0.45f);
        }
        else if((m_currentMenuItemRow == 2) && (m_currentMenuItemCol == 0))
        {
            m_mnuItms[0,0].setAimedScaling(20, 0, 0.83f, 0.45f);
            m_mnuItms[0,1].setAimedScaling(17, 0, 0.83f, 0.45f);
            m_mnuItms[0,2].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[1,0].setAimedScaling(10, -65, 0.9f, 0.45f);
            m_mnuItms[1,1].setAimedScaling(17, -65, 0.83f, 0.45f);
            m_mnuItms[1,2].setAimedScaling(0, -65, 0.83f, 0.45f);
            m_mnuItms[2,0].setAimedScaling(0, 0, 1.0f, 1.0f);
            m_mnuItms[2,1].setAimedScaling(17, -15, 0.83f, 0.85f);
            m_mnuItms[2,2].setAimedScaling(0, -35, 0.83f, 0.7f);
        }
        else if((m_currentMenuItemRow == 2) && (m_currentMenuItemCol == 1))
        {
            m_mnuItms[0,0].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[0,1].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[0,2].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[1,0].setAimedScaling(0, -65, 0.83f, 0.45f);
            m_mnuItms[1,1].setAimedScaling(0, -65, 0.9f, 0.45f);
            m_mnuItms[1,2].setAimedScaling(0, -65, 0.83f, 0.45f);
            m_mnuItms[2,0].setAimedScaling(0, -25, 0.83f, 0.85f);
            m_mnuItms[2,1].setAimedScaling(0, 0, 1.0f, 1.0f);
            m_mnuItms[2,2].setAimedScaling(0, -25, 0.83f, 0.85f);
        }
        else if((m_currentMenuItemRow == 2) && (m_currentMenuItemCol == 2))
        {
            m_mnuItms[0,0].setAimedScaling(0, 0, 0.83f, 0.45f);
            m_mnuItms[0,1].setAimedScaling(-17, 0, 0.83f, 0.45f);
            m_mnuItms[0,2].setAimedScaling(-20, 0, 0.83f, 0.45f);
            m_mnuItms[1,0].setAimedScaling(0, -65, 0.83f, 0.45f);
            m_mnuItms[1,1].setAimedScaling(-17, -65, 0.83f, 0.45f);
            m_mnuItms[1,2].setAimedScaling(-10, -65, 0.9f, 0.45f);
            m_mnuItms[2,0].setAimedScaling(0, -35, 0.83f, 0.7f);
            m_mnuItms[2,1].setAimedScaling(-17, -15, 0.83f, 0.85f);
            m_mnuItms[2,2].setAimedScaling(0, 0, 1.0f, 1.0f);
        }


        // Every item except the selected one is drawn here, each passed false.
        for(int lRow = 0 ; lRow<=2 ; lRow++)
        {
            for(int lCol = 0 ; lCol<=2 ; lCol++)
            {
                Boolean lRowIsCurrent = (lRow == m_currentMenuItemRow);
                Boolean lColIsCurrent =(lCol == m_currentMenuItemCol);
                Boolean lIs_Current_Item = lRowIsCurrent && lColIsCurrent;
                if(lIs_Current_Item == false)
                {
                    m_mnuItms[lRow,lCol].Draw(lIs_Current_Item);
                }
            }
        }

        // The selected item is drawn last, after all the others, and passed true.
        m_mnuItms[m_currentMenuItemRow,m_currentMenuItemCol].Draw(true);

        // Each help line is a button icon at posAideX1 or posAideX3, with its label 35 pixels to
        // the right, on row posAideY1 or posAideY2.
        RenderObject.RenderObj.DrawSpriteFixed(posAideX1,posAideY1
            , m_gameData.TileSets["boutonA"].GetTile(0, 0).getPixelRectangle
            , 1.0f
            , 1.0f
            , 128
            , 128
            , 128
            , 255
            , 0.0f
            , LevelSelectMenu.emptyRotCenter);

            // m_vecTravail is one reused vector, so both X and Y are set before each label.
            m_vecTravail.Y = posAideY1;
            m_vecTravail.X = posAideX1+35;

            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail
            , ": Start game"
            , Color.White,Color.Black);


            RenderObject.RenderObj.DrawSpriteFixed(posAideX1,posAideY2
                , m_gameData.TileSets["boutonB"].GetTile(0, 0).getPixelRectangle
                , 1.0f
                , 1.0f
                , 128
                , 128
                , 128
                , 255
                , 0.0f
                , LevelSelectMenu.emptyRotCenter);

            m_vecTravail.Y = posAideY2;
            m_vecTravail.X = posAideX1+35;

            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail
                , ": Return to main menu"
                , Color.White,Color.Black);


            RenderObject.RenderObj.DrawSpriteFixed(posAideX3,posAideY1
                , m_gameData.TileSets["boutonX"].GetTile(0, 0).getPixelRectangle
                , 1.0f
                , 1.0f
                , 128
                , 128
                , 128
                , 255
                , 0.0f
                , LevelSelectMenu.emptyRotCenter);

            m_vecTravail.Y = posAideY1;
            m_vecTravail.X = posAideX3+35;

            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail
                , ": Toggle difficulty"
                , Color.White,Color.Black);


            RenderObject.RenderObj.DrawSpriteFixed(posAideX3,posAideY2
                , m_gameData.TileSets["boutonY"].GetTile(0, 0).getPixelRectangle
                , 1.0f
                , 1.0f
                , 128
                , 128
                , 128
                , 255
                , 0.0f
                , LevelSelectMenu.emptyRotCenter);

            m_vecTravail.Y = posAideY2;
            m_vecTravail.X = posAideX3+35;

            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail
                , ": Watch Replay"
                , Color.White,Color.Black);

    }
}
