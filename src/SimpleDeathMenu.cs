/*
 * Draws the end-of-level panel while FreezesGame reports true. It shows a Win or Lose background,
 * then up to eight centred text rows: result, level, time, kill ratio, HP lost or survival
 * percentage, and the stored record for this level and difficulty. initializeAsLevelEnded picks
 * the background from the completed flag. Each Draw call rebuilds the strings from the current
 * level's end condition and the replay header.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class SimpleDeathMenu:EndOfLevelMenu
{
    /// <summary>
    /// 350, 312 are half of the 700 by 625 size named in the tile set keys. This vector is passed
    /// as the last argument of DrawSpriteFixed.
    /// </summary>
    private static Vector2 m_rotCenterMenu = new Vector2(350, 312);
    /// <summary>
    /// Row offsets are added to m_posY and step by 50, from -175 to 175.
    /// </summary>
    private const float MESSAGE_Y_FROM_CENTER = -175;
    private const float LEVEL_Y_FROM_CENTER = -125;
    private const float TIME_Y_FROM_CENTER = -75;
    private const float ENNEMIES_Y_FROM_CENTER = -25;
    private const float HPLOST_Y_FROM_CENTER = 25;
    private const float OLDRECORD_Y_FROM_CENTER = 75;
    private const float BESTPERFORMANCE_Y_FROM_CENTER = 125;
    private const float REPLAYWILLBESAVED_Y_FROM_CENTER = 175;

    private TileSet m_tSetMenu;

    private float m_posX;
    private float m_posY;

    /// <summary>
    /// One vector is reused for every text position in Draw.
    /// </summary>
    private Vector2 m_vecTravail = new Vector2();

    public SimpleDeathMenu(GameData pGameData)
        : base(pGameData)
    {

        m_tSetMenu = m_gameData.TileSets["EndLevelMenuLose700_625"];

        m_posX = RenderObject.GameXNA.getPreferredBackBufferWidth() / 2f;
        // The panel centre sits 50 pixels above the middle of the back buffer; for example, a
        // height of 720 gives 310.
        m_posY = RenderObject.GameXNA.getPreferredBackBufferHeight() / 2f - 50;
    }

    public override void initializeAsLevelEnded(GameData pGameData, bool pLevelCompleted, long pRankingMaster, long pRankingDetail)
    {
        // m_levelCompleted is read only after the base call.
        base.initializeAsLevelEnded(pGameData, pLevelCompleted, pRankingMaster, pRankingDetail);

        if (m_levelCompleted)
        {
            m_tSetMenu = m_gameData.TileSets["EndLevelMenuWin700_625"];
        }
        else
            m_tSetMenu = m_gameData.TileSets["EndLevelMenuLose700_625"];

    }

    public override bool FreezesGame()
    {
        return true;
    }


    public override void Draw()
    {
        string s = null;
        string sb = null;

        string sc = "Level : " + LevelFactory.getLevelNameForUser(m_gameData.CurrentLevel.Name) + " " + LevelFactory.getDifficultyNameForUser(m_gameData.CurrentLevel.Difficulty);


        RenderObject.RenderObj.DrawSpriteFixed(m_posX, m_posY, m_tSetMenu.GetTile(0, 0).getPixelRectangle, 1, 1, 128, 128, 128, 255, 0, m_rotCenterMenu);


        // This cast throws InvalidCastException if the level uses another end-of-level condition
        // type.
        EndOfLevelCondition_KillAllSpawnListWithExeception e = ((EndOfLevelCondition_KillAllSpawnListWithExeception)m_gameData.CurrentLevel.EndOfLevelCondition);

        if (e.isOver())
        {
            s = "YOU WIN !";

            sb = "Time  : " + e.m_statman.getTimeCompleted;
        }
        else
        {

            s = "YOU LOSE !";

            sb = "Time  : " + e.m_statman.getTimeCompleted;

        }
        string sd = "Enemies  : " + e.m_statman.getKillRatio(e.m_numberOfExcludedEnnemies);

        string se = null;


        // A completed run with zero total HP lost replaces the title with the perfect-win text.
        if (e.isOver())
        {
            if (m_gameData.getHero.m_totalHPLost == 0)
            {
                se = "No HP lost !";
                s = "PERFECT WIN !";
            }
            else
            {
                int tropic = LevelSelectMenuItem.hpLostToPercentageHPLost(m_gameData, m_gameData.getHero.m_totalHPLost);
                se = tropic + "% of base HP lost";
            }
        }
        else
        {
            se = "Survived " + e.getCompletedPercentage() + " %";
        }


        ReplayDataSet recordInfos = m_gameData.dataReps.getReplayHeader(m_gameData.CurrentLevel.Name, m_gameData.CurrentLevel.Difficulty);


        string sf = null;

        string sg = null;

        string si = null;

        // The run counts as best when no record exists, when its master ranking is higher, or when
        // the masters tie and its detail is lower or equal. For example, masters 1 and 1 with
        // details 40 against 55 qualify. Only this branch sets sg and si.
        if (!recordInfos.getExists || e.getRankingMaster() > recordInfos.getRankingMaster || (e.getRankingMaster() == recordInfos.getRankingMaster && e.getRankingDetail() <= recordInfos.getRankingDetail))
        {
            sf = "Old record : ";
            sg = "Best performance !";
            si = "Replay will be saved !";
        }
        else
        {
            sf = "Record to beat : ";
        }
        // The record line describes the stored record, not this run. Its detail is read as HP lost
        // when that record was completed; otherwise its survival percentage is shown.
        if (!recordInfos.getExists)
        {
            sf += "None";
        }
        else if (recordInfos.getCompleted)
        {
            int sh = LevelSelectMenuItem.hpLostToPercentageHPLost(m_gameData, (int)(recordInfos.getRankingDetail));

            sf += sh + "% of base HP lost";
        }
        else
            sf += "Survived " + recordInfos.getCompletedPercentage + " %";

        Vector2 a = RenderObject.GameXNA.m_font.MeasureString(s);

        // Each row is centred horizontally: a string 200 pixels wide with m_posX at 640 starts at
        // 540.
        m_vecTravail.X = m_posX - a.X / 2f;
        m_vecTravail.Y = m_posY + MESSAGE_Y_FROM_CENTER;

        RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, s, Color.White, Color.Black);

        a = RenderObject.GameXNA.m_font.MeasureString(sc);

        m_vecTravail.X = m_posX - a.X / 2f;
        m_vecTravail.Y = m_posY + LEVEL_Y_FROM_CENTER;

        RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, sc, Color.White, Color.Black);

        a = RenderObject.GameXNA.m_font.MeasureString(sb);

        m_vecTravail.X = m_posX - a.X / 2f;
        m_vecTravail.Y = m_posY + TIME_Y_FROM_CENTER;

        RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, sb, Color.White, Color.Black);

        a = RenderObject.GameXNA.m_font.MeasureString(sd);

        m_vecTravail.X = m_posX - a.X / 2f;
        m_vecTravail.Y = m_posY + ENNEMIES_Y_FROM_CENTER;

        RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, sd, Color.White, Color.Black);

        a = RenderObject.GameXNA.m_font.MeasureString(se);

        m_vecTravail.X = m_posX - a.X / 2f;
        m_vecTravail.Y = m_posY + HPLOST_Y_FROM_CENTER;

        RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, se, Color.White, Color.Black);

        a = RenderObject.GameXNA.m_font.MeasureString(sf);

        m_vecTravail.X = m_posX - a.X / 2f;
        m_vecTravail.Y = m_posY + OLDRECORD_Y_FROM_CENTER;

        RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, sf, Color.White, Color.Black);

        // sg and si are set together, so the last two rows appear only for a best performance.
        if (sg != null)
        {
            a = RenderObject.GameXNA.m_font.MeasureString(sg);

            m_vecTravail.X = m_posX - a.X / 2f;
            m_vecTravail.Y = m_posY + BESTPERFORMANCE_Y_FROM_CENTER;

            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, sg, Color.White, Color.Black);

            a = RenderObject.GameXNA.m_font.MeasureString(si);

            m_vecTravail.X = m_posX - a.X / 2f;
            m_vecTravail.Y = m_posY + REPLAYWILLBESAVED_Y_FROM_CENTER;

            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, si, Color.White, Color.Black);
        }

        // The base menu is drawn after the text.
        base.Draw();


    }
}
