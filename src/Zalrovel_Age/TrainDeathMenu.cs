/*
 * Draws the end-of-level summary panel for a level judged by EndOfLevelCondition_NoTrainAlive, and
 * compares the run with the stored replay header. initializeAsLevelEnded picks the win or lose
 * background tile set. Draw builds each text line, centers it horizontally on the panel and stacks
 * the lines at fixed offsets around the panel center, then hands over to the base menu draw. Every
 * string is rebuilt on each Draw call from the level condition and the replay data.
 */
namespace Zalrovel_Age
{
    public class TrainDeathMenu : EndOfLevelMenu
    {
        /// <summary>
        /// Vertical offsets from m_posY, 50 pixels apart from -175 to 175, one per text row; a row
        /// whose string is null leaves its slot empty.
        /// </summary>
        private const float MESSAGE_Y_FROM_CENTER = -175;
        private const float LEVEL_Y_FROM_CENTER = -125;
        private const float TIME_Y_FROM_CENTER = -75;
        private const float ENNEMIES_Y_FROM_CENTER = -25;
        private const float HPLOST_Y_FROM_CENTER = 25;
        private const float OLDRECORD_Y_FROM_CENTER = 75;
        private const float BESTPERFORMANCE_Y_FROM_CENTER = 125;
        private const float REPLAYWILLBESAVED_Y_FROM_CENTER = 175;

        string m_time;
        private TileSet m_tSetMenu;
        float m_posX;
        float m_posY;
        Microsoft.Xna.Framework.Vector2 m_vecTravail = new Microsoft.Xna.Framework.Vector2();
        /// <summary>
        /// 350 by 312 is about half of the 700 by 625 size in the tile set names, and is passed as
        /// the rotation center of the panel sprite.
        /// </summary>
        private static Microsoft.Xna.Framework.Vector2 m_rotCenterMenu = new Microsoft.Xna.Framework.Vector2(350f, 312f);

        public TrainDeathMenu(GameData pGameData)
            : base(pGameData)
        {
            m_tSetMenu = m_gameData.TileSets["EndLevelMenuLose700_625"];
            // The panel center is the middle of the preferred back buffer, raised by 50 pixels;
            // for example, 1024 by 768 gives 512 and 334.
            m_posX = RenderObject.GameXNA.getPreferredBackBufferWidth() / 2f;
            m_posY = RenderObject.GameXNA.getPreferredBackBufferHeight() / 2f- 50;
        }
        public override void initializeAsLevelEnded(GameData pGameData, bool pLevelCompleted,
            long pRankingMaster, long pRankingDetail)
        {
            // The win or lose background is chosen from m_levelCompleted only after the base
            // initialization has run.
            base.initializeAsLevelEnded( pGameData, pLevelCompleted, pRankingMaster, pRankingDetail);
            if (m_levelCompleted)
            {
                m_tSetMenu = m_gameData.TileSets["EndLevelMenuWin700_625"];
            }
            else
            {
                m_tSetMenu = m_gameData.TileSets["EndLevelMenuLose700_625"];
            }
        }
        public override bool FreezesGame()
        {
            return true;
        }
        private void init()
        {
            // A new StatisticManager is created on every call to refresh m_time, and Draw calls
            // this once per frame.
            StatisticManager statMan = new StatisticManager(m_gameData);
            m_time = statMan.getTimeCompleted;
        }
        public string tickToTimeString(long pTick)
        {
            System.DateTime date1 = new System.DateTime(2000, 1, 1);
            // Integer division at 60 ticks per second keeps whole seconds only, so 150 ticks gives
            // 2 seconds. Adding those seconds to a fixed reference DateTime and subtracting it
            // again yields a TimeSpan for formatting.
            double seconds = pTick / 60;
            return modConst.timeSpanToString(date1.AddSeconds(seconds).Subtract(date1));
        }
        public override void Draw()
        {
            init();
            string lCongrat= null;
            string lTime = null;
            string lStrLevel = "Level : "+LevelFactory.getLevelNameForUser(m_gameData.CurrentLevel.Name) +" "
                + LevelFactory.getDifficultyNameForUser(m_gameData.CurrentLevel.Difficulty);
            RenderObject.RenderObj.DrawSpriteFixed(m_posX, m_posY, m_tSetMenu.GetTile(0, 0).getPixelRectangle,1,1,128,128,128,255, 0, m_rotCenterMenu);

            // The cast requires the current level to use EndOfLevelCondition_NoTrainAlive. Its
            // isOver decides the win or lose headline, and only a run that is not over shows the
            // damage percentage row.
            EndOfLevelCondition_NoTrainAlive endOfLevelCondition = (EndOfLevelCondition_NoTrainAlive)m_gameData.CurrentLevel.EndOfLevelCondition;
            if (endOfLevelCondition.isOver())
            {
                lCongrat = "YOU WIN !";
                lTime = "Time  : "+endOfLevelCondition.m_statman.getTimeCompleted;
            }
            else
            {
                lCongrat = "YOU LOSE !";
                lTime = "Time  : " + endOfLevelCondition.m_statman.getTimeCompleted;
            }
            string lDistancePercentageString = null;
            if (!endOfLevelCondition.isOver())
            {
                lDistancePercentageString = "Damage dealt : " + endOfLevelCondition.getCompletedPercentage() + " %";
            }

            // The replay header for this level name and difficulty holds the stored record. The
            // run counts as best when no replay exists, when its master ranking is higher, or when
            // the masters tie and its detail ranking is equal or lower. Example: stored 800 and
            // 5000 against a run with 800 and 4800 counts as best.
            ReplayDataSet lReplayData = m_gameData.dataReps.getReplayHeader(m_gameData.CurrentLevel.Name,m_gameData.CurrentLevel.Difficulty);
            string lOldRecord = null;
            string lBestPerformance = null;
            string lReplaySaved= null;
            //If no replay, or better than replay
            if (!lReplayData.getExists || endOfLevelCondition.getRankingMaster() > lReplayData.getRankingMaster ||
                endOfLevelCondition.getRankingMaster() == lReplayData.getRankingMaster && endOfLevelCondition.getRankingDetail() <= lReplayData.getRankingDetail)
            {
                lOldRecord = "Old record : ";
                lBestPerformance = "Best performance !";
                lReplaySaved = "Replay will be saved !";
            }
            else
            {
                lOldRecord = "Record to beat : ";
            }
            // The record line then describes the stored replay: None when it is absent, a time
            // from its detail ranking when it was completed, and otherwise its damage percentage.
            if (!lReplayData.getExists)
            {
                lOldRecord += "None";
            }
            else if (lReplayData.getCompleted)
            {
                LevelSelectMenuItem.hpLostToPercentageHPLost(m_gameData, (int)lReplayData.getRankingDetail);
                lOldRecord += "Boss killed in "+tickToTimeString(lReplayData.getRankingDetail);
            }
            else
            {
                lOldRecord += "dealt " + lReplayData.getCompletedPercentage +" % damage";
            }
            Microsoft.Xna.Framework.Vector2 lPositionForString;
            // Every row follows the same pattern: measure the string with the game font, then
            // shift left by half its width so it is centered on m_posX.
            lPositionForString = RenderObject.GameXNA.m_font.MeasureString(lCongrat);
            m_vecTravail.X = m_posX - lPositionForString.X / 2;
            m_vecTravail.Y = m_posY + MESSAGE_Y_FROM_CENTER;
            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, lCongrat, Microsoft.Xna.Framework.Graphics.Color.White, Microsoft.Xna.Framework.Graphics.Color.Black);
            lPositionForString = RenderObject.GameXNA.m_font.MeasureString(lStrLevel);
            m_vecTravail.X = m_posX - lPositionForString.X / 2;
            m_vecTravail.Y = m_posY + LEVEL_Y_FROM_CENTER;
            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, lStrLevel, Microsoft.Xna.Framework.Graphics.Color.White, Microsoft.Xna.Framework.Graphics.Color.Black);
            lPositionForString = RenderObject.GameXNA.m_font.MeasureString(lTime);
            m_vecTravail.X = m_posX - lPositionForString.X / 2;
            m_vecTravail.Y = m_posY + TIME_Y_FROM_CENTER;
            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, lTime, Microsoft.Xna.Framework.Graphics.Color.White, Microsoft.Xna.Framework.Graphics.Color.Black);
            if (lDistancePercentageString != null)
            {
                lPositionForString = RenderObject.GameXNA.m_font.MeasureString(lDistancePercentageString);
                m_vecTravail.X = m_posX - lPositionForString.X / 2;
                m_vecTravail.Y = m_posY + ENNEMIES_Y_FROM_CENTER;
                RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, lDistancePercentageString, Microsoft.Xna.Framework.Graphics.Color.White, Microsoft.Xna.Framework.Graphics.Color.Black);
            }
            lPositionForString  = RenderObject.GameXNA.m_font.MeasureString(lOldRecord);
            m_vecTravail.X = m_posX - lPositionForString.X / 2;
            m_vecTravail.Y = m_posY + OLDRECORD_Y_FROM_CENTER;
            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, lOldRecord, Microsoft.Xna.Framework.Graphics.Color.White, Microsoft.Xna.Framework.Graphics.Color.Black);
            // The best performance line and the replay notice appear together, and only when this
            // run beat the stored record.
            if( lBestPerformance != null)
            {
                lPositionForString = RenderObject.GameXNA.m_font.MeasureString(lBestPerformance);
                m_vecTravail.X = m_posX - lPositionForString.X / 2;
                m_vecTravail.Y = m_posY + BESTPERFORMANCE_Y_FROM_CENTER;
                RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, lBestPerformance, Microsoft.Xna.Framework.Graphics.Color.White, Microsoft.Xna.Framework.Graphics.Color.Black);
                lPositionForString = RenderObject.GameXNA.m_font.MeasureString(lReplaySaved);
                m_vecTravail.X = m_posX - lPositionForString.X / 2;
                m_vecTravail.Y = m_posY + REPLAYWILLBESAVED_Y_FROM_CENTER;
                RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, lReplaySaved, Microsoft.Xna.Framework.Graphics.Color.White, Microsoft.Xna.Framework.Graphics.Color.Black);
            }
            // The base menu drawing is issued last, after the panel and all the summary text.
            base.Draw();//Continue
        }
    }
}
