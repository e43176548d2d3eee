/*
 * End-of-level screen for snake deathmatch levels. It draws a win or lose panel, the level name
 * and difficulty, the time, the damage dealt on a loss, and how this run compares with the stored
 * replay record. initializeAsLevelEnded chooses the panel texture from m_levelCompleted after the
 * base class has run. Draw rebuilds every string on every frame from the level's end condition and
 * the replay header, then stacks the lines horizontally centred at fixed offsets from the panel
 * centre. Draw casts the level's end condition to EndOfLevelCondition_NoSnakeAlive, so only levels
 * using that condition can show this menu.
 */
using Zalrovel_Age;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

/// <summary>
/// End le fin d'un level en mode snake deathmatch
/// </summary>
public class SnakeDeathMenu : EndOfLevelMenu
{
    #region Readonly & const
    /// <summary>
    /// Vertical offsets of the text rows from m_posY, spaced 50 pixels apart from -175 to +175.
    /// </summary>
    private const float MESSAGE_Y_FROM_CENTER = -175;
    private const float LEVEL_Y_FROM_CENTER = -125;
    private const float TIME_Y_FROM_CENTER = -75;
    private const float ENNEMIES_Y_FROM_CENTER = -25;
    private const float HPLOST_Y_FROM_CENTER = 25;
    private const float OLDRECORD_Y_FROM_CENTER = 75;
    private const float BESTPERFORMANCE_Y_FROM_CENTER = 125;
    private const float REPLAYWILLBESAVED_Y_FROM_CENTER = 175;

    /// <summary>
    /// Half of the 700x625 panel, so the panel is drawn centred on (m_posX, m_posY).
    /// </summary>
    private static Vector2 m_rotCenterMenu = new Vector2(700 / 2, 625 / 2);
    #endregion

    #region var
    private String m_time;

    // ui
    private TileSet m_tSetMenu;
    private float m_posX;
    private float m_posY;
    private Vector2 m_vecTravail = new Vector2();
    #endregion
    



    #region Constructeur
    public SnakeDeathMenu(GameData pGameData)
        : base(pGameData)
    {
        // init ui
        m_tSetMenu = this.m_gameData.TileSets["EndLevelMenuLose700_625"]; 
        m_posX = RenderObject.GameXNA.getPreferredBackBufferWidth() / 2f;
        // The panel centre sits 50 pixels above the middle of the screen.
        m_posY = RenderObject.GameXNA.getPreferredBackBufferHeight() / 2f - 50;
        
    }
    #endregion


    public override void initializeAsLevelEnded(GameData pGameData, Boolean pLevelCompleted, long pRankingMaster, long pRankingDetail)
    {
        base.initializeAsLevelEnded(pGameData, pLevelCompleted, pRankingMaster, pRankingDetail);
        // Replaces the lose panel loaded by the constructor once the real result is known.
        if (m_levelCompleted)
        {
            // init ui
            m_tSetMenu = this.m_gameData.TileSets["EndLevelMenuWin700_625"];
        }
        else
        {
            // init ui
            m_tSetMenu = this.m_gameData.TileSets["EndLevelMenuLose700_625"];
        }
    }

    public override Boolean FreezesGame()
    {
        return true;
    }
    /// <summary>
    /// Called at the start of every Draw, so a new StatisticManager is built on every frame.
    /// </summary>
    private void init()
    {
        
        StatisticManager statMan = new StatisticManager(m_gameData);
        m_time = statMan.getTimeCompleted;
    }

    /// <summary>
    /// Treats 60 ticks as one second and uses integer division. For example, 5430 ticks becomes 90
    /// seconds. Adding those seconds to a fixed date and then subtracting the same date just
    /// produces a TimeSpan of 1:30, which modConst.timeSpanToString then formats.
    /// </summary>
    public String tickToTimeString(Int64 pTick)
    {
        DateTime startTime = new DateTime(2000, 1, 1);
        TimeSpan diff = startTime.AddSeconds(pTick / 60).Subtract(startTime);
        return modConst.timeSpanToString(diff);
    }
    #region Draw & Input
    public override void Draw()
    {
        init();
        String toBeHL = null;
        String stats = null;


        String levelName = "Level : " + LevelFactory.getLevelNameForUser(m_gameData.CurrentLevel.Name) + " " + LevelFactory.getDifficultyNameForUser(m_gameData.CurrentLevel.Difficulty);

           RenderObject.RenderObj.DrawSpriteFixed(this.m_posX, this.m_posY,
                                               this.m_tSetMenu.GetTile(0, 0).getPixelRectangle,
                                               1, 1,
                                               0x80, 0x80, 0x80, 255,
                                               0f, m_rotCenterMenu);
        // Throws InvalidCastException if the current level uses a different end condition type.
        EndOfLevelCondition_NoSnakeAlive endOfCond = (EndOfLevelCondition_NoSnakeAlive)m_gameData.CurrentLevel.EndOfLevelCondition;
        // isOver chooses the headline; both branches show the same time string.
        if (endOfCond.isOver())
        {
            #region win
            toBeHL = "YOU WIN !";
            stats = "Time  : " + endOfCond.m_statman.getTimeCompleted;
            #endregion
        }
        else
        {
            #region lost
            toBeHL = "YOU LOSE !";
            stats = "Time  : " + endOfCond.m_statman.getTimeCompleted;
            #endregion
        }
        String stat2 = null;
        // The damage line exists only on a loss. On a win stat2 stays null and its row is not
        // drawn.
        if (!endOfCond.isOver())
        {
            stat2 =
                     "Damage dealt : " + endOfCond.getCompletedPercentage() + " %";
        }

        ReplayDataSet replayData = m_gameData.dataReps.getReplayHeader(m_gameData.CurrentLevel.Name, m_gameData.CurrentLevel.Difficulty);
        String recordPart1 = null;
        String recordPart2 = null;
        String recordPart3 = null;



        // The run counts as a best performance when no replay is stored, when its master ranking
        // is higher, or when the master rankings are equal and its detail is lower or equal. For
        // example, stored 1/5400 against current 1/5000 gives "Best performance !". An exact tie
        // also counts.
        if (!replayData.getExists || 
             endOfCond.getRankingMaster() > replayData.getRankingMaster || 
             ( endOfCond.getRankingMaster() == replayData.getRankingMaster && endOfCond.getRankingDetail() <= replayData.getRankingDetail ))
        {
            recordPart1 = "Old record : ";
            recordPart2 = "Best performance !";
            recordPart3 = "Replay will be saved !";
        }
        else
        {
            recordPart1 = "Record to beat : ";
        }
        // Appended to whichever prefix was chosen above.
        if (!replayData.getExists)
        {
            recordPart1 += "None";
        }
        else
        {
            if (replayData.getCompleted)
            {
                LevelSelectMenuItem.hpLostToPercentageHPLost(m_gameData,(int)replayData.getRankingDetail);
                // For a completed record, the ranking detail is read as ticks and shown as a time.
                recordPart1 += "Boss killed in " + tickToTimeString(replayData.getRankingDetail);
            }
            else
            {
                recordPart1 += "dealt " + replayData.getCompletedPercentage + " % damage";
            }
        }

        // Each row is centred horizontally: x = m_posX minus half the measured text width.
        Vector2 size = RenderObject.GameXNA.m_font.MeasureString(toBeHL);
        this.m_vecTravail.X = this.m_posX - size.X / 2;
        this.m_vecTravail.Y = this.m_posY + MESSAGE_Y_FROM_CENTER;
        RenderObject.RenderObj.DrawTextEntoure(this.m_vecTravail, toBeHL, Color.White, Color.Black);

        size = RenderObject.GameXNA.m_font.MeasureString(levelName);
        this.m_vecTravail.X = this.m_posX - size.X / 2;
        this.m_vecTravail.Y = this.m_posY + LEVEL_Y_FROM_CENTER;
        RenderObject.RenderObj.DrawTextEntoure(this.m_vecTravail, levelName, Color.White, Color.Black);

        size = RenderObject.GameXNA.m_font.MeasureString(stats);
        this.m_vecTravail.X = this.m_posX - size.X / 2;
        this.m_vecTravail.Y = this.m_posY + TIME_Y_FROM_CENTER;
        RenderObject.RenderObj.DrawTextEntoure(this.m_vecTravail, stats, Color.White, Color.Black);
        if (stat2 != null)
        {
            size = RenderObject.GameXNA.m_font.MeasureString(stat2);
            this.m_vecTravail.X = this.m_posX - size.X / 2;
            this.m_vecTravail.Y = this.m_posY + ENNEMIES_Y_FROM_CENTER;
            RenderObject.RenderObj.DrawTextEntoure(this.m_vecTravail, stat2, Color.White, Color.Black);
        }

        size = RenderObject.GameXNA.m_font.MeasureString(recordPart1);
        this.m_vecTravail.X = this.m_posX - size.X / 2;
        this.m_vecTravail.Y = this.m_posY + OLDRECORD_Y_FROM_CENTER;
        RenderObject.RenderObj.DrawTextEntoure(this.m_vecTravail, recordPart1, Color.White, Color.Black);

        // recordPart2 and recordPart3 are always set together, so checking one is enough for both.
        if (recordPart2 != null)
        {

            size = RenderObject.GameXNA.m_font.MeasureString(recordPart2);
            this.m_vecTravail.X = this.m_posX - size.X / 2;
            this.m_vecTravail.Y = this.m_posY + BESTPERFORMANCE_Y_FROM_CENTER;
            RenderObject.RenderObj.DrawTextEntoure(this.m_vecTravail, recordPart2, Color.White, Color.Black);

            size = RenderObject.GameXNA.m_font.MeasureString(recordPart3);
            this.m_vecTravail.X = this.m_posX - size.X / 2;
            this.m_vecTravail.Y = this.m_posY + REPLAYWILLBESAVED_Y_FROM_CENTER;
            RenderObject.RenderObj.DrawTextEntoure(this.m_vecTravail, recordPart3, Color.White, Color.Black);
		}
        base.Draw();
    }
    #endregion
}
