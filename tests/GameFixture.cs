using System;
using System.IO;
using System.Threading;
using Microsoft.Xna.Framework.Input;
using Xunit;

/// <summary>
/// Starts the game once, as Program does, from the test output folder (its Content and a
/// Storage folder), and runs its frames on demand.
/// </summary>
public class GameFixture
{
    public readonly GameXNA Xna;

    public GameFixture()
    {
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        // Each run starts with an empty save device.
        if (Directory.Exists("Storage")) Directory.Delete("Storage", true);
        Directory.CreateDirectory("Storage");
        Xna = new GameXNA();
        // The splash lasts five real seconds, while the data loads.
        DateTime giveUp = DateTime.Now.AddSeconds(120);
        while (Xna.m_gameVB == null || Xna.m_gameVB.m_gameData == null || Data.CurrentMenu == null)
        {
            Assert.True(DateTime.Now < giveUp, "the game did not reach its main menu");
            Xna.RunOneFrame();
            Thread.Sleep(5);
        }
    }

    public GameData Data { get { return Xna.m_gameVB.m_gameData; } }

    /// <summary>Presses a button as a player does, then waits out the menus' input lockout.</summary>
    public void Press(string pButton)
    {
        Play(40, pButton + " 3");
    }

    /// <summary>Back to the main menu over a demo replay, as "Exit Current Game" does.</summary>
    public void ToMainMenu()
    {
        new MenuItem_GoToMainMenu_ClickHandler().HandleClick(Data);
        Play(40);
    }

    /// <summary>Starts a level as level select's Start does, and gives the level asked for.</summary>
    public Level StartLevel(string pName, modConst.Difficulty pDifficulty)
    {
        Level level = LevelFactory.createLevel(pName, pDifficulty, Data);
        Data.ExitGame = true;
        Data.newRealGameRequested = true;
        Data.CurrentMenu = null;
        Data.requestedLevel = level;
        Play(1);
        return level;
    }

    /// <summary>Queues pad lines, then runs frames until they are used up and n more.</summary>
    public void Play(int n, params string[] padLines)
    {
        foreach (string line in padLines)
        {
            GamePad.Feed(line);
        }
        for (int i = 0; i < n; i++)
        {
            Xna.RunOneFrame();
        }
    }
}

[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<GameFixture>
{
}
