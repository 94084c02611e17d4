/*
 * Walks the Main menu, the new-career flow, MissionIntro and MissionSummary by pressing Fire
 * buttons, then checks which panels are visible, which scene is loaded, UI Text contents and
 * GameManager fields. Fire1 advances or confirms, Fire2 asks for confirmation or backs out of a
 * confirm panel, and Fire3 returns from the hunt menu. Calls to Save and Load on
 * GameManager.instance check that values changed in memory also reach stored data.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MainMenuPanelsBackKeysQuitAndLoad()
    {
        Play.Start("Main");
        Assert.True(Play.Find("Main Camera").GetComponent<Camera>().enabled);
        // Fire1 on the main menu opens the hunt menu, and Fire3 goes back.
        Play.Press("Fire1");
        Assert.True(Play.Find("HuntMenuPanel").activeSelf);
        Assert.False(Play.Find("MainMenuPanel").activeSelf);
        Play.Press("Fire3");
        Assert.True(Play.Find("MainMenuPanel").activeSelf);
        Assert.False(Play.Find("HuntMenuPanel").activeSelf);
        // In the hunt menu, Fire2 asks to confirm a new career, and Fire2 again cancels to the
        // main menu.
        Play.Press("Fire1");
        Play.Press("Fire2");
        Assert.True(Play.Find("ConfirmNewMenuPanel").activeSelf);
        Play.Press("Fire2");
        Assert.True(Play.Find("MainMenuPanel").activeSelf);
        Assert.False(Play.Find("ConfirmNewMenuPanel").activeSelf);
        // On the main menu, Fire2 asks to quit; Fire2 cancels without a quit request, and Fire1
        // confirms.
        Play.Press("Fire2");
        Assert.True(Play.Find("QuitConfirmMenuPanel").activeSelf);
        Play.Press("Fire2");
        Assert.True(Play.Find("MainMenuPanel").activeSelf);
        Assert.False(Application.quitRequested);
        Play.Press("Fire2");
        Play.Press("Fire1");
        Assert.True(Application.quitRequested);

        Play.Start("Main");
        // The hunt menu followed by Fire1 continues the current career into MissionIntro.
        Play.Press("Fire1");
        Play.Press("Fire1");
        Assert.Equal("MissionIntro", Application.loadedLevelName);
    }

    [Fact]
    public void NewCareerIsZeroedInMemoryAndFile()
    {
        Play.Start("Main");
        GameManager.XP = 800;
        GameManager.money = 120;
        GameManager.rank = "B1";
        GameManager.totalMonstersKilled = 7;
        GameManager.islandsSanitized = 2;
        // Nonzero values are saved first, so the new career must also overwrite the stored copy.
        GameManager.instance.Save();
        // Hunt menu, new career, confirm: this loads DroneTutorial with every career stat zeroed
        // and rank back to D5.
        Play.Press("Fire1");
        Play.Press("Fire2");
        Play.Press("Fire1");
        Assert.Equal("DroneTutorial", Application.loadedLevelName);
        Assert.Equal((0, 0, "D5", 0, 0), (GameManager.XP, GameManager.money, GameManager.rank, GameManager.totalMonstersKilled, GameManager.islandsSanitized));
        // Loading after setting XP to 5 brings back 0, which proves the zeroed career was saved,
        // not only set in memory.
        GameManager.XP = 5;
        GameManager.instance.Load();
        Assert.Equal(0, GameManager.XP);
        Play.Press("Fire1");
        Assert.Equal("MissionIntro", Application.loadedLevelName);
    }

    [Fact]
    public void MissionIntroTextDefaultsAndOnToGame()
    {
        Play.Start("Main");
        // Non-default aim values are set so that loading MissionIntro can be seen resetting power
        // to 50 and angle to -45.
        GameManager.shootingPower = 80;
        GameManager.shootingAngle = -10;
        Play.Load("MissionIntro");
        string text = Play.Find("IntroText").GetComponent<Text>().text;
        // The text is a first line, the infected island's one-word name, a tip line and a closing
        // line, separated by blank lines.
        Assert.Matches(@"^[^\n]+\n\nThe Island \w+ Has Been Infected!\n\nTip:[^\n]+\n\nGood Luck Hunter!$", text);
        Assert.Equal((50, -45), (GameManager.shootingPower, GameManager.shootingAngle));

        List<string> scenes = new List<string>();
        // After the release, the first frame loads Loading, the next loads Game, and the scene
        // then stays on Game.
        Play.Frames(1, () => Input.Release("Fire1"));
        for (int i = 0; i < 4; i++)
        {
            Engine.Frame();
            scenes.Add(Application.loadedLevelName);
        }
        Assert.Equal(new[] { "Loading", "Game", "Game", "Game" }, scenes);
    }

    [Fact]
    public void SummaryShowsStatsThenBanksTheMission()
    {
        Play.Start("Main");
        GameManager.XP = 300;
        GameManager.totalMonstersKilled = 4;
        GameManager.levelMonstersKilled = 2;
        GameManager.levelShotsFired = 5;
        GameManager.levelCiviliansKilled = 1;
        GameManager.levelAccidents = 3;
        GameManager.shootingPower = 70;
        // The summary shows totals before banking, so it reports 4 monsters, and 300 XP still
        // gives rank D5.
        Play.Load("MissionSummary");
        string text = Play.Find("PlayerSummaryText").GetComponent<Text>().text;
        Assert.Contains("Rank: D5\n", text);
        Assert.Contains("Experince Points: 300\n", text);
        Assert.Contains("Total Monsters Killed: 4\n", text);

        // Fire1 adds the level counters into the totals (4 + 2 = 6 monsters), zeroes the level
        // counters, resets power to 50 and loads MissionIntro.
        Play.Press("Fire1");
        Assert.Equal("MissionIntro", Application.loadedLevelName);
        Assert.Equal((6, 5, 1, 3), (GameManager.totalMonstersKilled, GameManager.totalShotsFired, GameManager.totalCiviliansKilled, GameManager.totalAccidents));
        Assert.Equal((0, 0, 0, 0), (GameManager.levelMonstersKilled, GameManager.levelShotsFired, GameManager.levelCiviliansKilled, GameManager.levelAccidents));
        Assert.Equal(50, GameManager.shootingPower);
        // Load restoring 6 shows that banking also saved the totals.
        GameManager.totalMonstersKilled = 0;
        GameManager.instance.Load();
        Assert.Equal(6, GameManager.totalMonstersKilled);
    }
}
