/*
 * After two more frames, the main menu must be showing over a demo replay, with its trial labels
 * Play trial, Full version and Quit drawn.
 */
using Microsoft.Xna.Framework.Graphics;
using Xunit;

[Collection("Game")]
public class StartTests
{
    private readonly GameFixture m_game;

    public StartTests(GameFixture pGame)
    {
        m_game = pGame;
    }

    [Fact]
    public void StartShowsTheTrialMainMenuOverADemoReplay()
    {
        m_game.Play(2);
        Assert.IsType<MainMenu>(m_game.Data.CurrentMenu);
        Assert.True(m_game.Data.IsReplaying);
        Assert.Contains("Play trial", SpriteBatch.LastFrameStrings);
        Assert.Contains("Full version", SpriteBatch.LastFrameStrings);
        Assert.Contains("Quit", SpriteBatch.LastFrameStrings);
    }
}
