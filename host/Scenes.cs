// Part of the console host, a stand-in for the Unity player: the game's six scenes and its
// prefabs, built in code. Blank placeholders with no art: only the objects, fields and clips
// the scripts find, look up or are given.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// One tile is 1.6 world units; Solid colliders are one tile square, and the host's map divides
    /// positions by this to find cells.
    /// </summary>
    public const float tileSize = 1.6f;

    public static void Register()
    {
        // The prefab function is set before any scene, since Resources.Load calls it the first
        // time a path is asked for.
        Engine.prefabs = Prefab;
        // These names are the ones scripts pass to Application.LoadLevel, which refuses an
        // unregistered name; each builder runs only when its scene is loaded.
        Engine.RegisterScene("Main", MainMenu);
        Engine.RegisterScene("DroneTutorial", DroneTutorial);
        Engine.RegisterScene("MissionIntro", MissionIntro);
        Engine.RegisterScene("Loading", Loading);
        Engine.RegisterScene("Game", Game);
        Engine.RegisterScene("MissionSummary", MissionSummary);
    }

    static void MainMenu()
    {
        MainCamera();
        new GameObject("GameManager").AddComponent<GameManager>();
        GameObject soundBoard = new GameObject("SoundBoard");
        // The effects source sits on the SoundBoard's own object. SoundBoard.Awake keeps the first
        // one across loads, so a later return to Main builds a copy that destroys itself.
        soundBoard.AddComponent<SoundBoard>().efxSource = soundBoard.AddComponent<AudioSource>();
        GameObject music = new GameObject("MusicManager");
        MusicManager musicManager = music.AddComponent<MusicManager>();
        musicManager.musicSourceMain = Source(music, "MainTheme");
        musicManager.musicSourceGame = Source(music, "GameTheme");
        // Main, Game and MissionSummary each get a GUIManager, so these are the scenes where the
        // host's click command finds one.
        AddGUIManager();
        MainMenuInputManager menu = new GameObject("MainMenuInputManager").AddComponent<MainMenuInputManager>();
        // Only the first panel starts active, so only its keys are printed; the other panels stay
        // hidden until something activates them.
        menu.MainMenuPanel = Panel("MainMenuPanel", "Fire1: start   Fire2: exit", true);
        menu.HuntMenuPanel = Panel("HuntMenuPanel", "Fire1: load   Fire2: new   Fire3: back", false);
        menu.QuitConfirmMenuPanel = Panel("QuitConfirmMenuPanel", "Quit? Fire1: yes   Fire2: no", false);
        menu.ConfirmNewMenuPanel = Panel("ConfirmNewMenuPanel", "Start a new career? Fire1: yes   Fire2: no", false);
    }

    static void DroneTutorial()
    {
        MainCamera();
        Panel("DroneTutorialText", "The drone: Fire3 switches to it and back, the arrows move it, Fire1 fires. Fire1: go on", true);
        // NextSceneName is set before the script's Awake, because Engine.Load wakes new objects
        // only after the builder returns; the screens here lead from DroneTutorial to MissionIntro
        // and from there to Loading.
        new GameObject("InputManagerNextScreen").AddComponent<InputManagerNextScreen>().NextSceneName = "MissionIntro";
    }

    static void MissionIntro()
    {
        MainCamera();
        GameObject intro = new GameObject("IntroText");
        // The Text starts with a null string, which the host prints as an empty line until a
        // script fills it.
        intro.AddComponent<Text>();
        intro.AddComponent<IntroText>();
        new GameObject("InputManagerNextScreen").AddComponent<InputManagerNextScreen>().NextSceneName = "Loading";
    }

    static void Loading()
    {
        MainCamera();
        Panel("LoadingText", "Loading...", true);
        new GameObject("LoadGameScene").AddComponent<LoadGameScene>();
    }

    static void Game()
    {
        MainCamera();
        // The drone camera starts disabled; the host names the first enabled camera in creation
        // order, which is Main Camera while it stays enabled.
        new GameObject("DroneCamera").AddComponent<Camera>().enabled = false;
        GameObject drone = new GameObject("Drone");
        drone.AddComponent<DroneScript>();
        // On the host's map the drone starts in cell (0, 12), since 20 / 1.6 = 12.5 rounds to the
        // even 12.
        drone.transform.position = new Vector3(0, 20, 0);
        GameObject barrel = new GameObject("Barrel");
        barrel.AddComponent<PlayerBarrel>();
        barrel.AddComponent<SpriteRenderer>();
        barrel.AddComponent<AssignSortingLayer>();
        // The barrel stands at x -30, cell -19 on the map, and the shell spawn point is one unit
        // to its right and one unit above it.
        barrel.transform.position = new Vector3(-30, 1, 0);
        new GameObject("ShellSpawn").transform.position = new Vector3(-29, 2, 0);
        // The collider is 8 wide and one tile high; centred at y -0.8, its top lies at y 0. The
        // Indestructible tag has no mark in the host's map legend, so the platform isn't drawn.
        GameObject platform = new GameObject("Platform") { tag = "Indestructible" };
        platform.AddComponent<BoxCollider2D>().size = new Vector2(8, tileSize);
        platform.transform.position = new Vector3(-30, -0.8f, 0);
        new GameObject("Holder").transform.position = new Vector3(-40, 10, 0);
        // Each pooler's object is a template made outside the scene, so the template itself is
        // never updated or found.
        new GameObject("ShellObjectPooler").AddComponent<ObjectPoolerScript>().pooledObject = Engine.MakeTemplate(() => Projectile("Shell"));
        new GameObject("BallObjectPooler").AddComponent<ObjectPoolerScript>().pooledObject = Engine.MakeTemplate(() => Projectile("Ball"));
        // These parents are empty objects with only a name and a transform.
        foreach (string parent in new[] { "Island", "Monsters", "Houses", "People", "Trees", "Sky", "Clouds", "OceanWavesBg", "OceanWavesFg1", "OceanWavesFg2", "OceanWavesFg3" })
            new GameObject(parent);
        new GameObject("LevelCreator").AddComponent<LevelCreator>();
        GameObject hud = new GameObject("HUD");
        hud.AddComponent<HUD>();
        GameObject droneHud = new GameObject("DroneHUD");
        droneHud.AddComponent<DroneHUD>();
        // Because the DroneHUD is made inactive while the scene is built, Engine.Load skips it
        // when it wakes the new objects, so its Awake and OnEnable wait until it is activated.
        droneHud.SetActive(false);
        InputManager input = new GameObject("InputManager").AddComponent<InputManager>();
        // Each clip is a new object named for its sound; the GUIManager gets its own clips with
        // the same names.
        input.beep1 = new AudioClip("beep1");
        input.beep2 = new AudioClip("beep2");
        input.beep3 = new AudioClip("beep3");
        input.shootSound1 = new AudioClip("shoot");
        // Only the player controls start visible; the drone and abort panels begin inactive.
        input.PlayerControls = Panel("PlayerControls", "Arrows: angle and power   Fire1: fire   Fire2: abort   Fire3: drone", true);
        input.DroneControls = Panel("DroneControls", "Arrows: move the drone   Fire1: fire   Fire3: back", false);
        input.AbortControls = Panel("AbortControls", "Abort the mission? Fire1: yes   Fire2: no", false);
        input.HUD = hud;
        input.DroneHUD = droneHud;
        AddGUIManager();
        // The fade starts fully covered and clears at fadeSpeed 1 per second, so with 0.02 s
        // frames it takes 50 frames; its next scene stays the MissionSummary default.
        new GameObject("sceneFadeInOut").AddComponent<sceneFadeInOut>().fadeTexture = new Texture2D();
    }

    static void MissionSummary()
    {
        MainCamera();
        GameObject summary = new GameObject("PlayerSummaryText");
        summary.AddComponent<Text>();
        summary.AddComponent<PlayerSummaryText>();
        // The summary leads back to MissionIntro, whose screen leads on to Loading again.
        new GameObject("InputManagerNextScreen").AddComponent<InputManagerNextScreen>().NextSceneName = "MissionIntro";
        AddGUIManager();
    }

    static void MainCamera()
    {
        // Each scene makes its Main Camera first, so it is the first camera the host looks at.
        new GameObject("Main Camera").AddComponent<Camera>();
    }

    static void AddGUIManager()
    {
        GUIManager gui = new GameObject("GUIManager").AddComponent<GUIManager>();
        gui.shootSound1 = new AudioClip("shoot");
        gui.beep1 = new AudioClip("beep1");
        gui.beep2 = new AudioClip("beep2");
        gui.beep3 = new AudioClip("beep3");
    }

    static AudioSource Source(GameObject go, string clip)
    {
        // Each call adds a further AudioSource, so the two music sources share one object, each
        // with its own clip.
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = new AudioClip(clip);
        return source;
    }

    /// <summary>A panel with a Text naming its keys.</summary>
    static GameObject Panel(string name, string keys, bool active)
    {
        GameObject panel = new GameObject(name);
        // A panel's keys are its Text, and the host prints the Text of every active object.
        panel.AddComponent<Text>().text = keys;
        panel.SetActive(active);
        return panel;
    }

    /// <summary>The Shell and Ball templates; the mass makes power 50 at angle 45 land on the island.</summary>
    static GameObject Projectile(string name)
    {
        GameObject go = new GameObject(name);
        ProjectileScript projectile = go.AddComponent<ProjectileScript>();
        projectile.bloodSound = new AudioClip("blood");
        projectile.groundExplosionSound = new AudioClip("groundExplosion1");
        projectile.groundExplosionSound2 = new AudioClip("groundExplosion2");
        projectile.groundExplosionSound3 = new AudioClip("groundExplosion3");
        projectile.monster1DeathSound = new AudioClip("monsterDeath1");
        projectile.monster2DeathSound = new AudioClip("monsterDeath2");
        projectile.monster3DeathSound = new AudioClip("monsterDeath3");
        go.AddComponent<Rigidbody2D>().mass = 0.11f;
        go.AddComponent<BoxCollider2D>().size = new Vector2(0.4f, 0.4f);
        go.AddComponent<Animator>();
        return go;
    }

    /// <summary>The prefab function for Resources: the path comes in lower case.</summary>
    public static GameObject Prefab(string path)
    {
        // The object takes the lower-cased path as its name. The part before the first underscore
        // picks its kind and is compared whole, so dirt_3 is ground while dirtbg_1 only gets a
        // renderer, and monsterblock is kept apart from monster.
        GameObject go = new GameObject(path);
        switch (path.Split('_')[0])
        {
            case "dirt": Solid(go, "Ground"); break;
            case "monsterblock": Solid(go, "Monster"); break;
            case "house": Solid(go, "House"); break;
            case "tree": Solid(go, "Tree"); break;
            case "thing": Solid(go, "Thing"); break;
            case "dirtbg":
            case "sky": go.AddComponent<SpriteRenderer>(); break;
            case "wave":
                go.AddComponent<SpriteRenderer>();
                Animated(go);
                break;
            case "monster":
                Body(go, "Monster");
                Animated(go);
                break;
            case "person":
                Body(go, "Person");
                // The person is still at the origin when the box is parented, and parenting keeps
                // world positions, so the box sits at offset zero and follows the person.
                GameObject box = new GameObject("peopleBox") { tag = "peopleBox" };
                box.AddComponent<SpriteRenderer>().enabled = false;
                box.transform.parent = go.transform;
                break;
            case "bgcloud": go.AddComponent<BgCloudScript>(); break;
            case "cloud": go.AddComponent<RandomSize>(); break;
            // Any other prefix gets a bare object; only names ending in explosion also get a
            // DestroyAfterWait with lifespan 1.
            default:
                if (path.EndsWith("explosion"))
                    go.AddComponent<DestroyAfterWait>().lifespan = 1;
                break;
        }
        return go;
    }

    static void Solid(GameObject go, string tag)
    {
        go.tag = tag;
        // The collider is one tile square, 1.6 by 1.6.
        go.AddComponent<BoxCollider2D>().size = new Vector2(tileSize, tileSize);
    }

    static void Body(GameObject go, string tag)
    {
        // Monsters and persons both get a Solid's tag and collider, plus a Rigidbody2D and a
        // MonsterScript.
        Solid(go, tag);
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<MonsterScript>().bloodSound = new AudioClip("blood");
    }

    static void Animated(GameObject go)
    {
        go.AddComponent<Animator>();
        go.AddComponent<RandomAnimationFrame>();
    }
}
