	/// <summary>
	/// Base for level-end rules. Subclasses decide when the level is over and supply the ranking
	/// values and completion percentage, using the GameData given at construction.
	/// </summary>
	public abstract class EndOfLevelCondition
	{
		protected GameData m_gameData;
		/// <summary>
		/// Number of spawned enemies that do not need to die for a subclass that counts kills.
		/// </summary>
		public int m_numberOfExcludedEnnemies;

		public abstract void init();
		public abstract bool isOver();
		public abstract long getRankingMaster();
		public abstract long getRankingDetail();
		public abstract int getCompletedPercentage();

		public EndOfLevelCondition(GameData pGameData)
		{
			m_gameData = pGameData;
		}
	}
