/*
 * Checks enemy prefabs placed by GameTest.Spawn for starting health, regeneration, lifetime,
 * walking and turning at markers, bullet damage and reward, frost, leaking into the CreateZone,
 * and bullet homing. Hits come from the box overlap test, so a shot placed 0.3 from an enemy
 * touches it on the next frame: the enemy box is 0.5 wide and the shot box 0.2, and 0.3 < (0.5 +
 * 0.2) / 2 = 0.35. Heading rounds the enemy's rotated x axis to a unit vector, so directions
 * compare exactly.
 */
using UnityEngine;
using Xunit;

// Enemies placed off the path (y = 50) meet no marker; those at y = 0 start where the spawner stands.
public class EnemyTests : GameTest
{
    static Vector3 Heading(EnemyAi enemy)
    {
        var ahead = enemy.transform.rotation * new Vector3(1, 0, 0);
        return new Vector3(System.MathF.Round(ahead.x), System.MathF.Round(ahead.y), 0);
    }

    [Fact]
    public void HealthDependsOnRoundAndBossAndRegeneratesUpToIt()
    {
        var enemy = Spawn(0, 0, 50);
        // At round 0 a regular enemy is expected to start with 250 health and a matching slider
        // maximum. At round 3 a regular enemy gets 400 and a boss 1000.
        Assert.Equal(250, enemy.HealthEnemy);
        Assert.Equal(250, enemy.HealthTitle.maxValue);

        enemy.HealthEnemy = 100;
        // Ten frames are 1/6 s, so the expected rise from 100 to 101 means about 6 health per
        // second.
        Host.Run(10);
        Assert.Equal(101, enemy.HealthEnemy, 2);
        Assert.Equal(enemy.HealthEnemy, enemy.HealthTitle.value);

        GlobalData.NumberRound = 3;
        Assert.Equal(400, Spawn(1, 0, 52).HealthEnemy);
        var boss = Spawn(2, 0, 54);
        Host.Run(10);
        // After ten more frames the boss is still at 1000, so regeneration stops at its full
        // health.
        Assert.Equal(1000, boss.HealthEnemy);
        Assert.Equal(1000, boss.HealthTitle.maxValue);
    }

    [Fact]
    public void EnemyIsRemovedAfterSeventySeconds()
    {
        var enemy = Spawn(0, 0, 50);
        // The enemy must survive to about 69.9 s and be gone 0.2 s later.
        Seconds(69.9f);
        Assert.False(enemy == null);
        Seconds(0.2f);
        Assert.True(enemy == null);
    }

    [Fact]
    public void EnemyWalksItsHeadingAndTurnsAtTheMarkersOfTheLevel()
    {
        var enemy = Spawn(0, 0, 0);
        // Rot1 is at x 3.5 and both boxes are 0.5 wide, so an enemy heading right touches it once
        // |dx| < 0.5, that is at about x 3, and turns down.
        Seconds(2);
        Assert.Equal(new Vector3(0, -1, 0), Heading(enemy));
        Assert.InRange(enemy.transform.position.x, 2.5f, 3.1f);
        Assert.True(enemy.transform.position.y < -0.5f);

        // 1.2 s more brings the enemy to Rot2 at y -2.5, where it turns left.
        Seconds(1.2f);
        Assert.Equal(new Vector3(-1, 0, 0), Heading(enemy));

        // Level 3's Rot1 turns upwards.
        GlobalData.ThisNumberLevel = 3;
        var other = Spawn(1, 3.2f, 0);
        Assert.Equal(new Vector3(0, 1, 0), Heading(other));
    }

    [Fact]
    public void BulletTakesFifteenAndAKillPaysFive()
    {
        var enemy = Spawn(0, 0, 50);
        // The shot hits for 15 damage (250 to 235) and disappears.
        var bullet = Scenes.Shot("Bullet", 0.3f, 50);
        Host.Run(1);
        Assert.Equal(235, enemy.HealthEnemy);
        Assert.True(bullet == null);

        // With 10 health, one hit kills, and the reward raises money from 200 to 205.
        enemy.HealthEnemy = 10;
        Scenes.Shot("Bullet", enemy.transform.position.x + 0.3f, 50);
        Host.Run(2);
        Assert.Equal(205, GlobalData.Money);
        Assert.True(enemy == null);
    }

    [Fact]
    public void FrostSlowsAndTintsUntilItWearsOff()
    {
        var enemy = Spawn(0, 0, 50);
        var frost = Scenes.Shot("FrostBullet", 0.3f, 50);
        Host.Run(1);
        Assert.True(frost == null);
        // Frost sets the speed to 0.01 and tints the enemy blue. Between about 0.7 and 0.9 s later
        // the speed is back to 0.03 and the tint is white again.
        Assert.Equal(0.01f, enemy.SpeedMove);
        Assert.Equal(Color.blue, enemy.GetComponent<SpriteRenderer>().color);

        Seconds(0.7f);
        Assert.Equal(0.01f, enemy.SpeedMove);
        Seconds(0.2f);
        Assert.Equal(0.03f, enemy.SpeedMove);
        Assert.Equal(Color.white, enemy.GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void LeakCostsTenHealthAndPaysNothing()
    {
        var zone = GameObject.FindGameObjectsWithTag("CreateZone")[0].transform.position;
        // Placed 0.3 above the CreateZone's centre, the enemy overlaps it at once: health drops
        // from 100 to 90 and money stays at 200.
        var enemy = Spawn(0, zone.x, zone.y + 0.3f);
        Host.Run(1);
        Assert.Equal(90, GlobalData.MyHealth);
        Assert.Equal(200, GlobalData.Money);
        Assert.True(enemy == null);
    }

    [Fact]
    public void BulletHomesOnTheNearestEnemyWithinThreeUnitsAndExpires()
    {
        Spawn(0, 0, 50);
        Spawn(1, 0, 47.5f);
        // This bullet is 1 from the enemy at y 47.5 and 1.5 from the one at 50. It moves 0.2
        // toward the nearer enemy in one frame and stops near 48.3, still short of a hit. The far
        // bullet is about 9 units from both enemies, so it stays put and is gone within 0.45 s.
        var near = Scenes.Shot("Bullet", 0, 48.5f);
        var far = Scenes.Shot("Bullet", -5, 40);
        Host.Run(1);
        Assert.InRange(near.transform.position.y, 48.29f, 48.31f);
        Assert.Equal(new Vector3(-5, 40, 0), far.transform.position);

        Seconds(0.45f);
        Assert.True(far == null);
    }
}
