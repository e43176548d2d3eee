using System;
using Xunit;

/// <summary>
/// The Teachings grid plays the shipped teaching replays.
/// </summary>
[Collection("Game")]
public class TeachingTests
{
    private readonly GameFixture m_game;

    public TeachingTests(GameFixture pGame)
    {
        m_game = pGame;
    }

    [Fact]
    public void YOnATeachingCardReplaysItsLevelOnHard()
    {
        GameData gd = m_game.Data;
        try
        {
            m_game.ToMainMenu();
            // Play trial, Full version, Options, Teachings.
            m_game.Press("DPadDown");
            m_game.Press("DPadDown");
            m_game.Press("DPadDown");
            m_game.Press("A");
            Assert.IsType<TeachingSelectMenu>(gd.CurrentMenu);

            // From the Classic card to the Atomic one, then Y.
            m_game.Press("DPadRight");
            object demo = gd.getKBReader;
            m_game.Play(1, "Y");

            Assert.IsType<ReplayKeyBoard>(gd.getKBReader);
            Assert.NotSame(demo, gd.getKBReader);
            Assert.Equal("Atomic", gd.CurrentLevel.Name);
            Assert.Equal(modConst.Difficulty.Hard, gd.CurrentLevel.Difficulty);
            Assert.IsType<TeachingSelectMenu>(gd.CurrentMenu);

            // The recorded turns take the hero away from where the level placed it.
            Level level = gd.CurrentLevel;
            m_game.Play(2);
            float x = gd.getHero.centreX;
            float y = gd.getHero.centreY;
            m_game.Play(300);
            Assert.Same(level, gd.CurrentLevel);
            Assert.True(Math.Sqrt((gd.getHero.centreX - x) * (gd.getHero.centreX - x) + (gd.getHero.centreY - y) * (gd.getHero.centreY - y)) > 2);

            // Played on, the replay ends where the recorded run ended: in the tick of its last turn.
            int rows = new ReplayDataSet(gd, gd.dataReps.getTeachingReplayHeader("Atomic").getFileName, false).RowCount();
            long lastTick = gd.Tick;
            while (gd.CurrentLevel == level && lastTick <= rows)
            {
                lastTick = gd.Tick;
                m_game.Play(1);
            }
            Assert.Equal(rows - 1, lastTick);
        }
        finally
        {
            m_game.ToMainMenu();
        }
    }
}
