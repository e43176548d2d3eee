using ZombieGame;
namespace GameInstanceNameSpace
{
    /// <summary>
    /// The level ends a set number of ticks after the combined spider HP first reaches 0.
    /// </summary>
    public class EndOfLevelCondition_NoSpiderAlive : EndOfLevelCondition
    {
        private int m_timeToWaitAfterDone; //hysteresis
        private long m_tickToEndLevel; //hysteresis
        public StatisticManager m_statman;

        public EndOfLevelCondition_NoSpiderAlive(GameData pGameData, int pTimeToWaitAfterDone)
            : base(pGameData)
        {
            m_timeToWaitAfterDone = pTimeToWaitAfterDone;
            m_statman = new StatisticManager(pGameData);
        }

        public override void init()
        {
            
        }

        public int combinedSpiderHP()
        {
            int sum = 0;
            // At tick 0 no spiders may have spawned yet. The 500 added here stops the level from
            // counting as finished straight away.
            if (m_gameData.Tick == 0)
            {
                sum = 500;
            }
            foreach (Ennemy enn in m_gameData.getLivingEnnemies)
            {
                if (enn is SpiderEnnemy)
                {
                    sum += enn.getHP;
                }
            }
            return sum;
        }

        public override int getCompletedPercentage()
        {
            int sum = combinedSpiderHP();
            int total = m_gameData.dataEnns.getEnnDescBigSpider_Easy.hp;

            // Percentage is 100 minus the share of remaining HP out of one easy big spider. For
            // example, 250 of 1000 HP left gives 75.
            int result = (int)(100 - (100 * sum / 1f / total));

            // A spider still alive at 0 HP makes the sum 0, so this cannot catch it.
            if (result == 100 && sum > 0) //si 0 pv et sur mais pas mort
            {
                return 99; //un ennemi bloqué ne fait pas 100 %
            }
            return result;
        }

        /// <summary>
        /// Une repetition libre de l'appel de cette methode par le levelmanager durant le jeu n'est pas possible
        /// car l'hysteresis est vérifié par le moteur. La met a jour m_tickToEndLevel qui permettra
        /// le moteur dans les prochains ticks de determiner la fin du niveau que si l'etat des ennemis le permet toujours
        /// </summary>
        public override bool isOver()
        {
            // A tick of 0 means no end has been scheduled yet. Once set, the end time is never
            // cleared, even if spiders come back.
            if (m_tickToEndLevel == 0)
            {
                if (combinedSpiderHP() == 0)
                {
                    m_tickToEndLevel = m_gameData.Tick + m_timeToWaitAfterDone;
                }
                return false;
            }
            else
            {
                if (m_gameData.Tick >= m_tickToEndLevel)
                {
                    return true;
                }
                return false;
            }
        }

        public override long getRankingMaster()
        {
            // Ranking is the HP removed from one easy big spider, with a lower tick count breaking
            // ties.
            return m_gameData.dataEnns.getEnnDescBigSpider_Easy.hp - combinedSpiderHP();
        }

        public override long getRankingDetail()
        {
            return m_gameData.Tick;
        }

    }
}
