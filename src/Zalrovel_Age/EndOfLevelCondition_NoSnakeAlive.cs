/*
 * Ends a level once the big snake enemy has no HP left, then waits a set number of game ticks.
 * Snake HP comes from a scan of the living enemies. It feeds the completion percentage, the end
 * countdown in isOver and the damage-based ranking.
 */
namespace Zalrovel_Age
{

    public class EndOfLevelCondition_NoSnakeAlive : EndOfLevelCondition
    {
        private int m_timeToWaitAfterDone;
        private long m_tickToEndLevel;
        public StatisticManager m_statman;

        public EndOfLevelCondition_NoSnakeAlive(GameData pGameData, int pTimeToWaitAfterDone)
            : base(pGameData)
        {
            m_timeToWaitAfterDone = pTimeToWaitAfterDone;
            m_statman = new StatisticManager(pGameData);
        }
        public override void init()
        {
        }
        /// <summary>
        /// At tick 0 the result starts at 500, so isOver does not see 0 before a snake is listed.
        /// Later, with no BigSnakeAI among the living enemies, it returns 0, and if several match,
        /// the last one's HP wins.
        /// </summary>
        private int snakeHP()
        {
            int l_snakeHP = 0;
            if (m_gameData.Tick == 0)
            {
                l_snakeHP = 500;
            }
            foreach (Ennemy e in m_gameData.getLivingEnnemies)//Each ennemy
            {
                if (typeof(BigSnakeAI).IsInstanceOfType(e.ai))
                {
                    l_snakeHP = e.getHP;
                }
            }
            return l_snakeHP;
        }
        public override int getCompletedPercentage()
        {
            int snakeHP = this.snakeHP();
            int ssnakeHP = m_gameData.dataEnns.getEnnDescBigSnake_Easy.hp;
            // Example: base HP 1000 with 250 left gives 100 - 25 = 75; the next line caps the
            // value at 99 while the snake still has any HP.
            int returnValue = (int)(100 - 100 * snakeHP / (float)ssnakeHP);
            if(returnValue==100 && snakeHP>0) return 99;
            return returnValue;
        }
        public override bool isOver()
        {
            // Zero means the countdown has not started. Example: the snake dies at tick 1200 with
            // a wait of 180, so isOver returns true from tick 1380 on.
            if (m_tickToEndLevel == 0)
            {
                if (snakeHP() == 0)
                {
                    m_tickToEndLevel = m_gameData.Tick + m_timeToWaitAfterDone;
                }
                return false;
            }
            else
            {
                if (m_gameData.Tick >= m_tickToEndLevel)
                    return true;
                else
                    return false;
            }
        }
        public override long getRankingMaster()
        {
            // Damage dealt, as base HP minus current HP; the detail ranking is the current tick.
            return m_gameData.dataEnns.getEnnDescBigSnake_Easy.hp - snakeHP();
        }
        public override long getRankingDetail()
        {
            return m_gameData.Tick;
        }
    }
}
