using System;
using System.IO;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using ZombieGame;
using Xunit;

/// <summary>
/// The control scheme's file and the trial's purchase menu.
/// </summary>
[Collection("Game")]
public class MenuServiceTests
{
    private readonly GameFixture m_game;

    public MenuServiceTests(GameFixture pGame)
    {
        m_game = pGame;
    }

    [Fact]
    public void ControlsFileIsReadBackAfterASave()
    {
        string folder = Path.Combine(Path.GetTempPath(), "controls-" + Guid.NewGuid().ToString("N"));
        // Joined as GameData joins its folder and the file name.
        string fileName = folder + "\\Controls.xml";
        Directory.CreateDirectory(folder);
        try
        {
            File.WriteAllText(Path.Combine(folder, "Controls.xml"),
                "<Controls><UseXBox>false</UseXBox><UsesMouse>true</UsesMouse>" +
                "<KeyMoveUp>73</KeyMoveUp><KeyMoveLeft>74</KeyMoveLeft><KeyMoveDown>75</KeyMoveDown><KeyMoveRight>76</KeyMoveRight>" +
                "<KeyShootUp>104</KeyShootUp><KeyShootLeft>100</KeyShootLeft><KeyShootDown>98</KeyShootDown><KeyShootRight>102</KeyShootRight>" +
                "</Controls>");

            ControlScheme loaded = new ControlScheme(fileName, m_game.Data);
            Assert.False(loaded.useXBox);
            loaded.useXBox = true;
            loaded.SaveControls();

            ControlScheme readBack = new ControlScheme(fileName, m_game.Data);
            Assert.True(readBack.useXBox);
            Assert.True(readBack.UsesMouse);
            Assert.Equal(new[] { 73, 74, 75, 76, 104, 100, 98, 102 },
                new[] { readBack.keyMoveUp, readBack.keyMoveLeft, readBack.keyMoveDown, readBack.keyMoveRight,
                        readBack.keyshootUp, readBack.keyshootLeft, readBack.keyshootDown, readBack.keyshootRight });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void BuyingWithNoSignedInGamerShowsTheNoRightsMessage()
    {
        GameData gd = m_game.Data;
        try
        {
            // As the main menu's "Full version" does.
            new MenuItem_UpSellMenu_ClickHandler(false).HandleClick(gd);
            UpSellMenu upSell = Assert.IsType<UpSellMenu>(gd.CurrentMenu);
            m_game.Play(20);
            Assert.Contains("Buy full version", SpriteBatch.LastFrameStrings);
            Assert.Contains("Back", SpriteBatch.LastFrameStrings);

            m_game.Play(2, "A");
            Assert.IsType<NoBuyRightsErrorMenu>(gd.CurrentMenu);
            Assert.True(Guide.IsVisible);

            // Ok closes the message; the purchase menu comes back and the game stays a trial.
            m_game.Play(3, "0");
            Assert.Same(upSell, gd.CurrentMenu);
            Assert.True(Guide.IsTrialMode);

            m_game.Play(1, "B");
            Assert.IsType<MainMenu>(gd.CurrentMenu);
            Assert.False(gd.ExitGame);
        }
        finally
        {
            if (!(gd.CurrentMenu is MainMenu))
            {
                gd.CurrentMenu = new MainMenu(gd, false);
            }
        }
    }

    [Fact]
    public void LeavingThePurchaseMenuOpenedByQuitEndsTheProgram()
    {
        GameData gd = m_game.Data;
        try
        {
            // "Quit" in trial opens the purchase menu set to quit afterwards.
            new MenuItem_Quit_ClickHandler().HandleClick(gd);
            UpSellMenu upSell = Assert.IsType<UpSellMenu>(gd.CurrentMenu);
            m_game.Play(20);
            m_game.Play(2, "DPadDown");
            Assert.Contains("Quit", SpriteBatch.LastFrameStrings);

            // The click of the selected "Quit" item; a frame would let the loop end the shared
            // game, so the request is read here.
            ((IMenuClickHandler)upSell).HandleClick(gd);

            Assert.True(gd.ExitGame);
            Assert.False(gd.newRealGameRequested);
            Assert.False(gd.newReplayGameRequested);
        }
        finally
        {
            gd.ExitGame = false;
            gd.CurrentMenu = new MainMenu(gd, false);
        }
    }
}
