/*
 * Checks how shells, balls and falling bodies score by spawning prefabs left of the island,
 * placing a pooled shot just above them, stepping frames and reading GameManager's XP, money and
 * counters. Settled runs the scene for 150 frames and then zeroes the counters, so only the test's
 * own collisions count. Shot takes a projectile from the pool named after the weapon and sets
 * weaponSelected to match it.
 */
using UnityEngine;
using Xunit;

public class ScoringTests
{
    /// <summary>The Game scene once the island's bodies have settled, with the counters at zero.</summary>
    static void Settled()
    {
        Play.Start("Game");
        Play.Frames(150);
        GameManager.XP = GameManager.money = GameManager.levelAccidents = GameManager.levelMonstersKilled = 0;
    }

    static GameObject Shot(string weapon, float x, float y)
    {
        GameManager.weaponSelected = weapon;
        // The shell is activated and placed by hand rather than fired.
        GameObject shell = Play.Find(weapon + "ObjectPooler").GetComponent<ObjectPoolerScript>().GetPooledObject();
        shell.SetActive(true);
        shell.transform.position = new Vector3(x, y, 0);
        return shell;
    }

    /// <summary>A shell dropped onto a fresh target in the air, left of the island.</summary>
    static (GameObject shell, GameObject target) Hit(string prefab)
    {
        // The shell sits half a unit above the target, so one frame is enough for them to collide.
        GameObject target = Play.Spawn(prefab, -10, 30);
        GameObject shell = Shot("Shell", -10, 30.5f);
        Play.Frames(1);
        return (shell, target);
    }

    [Fact]
    public void ShellScoresByWhatItHits()
    {
        Settled();
        var (shell, person) = Hit("Person_1");
        // Hitting a person costs 100 XP and counts a civilian, and both objects vanish.
        Assert.Equal((-100, 1), (GameManager.XP, GameManager.levelCiviliansKilled));
        Assert.False(shell.activeSelf || person.activeSelf);

        var (_, monster) = Hit("Monster_2");
        // A monster adds 100 XP, bringing it back to 0, and 100 money.
        Assert.Equal((0, 100, 1), (GameManager.XP, GameManager.money, GameManager.levelMonstersKilled));
        Assert.False(monster.activeSelf);

        var (_, house) = Hit("House_1");
        // A house takes the 100 money back to 0 and counts as destroyed.
        Assert.Equal((0, 1), (GameManager.money, GameManager.levelHousesDestroyed));
        Assert.False(house.activeSelf);

        Hit("Thing_3");
        Assert.Equal(1000, GameManager.money);

        // Shells off to the side or below sea level are deactivated within a frame, and the
        // Platform survives the hit.
        shell = Shot("Shell", -30, 0);
        Play.Frames(1);
        Assert.False(shell.activeSelf);
        Assert.True(Play.Find("Platform").activeSelf);

        shell = Shot("Shell", -10, -2);
        Play.Frames(1);
        Assert.False(shell.activeSelf);
    }

    [Fact]
    public void BallLivesThroughNineHits()
    {
        Settled();
        GameObject ball = Shot("Ball", -10, 30.5f);
        // Each pass puts fresh dirt under the ball and resets the ball's position; the dirt always
        // breaks, and the ball survives hits 1 to 9 but is gone after the tenth.
        for (int hit = 1; hit <= 10; hit++)
        {
            GameObject ground = Play.Spawn("Dirt_15", -10, 30);
            ball.transform.position = new Vector3(-10, 30.5f, 0);
            Play.Frames(1);
            Assert.False(ground.activeSelf);
            Assert.Equal(hit < 10, ball.activeSelf);
        }
    }

    [Fact]
    public void BodiesInTheSeaAndOnEachOther()
    {
        Settled();
        // Bodies spawned at y -2, in the sea, vanish in one frame; the person counts as an
        // accident and the monster as a kill.
        GameObject person = Play.Spawn("Person_1", -10, -2);
        GameObject monster = Play.Spawn("Monster_1", -14, -2);
        Play.Frames(1);
        Assert.False(person.activeSelf || monster.activeSelf);
        Assert.Equal((1, 1), (GameManager.levelAccidents, GameManager.levelMonstersKilled));

        Play.Spawn("Dirt_15", -10, 30);
        // A person resting on dirt survives, but a monster dropped onto it from 36 kills it,
        // counting a second accident while the monster survives.
        person = Play.Spawn("Person_2", -10, 31.7f);
        Play.Frames(20);
        Assert.True(person.activeSelf);
        monster = Play.Spawn("Monster_3", -10, 36);
        Play.Frames(60);
        Assert.False(person.activeSelf);
        Assert.True(monster.activeSelf);
        Assert.Equal(2, GameManager.levelAccidents);

        // Two stacked monsters count one more kill and leave XP at 500.
        Play.Spawn("Monster_4", -14, 30);
        Play.Spawn("Monster_5", -14, 31);
        Play.Frames(1);
        Assert.Equal((500, 2), (GameManager.XP, GameManager.levelMonstersKilled));
    }
}
