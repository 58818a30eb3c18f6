/*
 * Checks tower building on the scene's one build spot and the spawner's round timing, each test
 * starting from GameTest's fresh Game scene with 200 money and round 0. Building is driven as a
 * player would drive it: an InterFace button picks the tower, OnMouseEnter on the spot takes the
 * place of the pointer, and Click holds the mouse button down for one frame so that the frame's
 * Update reads it. The round tests advance game time with Seconds, then read the spawner's title,
 * the global round count and the static Game flag.
 */
using UnityEngine;
using Xunit;

public class BuildingAndRoundTests : GameTest
{
    static void Click()
    {
        Host.Press(0);
        Host.Run(1);
    }

    [Fact]
    public void ClickOnTheSpotPlacesTheChosenTowerAndASwapChargesAgain()
    {
        var spot = Find<CreateTower>();
        Find<InterFace>().Tower1();
        spot.gameObject.SendMessage("OnMouseEnter");
        Click();
        // The expected 170 is 200 less Tower1's price of 30, and the first tower in the spot's
        // array is shown.
        Assert.Equal(170, GlobalData.Money);
        Assert.True(spot.Tower[0].activeInHierarchy);

        // The same tower again costs nothing.
        Click();
        Assert.Equal(170, GlobalData.Money);

        Find<InterFace>().Tower3();
        // Swapping to Tower3 charges its 50 (170 to 120) and hides Tower1.
        Click();
        Assert.Equal(120, GlobalData.Money);
        Assert.True(spot.Tower[2].activeInHierarchy);
        Assert.False(spot.Tower[0].activeInHierarchy);
    }

    [Fact]
    public void NothingIsBuiltWithoutMoneyChoiceOrPointer()
    {
        var spot = Find<CreateTower>();
        Find<InterFace>().Tower2();
        Click();
        Assert.Equal(200, GlobalData.Money);

        spot.gameObject.SendMessage("OnMouseEnter");
        // Tower2 is expected to cost more than 39, so this click must change nothing.
        GlobalData.Money = 39;
        Click();
        Assert.Equal(39, GlobalData.Money);

        GlobalData.Money = 200;
        Find<InterFace>().Tower4();
        Click();
        Assert.Equal(200, GlobalData.Money);

        Find<InterFace>().Tower1();
        // Without the pointer over the spot, even an affordable choice builds nothing.
        spot.gameObject.SendMessage("OnMouseExit");
        Click();
        Assert.Equal(200, GlobalData.Money);
        Assert.False(spot.Tower[1].activeInHierarchy || spot.Tower[0].activeInHierarchy);
    }

    [Fact]
    public void StartRoundCountsTheRoundAndSpawnsAnEnemyEachSecond()
    {
        var spawner = Find<EnemySpawner>();
        spawner.StartRound();
        Seconds(3.5f);
        Assert.Equal("Round: 1", spawner.RoundTitle.text);
        Assert.Equal(3, Count("Enemy"));
        Assert.Equal(0, Count("Boss"));

        // A second StartRound while round 1 still runs leaves the count at 1. The round is
        // expected to end between about 4.9 and 5.1 s after it began.
        spawner.StartRound();
        Assert.Equal(1, GlobalData.NumberRound);
        Seconds(1.4f);
        Assert.True(EnemySpawner.Game);
        Seconds(0.2f);
        Assert.False(EnemySpawner.Game);

        // The next round lasts the longest so far plus 5 seconds.
        spawner.StartRound();
        Assert.Equal(2, GlobalData.NumberRound);
        Assert.InRange(spawner.TimerRound, 9.9f, 10f);
    }

    [Fact]
    public void BossSpawnsEveryFourSecondsFromRoundThree()
    {
        // With the count at 2, the next StartRound makes round 3. The boss is expected between 3.9
        // and 4.2 s into that round.
        GlobalData.NumberRound = 2;
        Find<EnemySpawner>().StartRound();
        Seconds(3.9f);
        Assert.Equal(0, Count("Boss"));
        Seconds(0.3f);
        Assert.Equal(1, Count("Boss"));
    }
}
