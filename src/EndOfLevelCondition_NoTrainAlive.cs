/// <summary>
/// Summary description for EndOfLevelCondition_NoTrainAlive
/// </summary>
public class EndOfLevelCondition_NoTrainAlive : EndOfLevelCondition
{
    /// <summary>
    /// Number of ticks to wait after the train's HP reaches zero before isOver reports true.
    /// </summary>
    private int m_timeToWaitAfterDone;
    /// <summary>
    /// Zero means the end countdown has not started; once it starts it holds the absolute tick at
    /// which the level ends.
    /// </summary>
    long m_tickToEndLevel = 0;
    public StatisticManager m_statman;

    public EndOfLevelCondition_NoTrainAlive(GameData pGameData, int pTimeToWaitAfterDone) : base(pGameData) 
    {
        m_timeToWaitAfterDone = pTimeToWaitAfterDone;
        m_statman = new StatisticManager(pGameData);
    }
    public override void init() { }

    /// <summary>
    /// Returns the HP of the last living enemy whose AI is a TrainAI, or 0 when none is found. At
    /// tick 0 it starts from 500, so a train that is not spawned yet does not count as destroyed.
    /// </summary>
    private int trainHP()
    {
        int trainHp = 0;
        if (m_gameData.Tick == 0)
        {
            trainHp = 500;
        }
        foreach (Ennemy ennemylist in m_gameData.getLivingEnnemies)
        {
            if (typeof(TrainAI).IsInstanceOfType(ennemylist.ai))
            {
                trainHp = ennemylist.getHP;
            }
        }
        return trainHp;
    }

    public override int getCompletedPercentage()
    {
        int trainhp = trainHP();
        int maxTrainHp = EnnemiDescriptionFactory.TRAIN_MAX_HP;
        // For example, with a maximum of 500 and 125 HP left: 100 - 12500/500 = 75 percent.
        int pourc = (int)(100 - ((float)(100 * trainhp) / maxTrainHp));

        // Keeps 100 percent for a dead train, so truncation can never show the level as complete
        // while the train still has HP.
        if (pourc == 100 && trainhp > 0)
        {
            return 99;
        }

        return pourc;
    }

    public override bool isOver()
    {
        // The first call that sees the train at 0 HP only schedules the end and returns false;
        // true comes on a later call once Tick reaches the stored tick.
        if (m_tickToEndLevel == 0)
        {
            if (trainHP() == 0)
            {
                m_tickToEndLevel = m_gameData.Tick + m_timeToWaitAfterDone;
            }
            return false;
        }
        else if (m_gameData.Tick >= m_tickToEndLevel)
        {
            return true;
        }

        return false;
    }
    public override long getRankingMaster()//essentiel minimal "S"
    {
        return EnnemiDescriptionFactory.TRAIN_MAX_HP-trainHP();
    }
    public override long getRankingDetail()//2 eme niveau de détail "1" ou "2" 
    {
        return m_gameData.Tick;
    }
}
