/*
 * Checks the menu and the in-game interface through their public button methods and through the
 * texts, highlight images and windows the Game scene wires up. Every test starts from GameTest's
 * fresh Game scene. A scene change from StartGame, ResetButton or MainMenu takes effect only at
 * the start of the next Host.Run frame, so each call is followed by one. The page test captures
 * what Application.OpenURL writes to the console by swapping Console.Out.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class InterFaceTests : GameTest
{
    [Fact]
    public void StartGameLoadsTheGameScene()
    {
        Load("Menu");
        Find<MainMenu>().StartGame();
        Host.Run(1);

        // Menu is registered first and Game second, so Game's index is 1.
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(Find<EnemySpawner>());
    }

    [Fact]
    public void MoreGamesAndAdsOpenTheirPages()
    {
        var console = System.Console.Out;
        var written = new StringWriter();
        System.Console.SetOut(written);
        Load("Menu");
        Find<MainMenu>().MoreGames();
        Find<MainMenu>().ADS();
        // Console.Out is restored before the asserts, so a failing assert cannot leave it
        // redirected.
        System.Console.SetOut(console);

        Assert.Contains("http://moregames.example", written.ToString());
        Assert.Contains("http://www.admobapp.com", written.ToString());
    }

    [Fact]
    public void TowerButtonsHighlightTheChoice()
    {
        var ui = Find<InterFace>();
        // Nothing is highlighted at first. Tower2 is expected to light only the second image and
        // set TargetTower to 2, and Tower4 to clear all highlights.
        bool[] Highlights() => ui.SelectTower.Select(i => i.enabled).ToArray();
        Assert.Equal(new[] { false, false, false }, Highlights());

        ui.Tower2();
        Host.Run(1);
        Assert.Equal(2, GlobalData.TargetTower);
        Assert.Equal(new[] { false, true, false }, Highlights());

        ui.Tower4();
        Host.Run(1);
        Assert.Equal(new[] { false, false, false }, Highlights());
    }

    [Fact]
    public void HudShowsTheTextsAndTheWindowBetweenRounds()
    {
        var ui = Find<InterFace>();
        Assert.Equal("Money: 200", ui.MoneyTitle.text);
        Assert.Equal("Health: 100", ui.HealthTitle.text);
        Assert.False(ui.Windows[0].activeInHierarchy);

        Find<EnemySpawner>().StartRound();
        // At 6 s the round's enemies are still on the field and the window stays shut. By 11 s
        // none is left and the window is open.
        Seconds(6);
        Assert.True(Count("Enemy") > 0);
        Assert.False(ui.Windows[0].activeInHierarchy);

        Seconds(5);
        Assert.Equal(0, Count("Enemy"));
        Assert.True(ui.Windows[0].activeInHierarchy);

        Find<EnemySpawner>().StartRound();
        // Starting the next round closes the window within two frames.
        Host.Run(2);
        Assert.False(ui.Windows[0].activeInHierarchy);
    }

    [Fact]
    public void GameOverOpensTheWindowAndGivesTheNextTry()
    {
        var ui = Find<InterFace>();
        Assert.False(ui.Windows[1].activeInHierarchy);
        // Health at 0 is expected to open the game-over window in the next frame and restore
        // health to 100 and money to 200, whatever the money was.
        GlobalData.MyHealth = 0;
        GlobalData.Money = 12;
        Host.Run(1);

        Assert.True(ui.Windows[1].activeInHierarchy);
        Assert.Equal(100, GlobalData.MyHealth);
        Assert.Equal(200, GlobalData.Money);
    }

    [Fact]
    public void ResetReloadsTheSceneAndMainMenuLoadsTheMenu()
    {
        var ui = Find<InterFace>();
        GlobalData.NumberRound = 4;
        ui.ResetButton();
        Host.Run(1);
        // The old InterFace compares equal to null once the reload has destroyed it. The rebuilt
        // scene's title reads Round: 0 although NumberRound was set to 4.
        Assert.True(ui == null);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("Round: 0", Find<EnemySpawner>().RoundTitle.text);
        Assert.False(Find<InterFace>().Windows[0].activeInHierarchy);

        Find<InterFace>().MainMenu();
        Host.Run(1);
        Assert.Equal(0, Application.loadedLevel);
        Assert.NotNull(Find<MainMenu>());
    }

    [Fact]
    public void BackgroundTakesTheGroundsScale()
    {
        var background = Find<CameraCript>();
        // With the Game scene's ground of 10 by 6 and ScaleX 2, the background is expected to be
        // 12 wide and 6 high.
        Assert.Equal(background.Ground.localScale.x + background.ScaleX, background.transform.localScale.x);
        Assert.Equal(background.Ground.localScale.y, background.transform.localScale.y);
    }

    [Fact]
    public void ShortLivedObjectRemovesItselfAfterATenthOfASecond()
    {
        var effect = new GameObject("Effect").AddComponent<Destroy>();
        // Four frames are about 0.067 s and eight are about 0.133 s, so the object must outlast
        // the first and be gone by the second.
        Host.Run(4);
        Assert.False(effect == null);
        Host.Run(4);
        Assert.True(effect == null);
    }
}
