/*
 * Drives the Game scene frame by frame through the Play and Input helpers, then checks the static
 * GameManager fields and scene objects that aiming, firing, the drone view, panels, pausing, music
 * and pooling leave behind. Each test starts its own scene with Play.Start. Several tests write
 * GameManager fields directly to put the game in a known state before holding an axis or pressing
 * a button. Shells finds projectiles by their ProjectileScript component among all engine objects,
 * so it lets a test compare the pool size before and after a shot.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    static GameObject[] Shells()
    {
        // Inactive pooled shells are included too, so callers filter on activeSelf when they want
        // the shell in flight.
        return Engine.objects.Where(go => go.GetComponent<ProjectileScript>() != null).ToArray();
    }

    static void Hold(string axis, float value, int frames)
    {
        // The axis is held on every one of the frames, so each asserted change is the result of
        // that many per-frame steps.
        Play.Frames(frames, () => Input.Hold(axis, value));
    }

    [Fact]
    public void ArrowsAimWithinBoundsAndFire1FiresAlongTheBarrel()
    {
        Play.Start("Game");
        Play.Frames(10);
        Hold("Horizontal", 1, 4);
        // Holding right makes the angle more negative, so the valid range runs from 0 down to -90,
        // as the clamp checks below show.
        Assert.Equal(-46, GameManager.shootingAngle);
        Hold("Vertical", 1, 50);
        Assert.InRange(GameManager.shootingPower, 58, 60);
        // Each limit check starts one step short of the limit and holds well past it, so the value
        // must stop exactly at 100, 0, 0 and -90 rather than overshoot.
        GameManager.shootingPower = 99;
        Hold("Vertical", 1, 20);
        Assert.Equal(100, GameManager.shootingPower);
        GameManager.shootingPower = 1;
        Hold("Vertical", -1, 20);
        Assert.Equal(0, GameManager.shootingPower);
        GameManager.shootingAngle = -1;
        Hold("Horizontal", -1, 20);
        Assert.Equal(0, GameManager.shootingAngle);
        GameManager.shootingAngle = -89;
        Hold("Horizontal", 1, 20);
        Assert.Equal(-90, GameManager.shootingAngle);

        GameManager.shootingAngle = -45;
        GameManager.shootingPower = 50;
        Play.Frames(10);
        // Counting shells before the shot lets the later equality show that firing reused a pooled
        // shell instead of creating one.
        int pooled = Shells().Length;
        // A shot is fired on release of Fire1.
        Play.Frames(1, () => Input.Release("Fire1"));
        GameObject shell = Shells().Single(go => go.activeSelf);
        Assert.Equal(pooled, Shells().Length);
        Assert.Equal(1, GameManager.levelShotsFired);
        // A fired shell starts exactly at the ShellSpawn position.
        Assert.Equal(Play.Find("ShellSpawn").transform.position, shell.transform.position);
        Vector2 velocity = shell.GetComponent<Rigidbody2D>().velocity;
        // At -45 degrees the two velocity components must be equal, and x above 1 shows the shell
        // leaves along the barrel with real speed.
        Assert.True(velocity.x > 1 && System.Math.Abs(velocity.x - velocity.y) < 0.001f);
    }

    [Fact]
    public void DroneViewSwapsAndTheDroneStaysInBounds()
    {
        Play.Start("Game");
        // Boxes tagged peopleBox are collected up front, because their renderers are shown only in
        // drone view, as the two All checks confirm.
        GameObject[] boxes = GameObject.FindGameObjectsWithTag("peopleBox");
        Assert.NotEmpty(boxes);
        // Fire3 toggles the view, and the cameras, control panels and HUDs swap together.
        Play.Press("Fire3");
        Assert.Equal("DroneView", GameManager.controlSet);
        Assert.True(Play.Find("DroneCamera").GetComponent<Camera>().enabled);
        Assert.False(Play.Find("Main Camera").GetComponent<Camera>().enabled);
        Assert.True(Play.Find("DroneControls").activeSelf && Play.Find("DroneHUD").activeSelf);
        Assert.False(Play.Find("PlayerControls").activeSelf || Play.Find("HUD").activeSelf);
        Assert.All(boxes, box => Assert.True(box.GetComponent<SpriteRenderer>().enabled));

        Transform drone = Play.Find("Drone").transform;
        float x = drone.position.x;
        Hold("Horizontal", 1, 1);
        // One frame of right moves the drone 0.8 units, compared to three decimals.
        Assert.Equal(x + 0.8f, drone.position.x, 3);
        // Starting half a unit below 240 means three frames up would overshoot it, and three
        // frames right at 0.8 would reach 127.4, so 125.6 and 240 are the bounds the drone is held
        // to.
        drone.position = new Vector3(125, 239.5f, 0);
        Hold("Horizontal", 1, 3);
        Hold("Vertical", 1, 3);
        Play.Frames(1);
        Assert.Equal((125.6f, 240f), (drone.position.x, drone.position.y));
        // The altitude label reports the clamped height.
        Assert.Contains(GUI.labels, l => l.text == "ALTITUDE: 240");

        Play.Press("Fire3");
        Assert.Equal("PlayerView", GameManager.controlSet);
        Assert.True(Play.Find("Main Camera").GetComponent<Camera>().enabled);
        Assert.True(Play.Find("PlayerControls").activeSelf && Play.Find("HUD").activeSelf);
        Assert.All(boxes, box => Assert.False(box.GetComponent<SpriteRenderer>().enabled));
    }

    [Fact]
    public void AbortPanelAndTheNextGameStartsInPlayerView()
    {
        Play.Start("Game");
        GameManager.XP = 100;
        // Fire2 opens the abort panel over the player controls and HUD, and a second Fire2 closes
        // it again.
        Play.Press("Fire2");
        Assert.True(Play.Find("AbortControls").activeSelf);
        Assert.False(Play.Find("PlayerControls").activeSelf || Play.Find("HUD").activeSelf);
        Play.Press("Fire2");
        Assert.False(Play.Find("AbortControls").activeSelf);
        Assert.True(Play.Find("PlayerControls").activeSelf && Play.Find("HUD").activeSelf);
        // With the panel open again, Fire1 confirms the abort and loads Main without resetting XP.
        Play.Press("Fire2");
        Play.Press("Fire1");
        Assert.Equal("Main", Application.loadedLevelName);
        Assert.Equal(100, GameManager.XP);

        // These presses lead from Main through the hunt menu and MissionIntro back into Game.
        Play.Press("Fire1");
        Play.Press("Fire1");
        Play.Press("Fire1");
        Assert.Equal("Game", Application.loadedLevelName);
        Play.Frames(10);
        // A counted shot shows the new game accepts fire in player view.
        Play.Press("Fire1");
        Assert.Equal(1, GameManager.levelShotsFired);
    }

    [Fact]
    public void PanelsScenesAndPause()
    {
        Play.Start("Game");
        GUIManager gui = Play.Find("GUIManager").GetComponent<GUIManager>();
        // The first take clears the list of started clips, so the next take sees only the beep
        // from EnablePanel.
        AudioSource.TakeStarted();
        gui.EnablePanel(Play.Find("AbortControls"));
        Assert.True(Play.Find("AbortControls").activeSelf);
        Assert.Single(AudioSource.TakeStarted(), clip => clip.StartsWith("beep"));
        // A null panel plays no beep, and a null scene queues no load.
        gui.EnablePanel(null);
        Assert.Empty(AudioSource.TakeStarted());
        gui.GoToScene(null);
        Assert.Null(Engine.pendingLoad);

        Play.Frames(10);
        // Firing still works while paused, but the shell does not move over ten frames until
        // UnPause.
        gui.Pause();
        Play.Frames(1, () => Input.Release("Fire1"));
        Transform shell = Shells().Single(go => go.activeSelf).transform;
        Vector3 at = shell.position;
        Play.Frames(10);
        Assert.Equal(at, shell.position);
        gui.UnPause();
        Play.Frames(1);
        Assert.NotEqual(at, shell.position);
    }

    [Fact]
    public void MusicPerSceneAndTheShotsClip()
    {
        Play.Start("Main");
        Assert.Contains("MainTheme", AudioSource.TakeStarted());
        Play.Load("Game");
        Play.Frames(10);
        Assert.Contains("GameTheme", AudioSource.TakeStarted());
        Play.Frames(1, () => Input.Release("Fire1"));
        // Firing starts exactly one clip, shoot, and no other clip.
        Assert.Equal(new[] { "shoot" }, AudioSource.TakeStarted());
    }

    [Fact]
    public void TimedEffectEndsAndAnEmptyPoolFiresNothing()
    {
        Play.Start("Game");
        // The smoke is still active after 49 frames and gone after 51, so its timed life ends
        // between them.
        GameObject smoke = Play.Spawn("SmokeExplosion", 0, 50);
        Play.Frames(49);
        Assert.True(smoke.activeSelf);
        Play.Frames(2);
        Assert.False(smoke.activeSelf);

        ObjectPoolerScript pool = Play.Find("ShellObjectPooler").GetComponent<ObjectPoolerScript>();
        // With growth off and every shell active, the pool has nothing to give, so a Fire1 release
        // counts no shot and spawns no smoke.
        pool.willGrow = false;
        foreach (GameObject shell in Shells())
            shell.SetActive(true);
        Assert.Null(pool.GetPooledObject());
        Play.Frames(1, () => Input.Release("Fire1"));
        Assert.Equal(0, GameManager.levelShotsFired);
        Assert.DoesNotContain("Smoke", Engine.objects.Select(go => go.name));
    }
}
