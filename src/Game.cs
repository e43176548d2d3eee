using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ZombieGame;
using GameInstanceNameSpace;

/// <summary>
/// The game loop behind GameXNA: answers the menus' requests (new game, replay, quit), reads the
/// input once a frame, ticks the world while no menu freezes it, ends levels, and draws.
/// A demo replay always runs behind the menus.
/// </summary>
public class Game : IGameLogic
{
    /// <summary>
    /// Rumble lost per frame, so a hit's shake dies down in about a second.
    /// </summary>
    private const int RUMBLE_DECAY = 1100;

    private static readonly string[] LEVEL_NAMES = { "Classic", "ClassicFish", "ClassicSpider", "Atomic", "AtomicFish", "AtomicSpider", "BossTrain", "BossSnake", "Spider" };

    public GameData m_gameData;
    private ZombieSurface m_backSurface;
    private bool m_firstUpdateDone;
    private bool m_levelEnded;
    private int m_replayRowCount;

    public Game(GameXNA pGameXNA)
    {
    }

    /// <summary>
    /// Runs on the loading thread, once the fonts and the master texture are in.
    /// </summary>
    public void LoadContent(GameXNA pGame)
    {
        m_gameData = new GameData(pGame.Content2().RootDirectory + "\\Data");
        m_backSurface = new ZombieSurface();
    }

    public void UnloadContent()
    {
        m_gameData.DestroySurfaces();
    }

    public void Update()
    {
        GameData gd = m_gameData;

        if (!m_firstUpdateDone)
        {
            m_firstUpdateDone = true;
            StartReplay("");
            gd.CurrentMenu = new MainMenu(gd, false);
        }

        // The input is read once a frame; during play this also records the replay. The world
        // ticks only in a frame whose input went to the game, so that each recorded turn is one
        // tick and a replay plays the same game.
        bool inputForGame = gd.CurrentMenu == null || gd.IsReplaying;
        KeyBoardReader reader = gd.getKBReader;
        gd.getInputMaster.GererInput();
        HandleMenuRequests();

        if (!gd.IsPaused && inputForGame && gd.getKBReader == reader)
        {
            TickWorld();
            CheckEndOfRun();
        }

        // The shake of a hit dies down, and stops while the game is frozen.
        int motor = gd.IsPaused ? 0 : Controller.GP1.MotorSpeed - RUMBLE_DECAY;
        if (Controller.GP1.MotorSpeed != 0)
        {
            Controller.GP1.MotorSpeed = (ushort)Math.Max(0, motor);
        }
    }

    /// <summary>
    /// A replay that ends starts another; a game that ends opens its level's end menu. A save
    /// device lost during play is reported unless saving was given up.
    /// </summary>
    private void CheckEndOfRun()
    {
        GameData gd = m_gameData;
        bool won = gd.CurrentLevel.EndOfLevelCondition.isOver();
        bool lost = gd.getHero.getHP <= 0;
        if (gd.IsReplaying)
        {
            if (won || lost || (m_replayRowCount > 0 && gd.Tick > m_replayRowCount))
            {
                StartReplay("");
            }
        }
        else if (!m_levelEnded)
        {
            if (won || lost)
            {
                m_levelEnded = true;
                EndOfLevelCondition cond = gd.CurrentLevel.EndOfLevelCondition;
                EndOfLevelMenu m = won ? gd.CurrentLevel.successMenu : gd.CurrentLevel.deathMenu;
                m.initializeAsLevelEnded(gd, won, cond.getRankingMaster(), cond.getRankingDetail());
                gd.CurrentMenu = m;
            }
            else if (!gd.m_SavingDeviceDiscarded && GameXNA.problemWithStorageDeviceDetected())
            {
                gd.CurrentMenu = new PausedForDeviceDisconnectedGameMenu(gd, false, new PausedGameMenu(gd));
            }
        }
    }

    /// <summary>
    /// Starts what the menus asked for: a game, a replay, the next menu after a level's end, or
    /// the end of the program.
    /// </summary>
    private void HandleMenuRequests()
    {
        GameData gd = m_gameData;

        // The end menu's OK leaves the next menu to show over a new replay.
        if (gd.m_nextMenu != null && gd.CurrentMenu == null)
        {
            Menu next = gd.m_nextMenu;
            gd.m_nextMenu = null;
            StartReplay("");
            gd.CurrentMenu = next;
        }

        if (!gd.ExitGame)
        {
            return;
        }
        gd.ExitGame = false;

        if (gd.newRealGameRequested)
        {
            StopSounds();
            m_levelEnded = false;
            Controller.GP1.MotorSpeed = 0;
            gd.Reload(this, new GameInputReader(gd), gd.requestedLevel);
            gd.CurrentLevel.EndOfLevelCondition.init();
        }
        else if (gd.newReplayGameRequested)
        {
            StartReplay(gd.requestedReplayFileName);
            if (gd.m_nextMenu != null)
            {
                gd.CurrentMenu = gd.m_nextMenu;
                gd.m_nextMenu = null;
            }
            else if (gd.CurrentMenu == null)
            {
                gd.CurrentMenu = new MainMenu(gd, false);
            }
        }
        else
        {
            RenderObject.GameXNA.Quitter();
        }

        gd.newRealGameRequested = false;
        gd.newReplayGameRequested = false;
    }

    /// <summary>
    /// Plays the named replay; an empty or invalid name plays one the game has, saved or taught.
    /// </summary>
    private void StartReplay(string pFileName)
    {
        GameData gd = m_gameData;
        StopSounds();
        Controller.GP1.MotorSpeed = 0;

        ReplayKeyBoard kb = null;
        Level level = null;
        if (!String.IsNullOrEmpty(pFileName))
        {
            LoadReplay(new ReplayDataSet(gd, pFileName, false), ref kb, ref level);
        }
        if (level == null)
        {
            List<ReplayDataSet> known = new List<ReplayDataSet>();
            foreach (string name in LEVEL_NAMES)
            {
                known.Add(gd.dataReps.getTeachingReplayHeader(name));
                for (int d = (int)modConst.Difficulty.Easy; d <= (int)modConst.Difficulty.Extreme; d++)
                {
                    known.Add(gd.dataReps.getReplayHeader(name, (modConst.Difficulty)d));
                }
            }
            known.RemoveAll(r => !r.getExists);
            while (level == null && known.Count > 0)
            {
                int i = (int)(modConst.Rnd() * known.Count) % known.Count;
                LoadReplay(new ReplayDataSet(gd, known[i].getFileName, false), ref kb, ref level);
                known.RemoveAt(i);
            }
        }
        gd.Reload(this, kb, level);
        gd.CurrentLevel.EndOfLevelCondition.init();
    }

    private void LoadReplay(ReplayDataSet pRds, ref ReplayKeyBoard pKb, ref Level pLevel)
    {
        try
        {
            pKb = new ReplayKeyBoard(m_gameData, pRds);
            pLevel = LevelFactory.createLevel(pRds.readLevelName(), pRds.readDifficulty(), m_gameData);
            m_replayRowCount = pRds.RowCount();
        }
        catch (NoValidReplayException)
        {
            pLevel = null;
        }
    }

    private void StopSounds()
    {
        foreach (SND snd in m_gameData.Snds)
        {
            snd.Stop();
        }
    }

    /// <summary>
    /// One tick of the world, in the order the pieces depend on each other.
    /// </summary>
    private void TickWorld()
    {
        GameData gd = m_gameData;
        gd.getSpawnManager.GererSpawns();
        gd.getHero.Tick();
        if (gd.getHero.m_Is_Shooting)
        {
            gd.getHero.Gun.TryShoot();
        }
        gd.getHeroMover.MoveHero();
        gd.getBulletManager.HandleBullets();
        gd.getBouleManager.Tick();
        gd.getSFXManager.gererSFX(gd);
        gd.getPowManager.Tick();
        gd.getCamera.Think();
        gd.getCameraForReplayAI.Think();
        gd.getMouseCursor.Tick();
        if (gd.getTutorialGameInterruptor != null)
        {
            gd.getTutorialGameInterruptor.Think();
        }
        gd.getSndManager.Tick();
        gd.IncrementTick();
    }

    public void Draw()
    {
        new BackSurfaceDrawer(m_gameData, m_backSurface, new Rectangle(0, 0, m_gameData.ScreenWidth, m_gameData.ScreenHeight)).DrawToBackSurface();
    }
}
