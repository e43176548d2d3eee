/*
 * Runs the game's jobs end to end through the shared GameFixture: menu navigation, starting
 * levels, pausing, winning, losing, replays, rumble, the idle demo, options, losing the save
 * device, and every difficulty of every level. Checks look at the game's state through GameData
 * and at the strings drawn in the last frame. All the test classes in the "Game" collection share
 * one running game, so most tests first go back to the main menu or start a level directly, and
 * they do not depend on where an earlier test left off. Private menu fields are read by
 * reflection.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using GameInstanceNameSpace;
using Xunit;

/// <summary>
/// The jobs the game offers, each run through the menus and the game loop as a player runs them.
/// </summary>
[Collection("Game")]
public class JobTests
{
    private readonly GameFixture m_game;
    private readonly GameData gd;

    /// <summary>
    /// xUnit passes in the single GameFixture of the "Game" collection, so gd is the same GameData
    /// in every test.
    /// </summary>
    public JobTests(GameFixture pGame)
    {
        m_game = pGame;
        gd = pGame.Data;
    }

    /// <summary>
    /// Menu assertions match these strings exactly or by prefix, so a change to a label's wording
    /// breaks them.
    /// </summary>
    private string[] Screen { get { return SpriteBatch.LastFrameStrings; } }

    /// <summary>
    /// GetField returns null for an unknown or non-private name, which makes GetValue throw; the
    /// field must hold an int or the cast throws.
    /// </summary>
    private static int Field(object pMenu, string pName)
    {
        return (int)pMenu.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pMenu);
    }

    /// <summary>Plays a level's story and the controls help until the sun tip interrupts play.</summary>
    private void PlayClassicUntilTheSunTip()
    {
        // Each Press runs 40 frames, so at most 1600 frames pass before the assertion below
        // reports that the tip never came.
        for (int i = 0; i < 40 && !(gd.CurrentMenu is InfoBulleMenu); i++)
        {
            m_game.Press("A");
        }
        Assert.IsType<InfoBulleMenu>(gd.CurrentMenu);
    }

    [Fact]
    public void LevelSelectShowsTheOpenCardAndChangesDifficulty()
    {
        m_game.ToMainMenu();
        // The first item of the main menu opens level select.
        m_game.Press("A");
        Assert.IsType<LevelSelectMenu>(gd.CurrentMenu);
        Assert.Contains("Classic", Screen);
        Assert.Contains("Easy", Screen);
        // The Spider Boss card is locked at this point, so its name is not drawn.
        Assert.DoesNotContain("Spider Boss", Screen);

        // X raises the difficulty one step and LeftShoulder lowers it one step.
        m_game.Press("X");
        Assert.Contains("Medium", Screen);
        m_game.Press("LeftShoulder");
        Assert.Contains("Easy", Screen);

        m_game.Press("B");
        Assert.IsType<MainMenu>(gd.CurrentMenu);
    }

    [Fact]
    public void ClassicEasyTellsItsStoryThenTheStickMovesTheHeroAmongItsEnemies()
    {
        m_game.ToMainMenu();
        m_game.Press("A");
        // The second A starts the selected Classic card at the shown difficulty.
        m_game.Press("A");
        Assert.Equal("Classic", gd.CurrentLevel.Name);
        Assert.Equal(modConst.Difficulty.Easy, gd.CurrentLevel.Difficulty);
        Assert.IsType<ClassicStartMenu>(gd.CurrentMenu);

        PlayClassicUntilTheSunTip();
        // Pins the tick at which the sun tip interrupts play.
        Assert.Equal(46, gd.Tick);
        m_game.Press("A");
        Assert.Null(gd.CurrentMenu);

        float x = gd.getHero.centreX;
        // The queued stick line holds the stick right while the 60 frames run, so the hero must
        // end up more than one unit further right.
        m_game.Play(60, "LX=1 60");
        Assert.True(gd.getHero.centreX > x + 1);
        Assert.NotEmpty(gd.getLivingEnnemies);
        m_game.ToMainMenu();
    }

    [Fact]
    public void PauseFreezesPlayAndItsExitGoesBackToTheMainMenu()
    {
        m_game.StartLevel("Atomic", modConst.Difficulty.Easy);
        m_game.Play(30);
        m_game.Press("Start");
        Assert.IsType<PausedGameMenu>(gd.CurrentMenu);
        Assert.Contains("Resume Game", Screen);
        Assert.Contains("Exit Current Game", Screen);
        // Twenty frames under the pause menu must leave the tick unchanged.
        long tick = gd.Tick;
        m_game.Play(20);
        Assert.Equal(tick, gd.Tick);

        // Two steps down from the first item reach Exit Current Game.
        m_game.Press("DPadDown");
        m_game.Press("DPadDown");
        m_game.Press("A");
        Assert.IsType<MainMenu>(gd.CurrentMenu);
        // Leaving a game returns to the demo replay behind the main menu.
        Assert.True(gd.IsReplaying);
    }

    [Fact]
    public void WinningSavesTheReplayUnlocksTheNextLevelAndSuggestsIt()
    {
        // Because the game is shared, an earlier test may already have unlocked BossTrain, and
        // that changes the card suggested below.
        bool trainWasOpen = gd.dataReps.getMinimumUnlockedDifficulty("BossTrain") != modConst.Difficulty.None;
        m_game.StartLevel("Atomic", modConst.Difficulty.Easy);
        // Every enemy of the list comes at once and is killed.
        gd.Tick = gd.getSpawnManager.getHighestTick();
        // One frame lets the spawn list release every enemy at the tick that was just set.
        m_game.Play(1);
        // ToList copies the list, so removing enemies does not change the collection being walked.
        foreach (Ennemy e in gd.getLivingEnnemies.ToList())
        {
            gd.removeEnnemy(e);
        }
        // Leaves time for the level to end and the win screen to appear.
        m_game.Play(410);
        Assert.IsType<SimpleDeathMenu>(gd.CurrentMenu);
        Assert.Contains(Screen, s => s.Contains("WIN"));

        m_game.Press("A");
        // The saved replay goes into the storage container as the file Atomic_1.
        Assert.True(File.Exists(Path.Combine(GameXNA.storageContainerPath(), "Atomic_1")));
        Assert.True(gd.dataReps.isDone(gd.dataReps.getReplayHeader("Atomic", modConst.Difficulty.Easy)));
        Assert.Equal(modConst.Difficulty.Easy, gd.dataReps.getMinimumUnlockedDifficulty("BossTrain"));
        LevelSelectMenu next = Assert.IsType<LevelSelectMenu>(gd.CurrentMenu);
        // Column 1 is expected when BossTrain was already unlocked before this win, and column 2
        // otherwise.
        Assert.Equal(trainWasOpen ? 1 : 2, Field(next, "m_currentMenuItemCol"));
        Assert.True(gd.IsReplaying);
    }

    [Fact]
    public void LosingShowsTheResultAndTheBestReplayOfTheCardPlaysTheSameGame()
    {
        m_game.ToMainMenu();
        m_game.Press("A");
        m_game.Press("A");
        PlayClassicUntilTheSunTip();
        m_game.Press("A");
        // Varied stick input gives the recorded run positions that the replay must reproduce; the
        // tick and the hero's place are then taken just before the forced loss.
        m_game.Play(60, "LX=-1 LY=1 RX=1 30", "LX=1 30");
        long tick = gd.Tick;
        float x = gd.getHero.centreX, y = gd.getHero.centreY;
        gd.getHero.setHP(0);
        m_game.Play(20);
        Assert.Contains("YOU LOSE !", Screen);
        Assert.Contains("Replay will be saved !", Screen);

        m_game.Press("A");
        Assert.IsType<LevelSelectMenu>(gd.CurrentMenu);
        // Y on the card plays its best replay, which swaps the keyboard reader for a
        // ReplayKeyBoard.
        m_game.Press("Y");
        Assert.IsType<ReplayKeyBoard>(gd.getKBReader);
        Assert.Equal("Classic", gd.CurrentLevel.Name);
        // Frames run one at a time until the replay reaches the tick of the loss.
        while (gd.Tick < tick)
        {
            m_game.Play(1);
        }
        // The replayed hero must be where the played hero was, to three decimal places.
        Assert.Equal(x, gd.getHero.centreX, 3);
        Assert.Equal(y, gd.getHero.centreY, 3);
        m_game.ToMainMenu();
    }

    [Fact]
    public void TheShakeOfAHitDiesDown()
    {
        m_game.StartLevel("Atomic", modConst.Difficulty.Easy);
        m_game.Play(30);
        // A hit of strength 15 starts the pad's rumble.
        gd.getHero.hurt(new DamageStrike(gd.getHero.getCercle(), 0, 0, 0, 15, false));
        int shake = Controller.GP1.MotorSpeed;
        Assert.True(shake > 0);
        m_game.Play(10);
        // Ten frames later the rumble is weaker but not yet gone, and 60 more frames stop it.
        Assert.InRange((int)Controller.GP1.MotorSpeed, 1, shake - 1);
        m_game.Play(60);
        Assert.Equal(0, Controller.GP1.MotorSpeed);
        m_game.ToMainMenu();
    }

    [Fact]
    public void IdleMenuLetsTheReplayShowUntilAButton()
    {
        m_game.ToMainMenu();
        // After 610 idle frames the menu makes way for the replay, whose label begins with "Replay
        // : ".
        m_game.Play(610);
        Assert.Contains(Screen, s => s.StartsWith("Replay : "));
        m_game.Press("A");
        Assert.IsType<MainMenu>(gd.CurrentMenu);
        Assert.DoesNotContain(Screen, s => s.StartsWith("Replay : "));
    }

    [Fact]
    public void OptionsChangeTheVolumesAndBackSavesThemForTheNextStart()
    {
        m_game.ToMainMenu();
        // Two steps down reach Options, the third item.
        m_game.Press("DPadDown");
        m_game.Press("DPadDown");
        m_game.Press("A");
        Assert.IsType<OptionsMenu>(gd.CurrentMenu);
        int sound = gd.m_soundConfigDataSet.m_soundVolume, music = gd.m_soundConfigDataSet.m_musicVolume;
        // Left lowers the sound volume by one; after one step down, left lowers the music volume
        // by one.
        m_game.Press("DPadLeft");
        m_game.Press("DPadDown");
        m_game.Press("DPadLeft");
        Assert.Contains("Music volume : " + (music - 1) + " %", Screen);
        // Two more steps down reach the item that leaves and saves the options.
        m_game.Press("DPadDown");
        m_game.Press("DPadDown");
        m_game.Press("A");
        Assert.IsType<MainMenu>(gd.CurrentMenu);

        // Reading the settings back from disk proves that leaving the menu wrote them.
        gd.LoadStuffFromHardDrive();
        Assert.Equal(sound - 1, gd.m_soundConfigDataSet.m_soundVolume);
        Assert.Equal(music - 1, gd.m_soundConfigDataSet.m_musicVolume);
    }

    [Fact]
    public void WithTheSaveDeviceGonePlayAsksForANewOne()
    {
        m_game.ToMainMenu();
        // Removing the folder disconnects the storage device.
        Directory.Delete("Storage", true);
        m_game.Press("A");
        Assert.IsType<PausedForDeviceDisconnectedGameMenu>(gd.CurrentMenu);
        Assert.True(Guide.IsVisible);
        // The answer "1" to the guide's message discards the device, and level select opens
        // anyway.
        m_game.Play(40, "1");
        Assert.True(gd.m_SavingDeviceDiscarded);
        Assert.IsType<LevelSelectMenu>(gd.CurrentMenu);

        m_game.Press("B");
        m_game.Press("A");
        Directory.CreateDirectory("Storage");
        // With the folder back, the answer "0" takes the device again.
        m_game.Play(40, "0");
        Assert.False(gd.m_SavingDeviceDiscarded);
        Assert.IsType<LevelSelectMenu>(gd.CurrentMenu);
        Assert.False(GameXNA.problemWithStorageDeviceDetected());

        // Unplugged during play, "No" leaves the game paused; "Resume Game" plays on, unsaved.
        m_game.StartLevel("Atomic", modConst.Difficulty.Easy);
        // The device is lost after the level has already started.
        Directory.Delete("Storage", true);
        m_game.Play(2);
        Assert.True(Guide.IsVisible);
        m_game.Play(40, "1");
        Assert.IsType<PausedGameMenu>(gd.CurrentMenu);
        // A on Resume Game plays on, and the tick advances without a device.
        m_game.Press("A");
        long tick = gd.Tick;
        m_game.Play(20);
        Assert.Null(gd.CurrentMenu);
        Assert.True(gd.Tick > tick);

        m_game.ToMainMenu();
        m_game.Press("A");
        Directory.CreateDirectory("Storage");
        // The device is restored before the test ends, so later tests can still save.
        m_game.Play(40, "0");
        Assert.False(gd.m_SavingDeviceDiscarded);
        m_game.ToMainMenu();
    }

    [Theory]
    [InlineData("Classic")]
    [InlineData("ClassicFish")]
    [InlineData("ClassicSpider")]
    [InlineData("Atomic")]
    [InlineData("AtomicFish")]
    [InlineData("AtomicSpider")]
    [InlineData("BossTrain")]
    [InlineData("BossSnake")]
    [InlineData("Spider")]
    public void EveryDifficultyOfALevelBringsItsEnemiesAndLosesWithItsHero(string pLevel)
    {
        // The loop relies on Easy through Extreme being consecutive values of the enum.
        for (modConst.Difficulty d = modConst.Difficulty.Easy; d <= modConst.Difficulty.Extreme; d++)
        {
            m_game.StartLevel(pLevel, d);
            Assert.Equal(d, gd.CurrentLevel.Difficulty);
            // The story and the tips of Classic are dismissed.
            gd.CurrentMenu = null;
            m_game.Play(300);
            // A tip of Classic can appear during the 300 frames, and it is dismissed as well.
            if (gd.CurrentMenu is InfoBulleMenu) gd.CurrentMenu = null;
            Assert.NotEmpty(gd.getLivingEnnemies);
            Assert.False(gd.CurrentLevel.EndOfLevelCondition.isOver());
            gd.getHero.setHP(0);
            m_game.Play(1);
            // Zero HP must bring up the level's own death menu on the very next frame.
            Assert.Same(gd.CurrentLevel.deathMenu, gd.CurrentMenu);
        }
        m_game.ToMainMenu();
    }

    [Fact]
    public void TheTrainBossStartsWithItsWholeHealthToTakeAndItsMortarFires()
    {
        m_game.StartLevel("BossTrain", modConst.Difficulty.Hard);
        m_game.Play(300);
        Assert.Contains(gd.getLivingEnnemies, e => e.ai is TrainAI);
        // The boss's whole health is still to be taken, so completion reads 0.
        Assert.Equal(0, gd.CurrentLevel.EndOfLevelCondition.getCompletedPercentage());

        // Once its target is fully up, the first wagon's mortar may fire.
        BouleTrainWagon1 wagon = (BouleTrainWagon1)gd.getBoules.First(b => b is BouleTrainWagon1);
        // Thirty frames after ShowTarget(60), the first wagon's mortar may fire.
        wagon.ShowTarget(60);
        m_game.Play(30);
        Assert.True(wagon.m_wagon1MortarCanShoot);
        m_game.ToMainMenu();
    }

    [Fact]
    public void OutsideTheTrialTheLevelsUnlockInTheirOrder()
    {
        try
        {
            // The trial flag is static, shared state, so the finally block puts it back for the
            // tests that follow.
            Guide.SimulateTrialMode = false;
            Assert.Equal(modConst.Difficulty.None, gd.dataReps.getMinimumUnlockedDifficulty("Spider"));
            // Outside the trial, BossTrain leads to ClassicFish and AtomicSpider leads to Spider.
            Assert.Equal("ClassicFish", gd.dataReps.getNextLevelsName("BossTrain"));
            Assert.Equal("Spider", gd.dataReps.getNextLevelsName("AtomicSpider"));
        }
        finally
        {
            Guide.SimulateTrialMode = true;
        }
        // Back in the trial, ClassicFish is locked again.
        Assert.Equal(modConst.Difficulty.None, gd.dataReps.getMinimumUnlockedDifficulty("ClassicFish"));
    }

    [Fact]
    public void LosingAtomicSpiderSuggestsItsOwnCard()
    {
        m_game.StartLevel("AtomicSpider", modConst.Difficulty.Easy);
        m_game.Play(30);
        gd.getHero.setHP(0);
        m_game.Play(20);
        m_game.Press("A");
        LevelSelectMenu next = Assert.IsType<LevelSelectMenu>(gd.CurrentMenu);
        // After the loss, level select points at the AtomicSpider card itself: row 2, column 1.
        Assert.Equal(2, Field(next, "m_currentMenuItemRow"));
        Assert.Equal(1, Field(next, "m_currentMenuItemCol"));
        m_game.ToMainMenu();
    }
}
