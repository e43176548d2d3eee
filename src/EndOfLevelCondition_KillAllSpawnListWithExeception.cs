	/// <summary>
	/// Ends the level a set number of ticks after enough enemies have died. init fixes the kill
	/// target as the spawn manager's enemy count at that moment minus the excluded count. Ranking
	/// uses the kill count first, then the hero's total HP lost.
	/// </summary>
	public class EndOfLevelCondition_KillAllSpawnListWithExeception : EndOfLevelCondition
	{
		private int m_waitTimeAfterSuccess;
		private int m_numberOfEnnemiesRequiredDead;
		private long m_requiredTickToEnd;
		public StatisticManager m_statman;

		public EndOfLevelCondition_KillAllSpawnListWithExeception(GameData pGameData, int pNumberOfExcludedEnnemies, int pWaitTickAfterSuccess) : base(pGameData)
		{
			m_numberOfExcludedEnnemies = pNumberOfExcludedEnnemies;
			m_waitTimeAfterSuccess = pWaitTickAfterSuccess;
			m_statman = new StatisticManager(pGameData);
		}

		public override void init()
		{
			m_numberOfEnnemiesRequiredDead = m_gameData.getSpawnManager.getEnnemyCount() - m_numberOfExcludedEnnemies;
		}

		public override int getCompletedPercentage()
		{
			return m_statman.getTimePercentage;
		}

		public override bool isOver()
		{
			// Zero means no deadline yet. The first call that finds the target reached arms the
			// deadline, and that call still returns false. For example, target 20 reached at tick
			// 500 with a wait of 120 ends at tick 620.
			if (m_requiredTickToEnd == 0)
			{
				if (m_gameData.KillCount >= m_numberOfEnnemiesRequiredDead)
				{
					m_requiredTickToEnd = m_gameData.Tick + m_waitTimeAfterSuccess;
				}
				return false;
			}
			return m_gameData.Tick >= m_requiredTickToEnd;
		}

		public override long getRankingMaster()
		{
			return m_gameData.KillCount;
		}

		public override long getRankingDetail()
		{
			return m_gameData.getHero.m_totalHPLost;
		}
	}
