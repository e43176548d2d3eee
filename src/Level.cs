/// <summary>
/// Holds the setup of one level: its name, difficulty, spawn manager, map name, the menu shown at
/// start, the menus for death and for success, the condition that ends it, and a tutorial
/// interruptor. Every field is assigned once in the constructor and exposed only through get-only
/// properties, so nothing in this class reassigns them afterwards. The pieces are kept as
/// references to the objects passed in.
/// </summary>
public class Level
{
    private string m_name;
    private modConst.Difficulty m_difficulty;
    private SpawnManager m_spawnList;
    private string m_mapName;
    private Menu m_startMenu;
    private EndOfLevelMenu m_deathMenu;
    private EndOfLevelMenu m_successMenu;
    private EndOfLevelCondition m_EndOfLevelCondition;

    private TutorialGameInterruptor m_tutGamInt;

    public Level(string pName, modConst.Difficulty pDifficulty, SpawnManager pSpawnList, string pMapName, GameData pGameData, Menu pStartMenu, EndOfLevelMenu pDeathMenu, EndOfLevelMenu pSuccessMenu, EndOfLevelCondition pEndOfLevelCondition, TutorialGameInterruptor pTutorialGameInterruptor)
    {
        m_name = pName;
        m_difficulty = pDifficulty;
        m_spawnList = pSpawnList;
        m_mapName = pMapName;
        m_startMenu = pStartMenu;
        m_deathMenu = pDeathMenu;
        m_successMenu = pSuccessMenu;
        m_EndOfLevelCondition = pEndOfLevelCondition;
        m_tutGamInt = pTutorialGameInterruptor;
    }
    public string Name
    {
        get { return m_name; }
    }
    public TutorialGameInterruptor getTutorialGameInterruptor
    {
        get { return m_tutGamInt; }
    }
    public modConst.Difficulty Difficulty
    {
        get { return m_difficulty; }
    }
    public SpawnManager spawnList
    {
        get { return m_spawnList; }
    }
    public string mapName
    {
        get { return m_mapName; }
    }
    public Menu startMenu
    {
        get { return m_startMenu; }
    }
    public EndOfLevelMenu deathMenu
    {
        get { return m_deathMenu; }
    }
    public EndOfLevelMenu successMenu
    {
        get { return m_successMenu; }
    }
    public EndOfLevelCondition EndOfLevelCondition
    {
        get { return m_EndOfLevelCondition; }
    }
}
