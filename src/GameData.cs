/*
 * Holds the shared state of the game. The constructor builds the managers, each with a
 * back-reference to this object, reads the map and tile set lists from the content header, loads
 * the first map, then creates the data tables, a hero with a plasma gun and a default spawn
 * manager. LoadStuffFromHardDrive then reads replays, controls and sound settings. Reload resets
 * the per-run state (tick, kills, bullets, enemies, effects, pickups, boules, hero, health bar,
 * cameras), changes map only when the level names another one, and takes the level's spawn list.
 * The type of the keyboard reader passed to Reload decides whether the run is a replay.
 */
using ZombieGame;
using GameInstanceNameSpace;
using Zalrovel_Age;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework;


public class GameData
{
    public Menu m_nextMenu;
    private List<Bullet> m_Balles = new List<Bullet>();
    private Level m_currentLevel;
    private long m_currentFPS;
    public long framePercentage_Bullets;
    public long framePercentage_SFX;
    public long framePercentage_AI;
    public long framePercentage_Draw;
    public long framePercentage_Boule;

    // NEW GAME
    private string m_Folder;
    private MapList m_Maps;
    private TileSetList m_TileSets;
    /// <summary>
    /// Holds only the first tile set listed in the game header. It is kept apart from m_TileSets,
    /// and createHero reads its element 0.
    /// </summary>
    private TileSetList m_HeroTileSets;
    private InputManager m_inputMaster;
    private Camera m_camera;
    private CameraForReplayAI m_cameraForReplayAI;
    private HeroManager m_HeroMover;
    private BulletManager m_BulletManager;
    private SpawnManager m_SpawnManager;
    private SFXManager m_sfxManager;
    private PowerUpManager m_powManager;
    private BouleManager m_bouleManager;
    private SndManager m_sndManager;
    private DeferredLightningDrawManager m_deferredLightningDrawManager;
    private DeferredNormalDrawManager m_deferredNormalDrawManager;
    // NEW GAME
    private KeyBoardReader m_RealKBReader;
    private KeyBoardReader m_KBReader;
    private DIAllKeyBoards m_AllGamePadsReader;
    /// <summary>
    /// Replay data for the current run, recreated by each Reload.
    /// </summary>
    private ReplayDataSet m_KBWriter;
    private Map m_CurrentMap;
    private EnnemyList m_LivingEnnemies = new EnnemyList();
    private Hero m_hero;
    /// <summary>
    /// Frame counter for the current run: Reload sets it to 0 and IncrementTick adds one.
    /// </summary>
    private long m_tick;
    private List<SFX> m_sfxs = new List<SFX>();
    private List<PowerUp> m_PowerUps = new List<PowerUp>();
    private List<Boule> m_boules = new List<Boule>();
    private List<SND> m_snds = new List<SND>();
    private dataSnd m_dataSnd;
    private DataBoules m_dataBoules;
    private DataGuns m_dataGuns;
    private DataEnns m_dataEnns;
    private DataMenus m_dataMenus;
    private DataPows m_dataPows;
    private DataSfxs m_dataSfxs;
    private DataMusic m_dataMusic;
    private DataReps m_dataReps;
    private ZombieColoredSurface m_HealthBarSurface;
    private MouseCursor m_MouseCursor;
    // BARRE DE VIE
    private IHealthBar m_HealthBar;                 // HP DU JOUEUR
    public IHealthBar m_BossHealthBar;              // BOSSHP DU BOSS
    public IHealthBar m_SunRageBar;              // RAGE BAR


    // SCREEN SIZE
    private int m_ScreenWidth;
    private int m_ScreenHeight;





    private Menu m_currentMenu;
    private Game m_game;
    /// <summary>
    /// These requests are only stored and exposed through properties. Of them, Reload clears only
    /// m_requestedLevel.
    /// </summary>
    private bool m_exitGame;
    private bool m_newRealGameRequested;
    private bool m_newReplayGameRequested;
    private Level m_requestedLevel;
    private string m_requestedReplayFileName = "";
    private long m_BestReplayTick;
    private ControlScheme m_ControlScheme;
    private int m_killCount;
    /// <summary>
    /// Named flags for the current run. The field is null until the first Reload replaces it with
    /// an empty dictionary.
    /// </summary>
    private Dictionary<string, Boolean> m_booleanDataBag;
    public SoundConfigDataSet m_soundConfigDataSet;

    private TutorialGameInterruptor m_tutGamInt;

    public Boolean m_SavingDeviceDiscarded;



    /// <summary>
    /// Order matters here: LoadGameFromFiles must fill m_HeroTileSets before createHero reads its
    /// element 0, and m_dataGuns must exist before the hero's gun is built from dataGuns.
    /// </summary>
    public GameData(string sFolder)
    {
        // The screen size is read once from the preferred back buffer size and is not updated
        // anywhere in this class.
        m_ScreenWidth = RenderObject.GameXNA.getPreferredBackBufferWidth();
        m_ScreenHeight = RenderObject.GameXNA.getPreferredBackBufferHeight();
        m_dataSnd = new dataSnd(this);
        
        m_HealthBarSurface = new ZombieColoredSurface(Microsoft.Xna.Framework.Graphics.Color.White); ;

        m_RealKBReader = new DIKeyBoard();
        m_AllGamePadsReader = new DIAllKeyBoards();
        m_MouseCursor = new MouseCursor(this);

        // NEW GAME
        
        this.m_sndManager = new SndManager(this);
        this.m_Maps = new MapList(this);
        this.m_TileSets = new TileSetList(this);
        this.m_HeroTileSets = new TileSetList(this);
        this.m_Folder = sFolder;
        this.m_inputMaster = new InputManager(this);
        this.m_camera = new Camera(this);
        this.m_cameraForReplayAI = new CameraForReplayAI(this);
        this.m_HeroMover = new HeroManager(this);
        this.m_BulletManager = new BulletManager(this);
        this.m_bouleManager = new BouleManager(this);
        this.m_sfxManager = new SFXManager(this);
        this.m_powManager = new PowerUpManager(this);
        this.m_deferredLightningDrawManager = new DeferredLightningDrawManager();
        this.m_deferredNormalDrawManager = new DeferredNormalDrawManager();


        // NEW GAME
        this.LoadGameFromFiles();
        // Map element 0 comes from the list that LoadGameFromFiles just filled, so the two calls
        // must stay in this order.
        this.LoadFirstMap();
        
        
        
        
        m_dataMenus = new DataMenus(this);
        m_dataSfxs = new DataSfxs(this);
        m_dataPows = new DataPows(this);
        m_dataBoules = new DataBoules(this);
        m_dataGuns = new DataGuns(this);
        m_dataEnns = new DataEnns(this);
        m_dataMusic = new DataMusic(this);
        


        // This hero and this spawn manager only fill the state until Reload replaces both with
        // per-level ones.
        m_hero = createHero();
        this.m_hero.Gun = new Gun(this, dataGuns.getGunDescPlasma, m_hero);

        // SM
        m_SpawnManager = new SM_Atomic_Easy(this);
        m_BestReplayTick = 0;
    }


    /// <summary>
    /// Must run before getControlScheme or dataReps is used, since both stay null until here.
    /// useXBox is then forced to true, whatever the scheme was built with.
    /// </summary>
    public void LoadStuffFromHardDrive()
    {
        m_dataReps = new DataReps(this);
        m_ControlScheme = new ControlScheme(this.ControlSchemeFileName, this);

        m_soundConfigDataSet = new SoundConfigDataSet(this);

        // Spécial pour Prod.
        this.getControlScheme.useXBox = true;
        this.getControlScheme.showOrHideMouse();
    }


    public MouseCursor getMouseCursor { get { return m_MouseCursor; } }

    public long CurrentFPS
    {
        get { return m_currentFPS; }
        set { m_currentFPS = value; }
    }

    public TileSet getHeroTileSet { get { return this.m_HeroTileSets[0]; } }

    private Hero createHero()
    {
        // Each call builds a fresh hero, and the callers assign its Gun right after.
        return new Hero(this.getHeroTileSet, 7, 4, 4, new clsOrientation(Orientation.Up), new clsOrientation(Orientation.Up), new RadialGunPositionDescriptor(new Vector2(20f, 12f)), this, true, 0.11f, false, 500, null);
    }

    /// <summary>
    /// Starts a run. pKBReader decides IsReplaying. Every per-run list and object is recreated, so
    /// nothing carries over from the previous run, and the map is reloaded only when its name
    /// differs from the level's.
    /// </summary>
    public void Reload(Game pGame, KeyBoardReader pKBReader, Level pLevel)
    {
        m_game = pGame;
        m_KBReader = pKBReader;
        m_KBWriter = new ReplayDataSet(this);
        m_booleanDataBag = new Dictionary<string, bool>();

        m_tick = 0;
        m_killCount = 0;
        m_Balles = new List<Bullet>();
        m_LivingEnnemies = new EnnemyList();
        m_sfxs = new List<SFX>();
        m_PowerUps = new List<PowerUp>();
        m_boules = new List<Boule>();

        m_hero = createHero();
        this.m_hero.Gun = new Gun(this, dataGuns.getGunDescPlasma, m_hero);

        // A horizontal HP bar at alpha 0.4, at x 200, y equal to screen height minus 100, width
        // equal to screen width minus 400, height 22. For example, at 1280x720 it covers (200,620)
        // with size 880x22.
        m_HealthBar = new RedBlueStyleHealthBar(this, m_hero, true, 0.4f, true, dataMenus.getBlueSurface.tex,dataMenus.getRedSurface.tex, 200, RenderObject.GameXNA.getPreferredBackBufferHeight() - 100, RenderObject.GameXNA.getPreferredBackBufferWidth() - 400, 22);
        // The boss and rage bars start absent on each run; they are public so that other code can
        // set them.
        m_BossHealthBar = null;
        m_SunRageBar = null;

        m_camera = new Camera(this);
        m_cameraForReplayAI = new CameraForReplayAI(this);

        // Le Map a changé, on le charge
        if (this.m_CurrentMap.Name != pLevel.mapName)
        {
            this.LoadMap(pLevel.mapName);
        }

        // POUR LE NOUVEAU JEU
        m_SpawnManager = pLevel.spawnList;
        m_currentLevel = pLevel;


        m_tutGamInt = null;
        

        // Only live runs open the level's start menu and attach its tutorial interruptor. A replay
        // leaves the current menu as it is and has no interruptor.
        if (!this.IsReplaying)
        {
            CurrentMenu = pLevel.startMenu;
            m_tutGamInt = pLevel.getTutorialGameInterruptor;
        }
        // Clearing the request here means a pending level request does not survive the load it
        // caused.
        m_requestedLevel = null;
    }

    public TutorialGameInterruptor getTutorialGameInterruptor { get { return m_tutGamInt; } }

    
    public SndManager getSndManager
    {
        get { return this.m_sndManager; }
    }

    public dataSnd dataSnd
    {
        get { return this.m_dataSnd; }
    }

    public DataBoules dataBoules
    {
        get { return this.m_dataBoules; }
    }

    public DataGuns dataGuns
    {
        get { return this.m_dataGuns; }
    }

    public DataEnns dataEnns
    {
        get { return this.m_dataEnns; }
    }

    public DataMenus dataMenus
    {
        get { return this.m_dataMenus; }
    }

    public DataPows dataPows
    {
        get { return this.m_dataPows; }
    }

    public DataSfxs dataSfxs
    {
        get { return this.m_dataSfxs; }
    }

    public DataMusic dataMusic
    {
        get { return this.m_dataMusic; }
    }

    public DataReps dataReps
    {
        get { return this.m_dataReps; }
    }

    /// <summary>
    /// Missing names read as false, so a flag that was never written looks the same as one written
    /// false. This needs a prior Reload, which creates the bag.
    /// </summary>
    public Boolean readBooleanBagValue(string pName)
    {
        return m_booleanDataBag.ContainsKey(pName) && m_booleanDataBag[pName];
    }

    public void writeToBooleanBagValue(string pName, Boolean pValue)
    {
        // Overwrites an existing entry; otherwise adds it, so each name appears once.
        if (m_booleanDataBag.ContainsKey(pName))
        {
            m_booleanDataBag[pName] = pValue;
            return;
        }

        m_booleanDataBag.Add(pName, pValue);
    }

    /// <summary>
    /// Counts removals made through removeEnnemy, excluding PlanteAI enemies, since the last
    /// Reload.
    /// </summary>
    public int KillCount 
    {
        get { return this.m_killCount; }
    }


    public Level CurrentLevel
    {
        get { return this.m_currentLevel; }
    }

    public ControlScheme getControlScheme
    {
        get { return this.m_ControlScheme; }
    }

    public ZombieColoredSurface getHealthBarSurface
    {
        get { return this.m_HealthBarSurface; }
    }

    public bool IsPaused
    {
        // No menu means not paused; a set menu pauses only when its FreezesGame returns true.
        get { return m_currentMenu != null && m_currentMenu.FreezesGame(); }
    }

    public long BestReplayTick
    {
        get { return this.m_BestReplayTick; }
        set { this.m_BestReplayTick = value; }
    }

    public Level requestedLevel
    {
        get { return this.m_requestedLevel; }
        set { this.m_requestedLevel = value; }
    }

    public bool newRealGameRequested
    {
        get { return this.m_newRealGameRequested; }
        set { this.m_newRealGameRequested = value; }
    }

    public string requestedReplayFileName
    {
        get { return this.m_requestedReplayFileName; }
        set { this.m_requestedReplayFileName = value; }
    }

    public bool newReplayGameRequested
    {
        get { return this.m_newReplayGameRequested; }
        set { this.m_newReplayGameRequested = value; }
    }

    public bool ExitGame
    {
        get { return m_exitGame; }
        set { m_exitGame = value; }
    }

    public Game getGame
    {
        get { return this.m_game; }
    }

    public bool IsReplaying
    {
        get
        {
            // A null reader counts as replaying, which is the state before the first Reload.
            // Otherwise, only a ReplayKeyBoard reader means replay.
            if (m_KBReader == null)
            {
                return true;
            }
            return (m_KBReader is ReplayKeyBoard);
        }
    }

    public Menu CurrentMenu
    {
        get { return m_currentMenu; }
        // The old menu is deactivated before the new one is activated. Assigning the same menu
        // again deactivates and then reactivates it, and assigning null just closes the current
        // one.
        set
        {
            if (this.m_currentMenu != null)
            {
                m_currentMenu.DeActivate();
            }

            this.m_currentMenu = value;

            if (value != null)
            {
                value.Activate();
            }
        }
    }


    public KeyBoardReader getRealKBReader { get { return m_RealKBReader; } }
    public DIAllKeyBoards getAllGamePadsReader { get { return m_AllGamePadsReader; } }
    

    public KeyBoardReader getKBReader
    {
        get { return m_KBReader; }
        set { m_KBReader = value; }
    }

    public ReplayDataSet getKBWriter
    {
        get { return m_KBWriter; }
    }

    public int ScreenWidth { get { return m_ScreenWidth; } }
        

    public int ScreenHeight { get { return m_ScreenHeight; } }
     

    /// <summary>
    /// Fixed screen sizes reported to replay code in place of the real screen, chosen by the
    /// replay's widescreen flag.
    /// </summary>
    private static int REPLAYAI_SCREEN_WIDTH_WIDE = 1280;
    private static int REPLAYAI_SCREEN_HEIGHT_WIDE = 720;
    private static int REPLAYAI_SCREEN_WIDTH = 1024;
    private static int REPLAYAI_SCREEN_HEIGHT = 768;
    public int ScreenWidthForReplayAI
    {
        get
        {
            // While replaying, the width is 1280 for a widescreen replay or 1024 otherwise,
            // whatever the real width is; live runs return the real screen width.
            if (this.IsReplaying)
            {
                if (((ReplayKeyBoard)this.m_KBReader).isWideScreen)
                    return REPLAYAI_SCREEN_WIDTH_WIDE;
                return REPLAYAI_SCREEN_WIDTH;
            }

            return m_ScreenWidth;
        }
    }

    public int ScreenHeightForReplayAI
    {
        get
        {
            // The height follows the same rule: 720 for a widescreen replay, 768 for other
            // replays, and the real height in a live run.
            if (this.IsReplaying)
            {
                if (((ReplayKeyBoard)this.m_KBReader).isWideScreen)
                    return REPLAYAI_SCREEN_HEIGHT_WIDE;
                return REPLAYAI_SCREEN_HEIGHT;
            }
            return m_ScreenHeight;
        }
    }

    public List<Boule> getBoules
    {
        get { return m_boules; }
    }

    public List<PowerUp> getPowerUps
    {
        get { return this.m_PowerUps; }
    }

    public IHealthBar getHealthBar
    {
        get { return m_HealthBar; }
    }

    public List<SFX> getSFXs
    {
        get { return m_sfxs; }
    }

    public BouleManager getBouleManager
    {
        get { return this.m_bouleManager; }
    }

    public SFXManager getSFXManager
    {
        get { return this.m_sfxManager; }
    }

    public SpawnManager getSpawnManager
    {
        get { return this.m_SpawnManager; }
    }

    public PowerUpManager getPowManager
    {
        get { return m_powManager; }
    }

    public DeferredLightningDrawManager getDeferredLightningDrawManager
    {
        get { return this.m_deferredLightningDrawManager; }
    }

    public DeferredNormalDrawManager getDeferredNormalDrawManager
    {
        get { return this.m_deferredNormalDrawManager; }
    }

    public List<SND> Snds
    {
        get { return this.m_snds; }
    }

    public List<Bullet> Bullets
    {
        get { return m_Balles; }
    }

    public BulletManager getBulletManager
    {
        get { return this.m_BulletManager; }
    }

    public void removeEnnemy(Ennemy pEnn)
    {
        // A kill counts only when the enemy was in the living list, so removing the same enemy
        // twice counts once. Enemies whose AI is a PlanteAI are removed without counting.
        if (m_LivingEnnemies.Remove(pEnn))
        {
            if (!(pEnn.ai is PlanteAI))
            {
                m_killCount++;
            }
        }
    }


    public EnnemyList getLivingEnnemies
    {
        get { return this.m_LivingEnnemies; }
    }

    public void IncrementTick()
    {
        m_tick++;
    }

    public long Tick
    {
        get { return m_tick; }
        set { m_tick = value; }
    }

    /// <summary>
    /// Looks up the map by name and loads it; LoadFirstMap does the same for map element 0.
    /// </summary>
    public void LoadMap(string pMapName)
    {
        m_CurrentMap = this.m_Maps[pMapName];
        m_CurrentMap.Load();
    }
    public void LoadFirstMap()
    {
        m_CurrentMap = this.m_Maps[0];
        m_CurrentMap.Load();
    }

    public Map getCurrentMap
    {
        get { return this.m_CurrentMap; }
    }

    public Hero getHero { get { return m_hero; } }

    public HeroManager getHeroMover
    {
        get { return m_HeroMover; }
    }

    public InputManager getInputMaster { get { return m_inputMaster; } }

    public Camera getCamera { get { return this.m_camera; } }
    public CameraForReplayAI getCameraForReplayAI { get { return this.m_cameraForReplayAI; } }

    public void setCamera(Camera value) { this.m_camera = value; }


    /// <summary>
    /// Releases the health bar surface and the surfaces of both tile set lists. The hero tile sets
    /// live in their own list, so they need a separate loop.
    /// </summary>
    public void DestroySurfaces()
    {
        m_HealthBarSurface.Destroy();

        foreach (TileSet ts in TileSets)
        {
            ts.DestroySurfaces();
        }

        foreach (TileSet ts in m_HeroTileSets)
        {
            ts.DestroySurfaces();
        }
    }

    /// <summary>
    /// Reads GameHeader.XML under the content root. Each Maps element adds a map named by its Name
    /// child, and only the first TileSets element is kept, as the hero tile set. Every file in
    /// Data\TileSets except that set's .xml file then becomes a regular tile set.
    /// </summary>
    private void LoadGameFromFiles()
    {
        // Chargement du XML
        System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
        xDoc.Load(RenderObject.GameXNA.Content2().RootDirectory + "\\Data\\Main\\GameHeader.XML");
        // descendant::Maps matches Maps elements at any depth in the document.
        System.Xml.XmlNodeList xMaps = xDoc.SelectNodes("descendant::Maps");
        foreach (XmlNode xMap in xMaps)
        {
            this.Maps.Add(new Map(this, xMap["Name"].InnerText));
        }

        System.Xml.XmlNodeList xTileSets = xDoc.SelectNodes("descendant::TileSets");
        int cpt = 0;
        foreach (XmlNode xTileSet in xTileSets)
        {
            if (cpt == 0)
            {
                this.m_HeroTileSets.Add(new TileSet(this, xTileSet["Name"].InnerText));
            }
            cpt++;
        }
        DirectoryInfo root = new DirectoryInfo(RenderObject.GameXNA.Content2().RootDirectory + "\\Data\\TileSets");
        foreach (var fileInfo in root.GetFiles())
        {
            // Four characters are cut from the file name whatever its extension is. For example,
            // Town.xml is added as Town, while the hero set's own file is skipped.
            if (this.m_HeroTileSets[0].Name + ".xml" != fileInfo.Name) // Hero TileSet shouldn't get in memory
            {
                this.TileSets.Add(new TileSet(this, fileInfo.Name.Substring(0, fileInfo.Name.Length - 4)));
            }
        }
    }

    public MapList Maps
    {
        get { return m_Maps; }
    }

    public TileSetList TileSets
    {
        get { return m_TileSets; }
    }

    public string Folder
    {
        get { return this.m_Folder; }
    }

    public string ImageFolder
    {
        // These paths are built by plain concatenation with backslashes. Only SoundsFolder ends
        // with a trailing separator.
        get { return this.m_Folder + "\\Images"; }
    }

    public string SoundsFolder
    {
        get { return this.m_Folder + @"\Sounds\"; }
    }

    public string ReplayFileName
    {
        // Replay and sound settings files live under the storage container path, not under
        // m_Folder.
        get { return System.IO.Path.Combine(GameXNA.storageContainerPath(), "Replay.xml"); }
    }

    public string SoundConfigFileName
    {
        get { return System.IO.Path.Combine(GameXNA.storageContainerPath(), "SoundConfig)Fixed.xml"); }
    }

    public string ControlSchemeFileName
    {
        get { return this.m_Folder + "\\Controls.xml"; }
    }

    public string MapFolder
    {
        get { return this.m_Folder + "\\Maps"; }
    }

    public string TileSetFolder
    {
        get { return this.m_Folder + @"\TileSets"; }
    }
}
