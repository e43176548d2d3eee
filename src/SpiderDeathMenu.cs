/*
 * End-of-level screen for the spider level. It draws a win or lose panel centred on the screen,
 * then stacks centred text lines at fixed vertical offsets from that centre: title, level name,
 * time, damage for a lost run, the stored record and, when this run matches or beats it, a
 * best-performance note. Draw rebuilds all text every frame from the level's end condition and the
 * replay header for the level and difficulty, then calls the base Draw. initializeAsLevelEnded
 * runs the base first so that m_levelCompleted is set before the panel tile set is chosen.
 */
using GameInstanceNameSpace;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

    public class SpiderDeathMenu : EndOfLevelMenu
    {
        /// <summary>
        /// Offsets from m_posY in pixels, spaced 50 apart in top-to-bottom draw order. Negative
        /// values place lines above the centre.
        /// </summary>
        private const float MESSAGE_Y_FROM_CENTER = -175;
        private const float LEVEL_Y_FROM_CENTER = -125;
        private const float TIME_Y_FROM_CENTER = -75;
        private const float ENNEMIES_Y_FROM_CENTER = -25;
        private const float HPLOST_Y_FROM_CENTER = 25;
        private const float OLDRECORD_Y_FROM_CENTER = 75;
        private const float BESTPERFORMANCE_Y_FROM_CENTER = 125;
        private const float REPLAYWILLBESAVED_Y_FROM_CENTER = 175;

        private string m_time;
        private TileSet m_tSetMenu;
        private float m_posX;
        private float m_posY;
        private Vector2 m_vecTravail = new Vector2();
        /// <summary>
        /// Pivot passed to DrawSpriteFixed for the panel sprite. It is half of the 700 by 625 size
        /// named in the tile set keys, with 312.5 truncated to 312.
        /// </summary>
        private static Vector2 m_rotCenterMenu = new Vector2(350, 312);

        public SpiderDeathMenu(GameData pGameData)
            : base(pGameData)
        {
            m_tSetMenu = m_gameData.TileSets["EndLevelMenuLose700_625"];
            // Panel centre: horizontally the back buffer's midpoint, vertically 50 pixels above
            // it. With a 768-pixel-high buffer, m_posY is 334.
            m_posX = RenderObject.GameXNA.getPreferredBackBufferWidth() / 2f;
            m_posY = RenderObject.GameXNA.getPreferredBackBufferHeight() / 2f - 50;
        }

        public override void initializeAsLevelEnded(GameData pGameData, bool pLevelCompleted, long pRankingMaster, long pRankingDetail)
        {
            // The base call comes first because it sets m_levelCompleted, which picks the win or
            // lose panel below.
            base.initializeAsLevelEnded(pGameData, pLevelCompleted, pRankingMaster, pRankingDetail);

            if (m_levelCompleted)
                m_tSetMenu = m_gameData.TileSets["EndLevelMenuWin700_625"];
            else
                m_tSetMenu = m_gameData.TileSets["EndLevelMenuLose700_625"];
        }

        public override bool FreezesGame()
        {
            return true;
        }


        /// <summary>
        /// Draw calls this every frame, building a fresh StatisticManager each time.
        /// </summary>
        private void init()
        {

            StatisticManager s = new StatisticManager(m_gameData);

            m_time = s.getTimeCompleted;
        }

        /// <summary>
        /// Converts a tick count at 60 per second into a clock string. Integer division drops the
        /// fractional second, so 3725 ticks become 62 seconds, which modConst.timeSpanToString
        /// renders as 01:02.
        /// </summary>
        public string tickToTimeString(long pTick) //0 ou 1 à 60 par seconde
        {
            System.DateTime start = new System.DateTime(2000, 1, 1);
            System.DateTime end = new System.DateTime(2000, 1, 1);
            end = end.AddSeconds(pTick / 60);
            System.TimeSpan span = end.Subtract(start);
            return modConst.timeSpanToString(span);
        }

        public override void Draw()
        {
            init();

            String titre = null;
            String message = null;
            String levelText = "Level : " + LevelFactory.getLevelNameForUser(m_gameData.CurrentLevel.Name) + " " + LevelFactory.getDifficultyNameForUser(m_gameData.CurrentLevel.Difficulty);
            RenderObject.RenderObj.DrawSpriteFixed(m_posX, m_posY, m_tSetMenu.GetTile(0, 0).getPixelRectangle, 1f, 1f, 128, 128, 128, 255, 0f, m_rotCenterMenu);

            // The cast requires the current level's end condition to be
            // EndOfLevelCondition_NoSpiderAlive and throws InvalidCastException otherwise.
            EndOfLevelCondition_NoSpiderAlive condition = (EndOfLevelCondition_NoSpiderAlive)m_gameData.CurrentLevel.EndOfLevelCondition;

            // Both outcomes show the same time text from the condition's StatisticManager; only
            // the title differs.
            if (condition.isOver())
            {
                titre = "YOU WIN !";
                message = "Time  : " + condition.m_statman.getTimeCompleted;
            }
            else
            {
                titre = "YOU LOSE !";
                message = "Time  : " + condition.m_statman.getTimeCompleted;
            }

            String damageText = null;
            // The damage percentage is shown only for a lost run.
            if (!condition.isOver())
                damageText = "Damage dealt : " + condition.getCompletedPercentage() + " %";

            ReplayDataSet header = m_gameData.dataReps.getReplayHeader(m_gameData.CurrentLevel.Name, m_gameData.CurrentLevel.Difficulty);
            String messageRecord = null;
            String messagePerformance = null;
            String messageWarning = null;
            // Counts as a new best when no replay exists, when the ranking master is higher, or
            // when the masters match and the ranking detail is equal or lower, so a tie also
            // counts.
            if (!header.getExists || condition.getRankingMaster() > header.getRankingMaster || (condition.getRankingMaster() == header.getRankingMaster && condition.getRankingDetail() <= header.getRankingDetail))
            {
                messageRecord = "Old record : ";
                messagePerformance = "Best performance !";
                messageWarning = "Replay will be saved !";
            }
            else
            {
                messageRecord = "Record to beat : ";
            }

            // Record line: None when no replay is stored; for a completed replay, the stored
            // ranking detail formatted as ticks through tickToTimeString; otherwise the stored
            // damage percentage.
            if (!header.getExists)
            {
                messageRecord += "None";
            }
            else if (header.getCompleted)
            {
                LevelSelectMenuItem.hpLostToPercentageHPLost(m_gameData, (int)header.getRankingDetail);

                messageRecord += "Boss killed in " + tickToTimeString(header.getRankingDetail);
            }
            else
            {
                messageRecord += "dealt " + header.getCompletedPercentage + " % damage";
            }

            // Each line is centred horizontally by shifting it left by half its measured width,
            // and m_vecTravail is reused for every position.
            Vector2 tailleTexte = RenderObject.GameXNA.m_font.MeasureString(titre);
            m_vecTravail.X = m_posX - tailleTexte.X / 2;
            m_vecTravail.Y = m_posY + MESSAGE_Y_FROM_CENTER;
            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, titre, Color.White, Color.Black);

            tailleTexte = RenderObject.GameXNA.m_font.MeasureString(levelText);
            m_vecTravail.X = m_posX - tailleTexte.X / 2;
            m_vecTravail.Y = m_posY + LEVEL_Y_FROM_CENTER;
            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, levelText, Color.White, Color.Black);

            tailleTexte = RenderObject.GameXNA.m_font.MeasureString(message);
            m_vecTravail.X = m_posX - tailleTexte.X / 2;
            m_vecTravail.Y = m_posY + TIME_Y_FROM_CENTER;
            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, message, Color.White, Color.Black);

            if(damageText != null)
            {
                tailleTexte = RenderObject.GameXNA.m_font.MeasureString(damageText);
                m_vecTravail.X = m_posX - tailleTexte.X / 2;
                m_vecTravail.Y = m_posY + ENNEMIES_Y_FROM_CENTER;
                RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, damageText, Color.White, Color.Black);
            }

            tailleTexte = RenderObject.GameXNA.m_font.MeasureString(messageRecord);
            m_vecTravail.X = m_posX - tailleTexte.X / 2;
            m_vecTravail.Y = m_posY + OLDRECORD_Y_FROM_CENTER;
            RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, messageRecord, Color.White, Color.Black);

            // messageWarning is set in the same branch as messagePerformance, so checking one
            // covers both.
            if (messagePerformance != null)
            {
                tailleTexte = RenderObject.GameXNA.m_font.MeasureString(messagePerformance);
                m_vecTravail.X = m_posX - tailleTexte.X / 2;
                m_vecTravail.Y = m_posY + BESTPERFORMANCE_Y_FROM_CENTER;
                RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, messagePerformance, Color.White, Color.Black);

                tailleTexte = RenderObject.GameXNA.m_font.MeasureString(messageWarning);
                m_vecTravail.X = m_posX - tailleTexte.X / 2;
                m_vecTravail.Y = m_posY + REPLAYWILLBESAVED_Y_FROM_CENTER;
                RenderObject.RenderObj.DrawTextEntoure(m_vecTravail, messageWarning, Color.White, Color.Black);
            }

            // Base drawing comes last, so it renders on top of this panel.
            base.Draw();
        }
    }
