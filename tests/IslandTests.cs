/*
 * Builds the Game scene for each island type and checks what it lays out, then plays a two-island
 * set to its end by deactivating every monster. Each case begins with Play.Start, which restores
 * the statics, so the island settings are written after it and before Game loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class IslandTests
{
    static string[] Layout()
    {
        // Layouts are compared as text in list order, and only ground that is active in the
        // hierarchy is listed.
        return GameObject.FindGameObjectsWithTag("Ground").Select(go => go.transform.position.ToString()).ToArray();
    }

    [Fact]
    public void EveryIslandTypeBuildsGroundMonstersWaterAndSky()
    {
        string[] types = { "Block", "Ramp", "Pillar", "T", "Cave", "Bait", "Pits", "Bowl", "Bridge", "Inverted", "Mushroom", "Stair", "InvertedMonsterIsland", "InfectedMushroom" };
        foreach (string type in types)
        {
            Play.Start("Main");
            GameManager.islandSetType = type;
            Play.Load("Game");
            Assert.True(Layout().Length > 0, type);
            Assert.True(GameObject.FindGameObjectsWithTag("Monster").Length > 0, type);
        }

        // These checks read the scene left by the loop's last type, InfectedMushroom.
        foreach (string parent in new[] { "OceanWavesBg", "OceanWavesFg1", "OceanWavesFg2", "OceanWavesFg3" })
            Assert.Equal(128, Engine.objects.Count(go => go.name == "WaterTile" && go.transform.parent == Play.Find(parent).transform));
        Camera main = Play.Find("Main Camera").GetComponent<Camera>();
        Camera drone = Play.Find("DroneCamera").GetComponent<Camera>();
        Assert.Equal(CameraClearFlags.SolidColor, drone.clearFlags);
        Assert.Equal(main.backgroundColor, drone.backgroundColor);
        // A new Color is the unset value, so this shows the background was assigned.
        Assert.NotEqual(new Color(), main.backgroundColor);

        // An unknown type builds a Block: the same seed lays the same ground.
        Play.Start("Main", 5);
        GameManager.islandSetType = "Block";
        Play.Load("Game");
        string[] block = Layout();
        Play.Start("Main", 5);
        GameManager.islandSetType = "Atlantis";
        Play.Load("Game");
        Assert.Equal(block, Layout());
    }

    static void ClearIsland()
    {
        // Monsters are deactivated, not destroyed; the tag search skips inactive objects, and the
        // following frame lets the game see that none is left.
        foreach (GameObject monster in GameObject.FindGameObjectsWithTag("Monster"))
            monster.SetActive(false);
        Play.Frames(1);
    }

    [Fact]
    public void MissionEndsWhenNoMonsterIsLeft()
    {
        Play.Start("Main");
        GameManager.islandSetType = "Ramp";
        GameManager.islandSetNumber = 2;
        GameManager.islandSetCounter = 1;
        Play.Load("Game");
        Play.Frames(10);
        Assert.Equal((0, 0), (GameManager.days, GameManager.islandsSanitized));
        ClearIsland();
        Assert.Equal((1, 1), (GameManager.days, GameManager.islandsSanitized));
        Assert.False(HUD.showGUI);
        Play.Frames(60);
        Assert.Equal("MissionSummary", Application.loadedLevelName);
        // The set moves on to its second island and keeps its type.
        Assert.Equal((2, "Ramp", false), (GameManager.islandSetCounter, GameManager.islandSetType, GameManager.islandSetFinished));

        Play.Load("Game");
        ClearIsland();
        Assert.Equal((2, 2), (GameManager.days, GameManager.islandsSanitized));
        // Clearing the set's last island puts the counter back to 1 and marks the set finished.
        Assert.Equal((1, true), (GameManager.islandSetCounter, GameManager.islandSetFinished));
        Assert.InRange(GameManager.islandSetNumber, 1, 2);
    }
}
