/*
 * Handles the UI buttons: camera switching, menu panels, scene loads, aim and drone nudges,
 * firing, and saving. Most methods read or write GameManager's static fields and call
 * GameManager.instance to save or load, so a GameManager must already exist. The camera fields are
 * found again by name each frame: in the Game scene they point at Main Camera and DroneCamera, and
 * elsewhere both point at Main Camera. Button beeps go through SoundBoard.instance, and firing
 * takes shells from a pooler named after the selected weapon.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
  private Camera PlayerCamera;
  /// <summary>
  /// Outside the Game scene this holds the same camera as PlayerCamera.
  /// </summary>
  private Camera DroneCamera;

  public AudioClip shootSound1;
  public AudioClip beep1;
  public AudioClip beep2;
  public AudioClip beep3;

//-------------------------------------------------------------------
  void Update()
  {
    // Each scene that uses this needs an object named Main Camera, and Game also needs one named
    // DroneCamera, because GetComponent is called on whatever Find returns.
    if (Application.loadedLevelName == "Game") {
      PlayerCamera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
      DroneCamera = GameObject.Find ("DroneCamera").GetComponent<Camera> ();
    } else {
      PlayerCamera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
      DroneCamera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
    }
  }

//-------------------------------------------------------------------
  void Start()
  {
    // Start repeats Update's lookup because the enable calls below need both fields before the
    // first Update runs.
    if (Application.loadedLevelName == "Game") {
      PlayerCamera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
      DroneCamera = GameObject.Find ("DroneCamera").GetComponent<Camera> ();
    } else {
      PlayerCamera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
      DroneCamera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
    }

    
    // Outside Game both fields are Main Camera, so it is disabled first and left enabled.
    DroneCamera.enabled = false;
    PlayerCamera.enabled = true;
  }

  //-------------------------------------------------------------------
  public void hidePeopleBoxes()
  {
    // Only the SpriteRenderer is toggled, so tagged boxes stay active; every object tagged
    // peopleBox must carry a SpriteRenderer.
    GameObject[] peopleBoxes = 
    GameObject.FindGameObjectsWithTag("peopleBox");

    foreach(GameObject box in peopleBoxes)
    {
      box.GetComponent<SpriteRenderer>().enabled = false;
    }
  }

  //-------------------------------------------------------------------
  public void showPeopleBoxes()
  {
    GameObject[] peopleBoxes = 
      GameObject.FindGameObjectsWithTag("peopleBox");
    
    foreach(GameObject box in peopleBoxes)
    {
      box.GetComponent<SpriteRenderer>().enabled = true;
    }
  }

  //-------------------------------------------------------------------
	public void CreatePlayerDataFile()
	{
		// Resets the stats and saves only when no save file exists, so an existing profile is left
		// as it is.
		if(!System.IO.File.Exists(Application.persistentDataPath + "/playerInfo.dat")) {
			GameManager.days = 0;
			GameManager.money = 0;
			GameManager.XP = 0;
			GameManager.rank = "D5";

			GameManager.islandsSanitized = 0;
			GameManager.totalShotsFired = 0;
			GameManager.totalMonstersKilled = 0;
			GameManager.totalHousesDestroyed = 0;
			GameManager.totalCiviliansKilled = 0;
			GameManager.totalTreesDestroyed = 0;
			GameManager.totalAccidents = 0;

      GameManager.instance.Save();
		}
	}

  //-------------------------------------------------------------------
  public void NewGame()
  {
    // Unlike CreatePlayerDataFile, this overwrites any existing save with zeroed stats.
    GameManager.days = 0;
    GameManager.money = 0;
    GameManager.XP = 0;
    GameManager.rank = "D5";
    
    GameManager.islandsSanitized = 0;
    GameManager.totalShotsFired = 0;
    GameManager.totalMonstersKilled = 0;
    GameManager.totalHousesDestroyed = 0;
    GameManager.totalCiviliansKilled = 0;
    GameManager.totalTreesDestroyed = 0;
    GameManager.totalAccidents = 0;
    
    GameManager.instance.Save();
   
    // The island type is not written by Save, so this reset lasts only for the session.
    GameManager.islandSetType = GameManager.StartingIslandType;
  }

  //-------------------------------------------------------------------
  public void ResetLevelStats()
  {
    // Adds the per-level counters into the totals, saves, then clears them; for example,
    // totalShotsFired 10 with levelShotsFired 3 saves 13 and leaves levelShotsFired at 0.
    GameManager.totalCiviliansKilled += GameManager.levelCiviliansKilled;
    GameManager.totalShotsFired += GameManager.levelShotsFired;
    GameManager.totalMonstersKilled += GameManager.levelMonstersKilled;
    GameManager.totalHousesDestroyed += GameManager.levelHousesDestroyed;
    GameManager.totalTreesDestroyed += GameManager.levelTreesDestroyed;
    GameManager.totalAccidents += GameManager.levelAccidents;

    GameManager.instance.Save();

   GameManager.levelShotsFired = 0;
   GameManager.levelMonstersKilled = 0;
   GameManager.levelCiviliansKilled = 0;
   GameManager.levelHousesDestroyed = 0;
   GameManager.levelTreesDestroyed = 0;
   GameManager.levelAccidents = 0;
   // Aim goes back to the same defaults GameManager sets for a new mission: angle -45 and power
   // 50.
   GameManager.shootingAngle = - 45;
   GameManager.shootingPower = 50;

    
  }

  //-------------------------------------------------------------------
  public void SetWeapon(string weaponName) 
  {
    // The name must match an object named weaponName plus "ObjectPooler", which fire looks up.
    GameManager.weaponSelected = weaponName;
  }
	
 //-------------------------------------------------------------------
	public void SetDroneCameraActive()
	{
    // When both fields hold one camera, the last assignment decides whether it ends up enabled.
    PlayerCamera.enabled = false;
    DroneCamera.enabled = true;
	}

 //-------------------------------------------------------------------
	public void SetPlayerCameraActive()
	{
    PlayerCamera.enabled = true;
    DroneCamera.enabled = false;
	}

//-------------------------------------------------------------------
  public void fire()
  {
    // The pooler is found by name from the selected weapon, so "Shell" gives "ShellObjectPooler".
    ObjectPoolerScript shellPooler = GameObject.Find(GameManager.weaponSelected + "ObjectPooler").GetComponent<ObjectPoolerScript>();
    GameObject shell = shellPooler.GetPooledObject();

    // With nothing from the pool, the shot makes no smoke or sound and is not counted.
    if(shell == null)
      return; 
    else 
    {
			// Smoke is loaded from Resources, placed one unit above the spawn point and turned to
			// the barrel's angle.
			GameObject smoke = Instantiate(Resources.Load("SmokeExplosion", typeof(GameObject))) as GameObject;
			smoke.transform.position = GameObject.Find ("ShellSpawn").transform.position + (Vector3.up);
			smoke.transform.localEulerAngles = GameObject.Find("Barrel").transform.localEulerAngles;
			smoke.name = "Smoke";

      // Pooled shells get this fixed name whichever weapon fired them.
      shell.name = "Shell(Clone)";
      shell.SetActive(true);

      GameManager.levelShotsFired++;
			// The shell is placed at the spawn point with the barrel's rotation and pushed along
			// its own up axis with twice shootingPower, so power 50 gives a force of 100.
			shell.transform.position = GameObject.Find ("ShellSpawn").transform.position;
			shell.transform.localEulerAngles = GameObject.Find("Barrel").transform.localEulerAngles;
			shell.GetComponent<Rigidbody2D>().AddForce(shell.transform.up * (GameManager.shootingPower * 2));

      SoundBoard.instance.PlaySingle(shootSound1);
    }
  }

 //-------------------------------------------------------------------
	public void Pause () {
		// A timeScale of zero stops deltaTime-driven movement and physics steps, while OnGUI and
		// button callbacks keep running.
		Time.timeScale = 0f;
	}

  //-------------------------------------------------------------------
  public void UnPause () {
    Time.timeScale = 1f;
  }

  //-------------------------------------------------------------------
  public void EnablePanel(GameObject panel) {
    // Null panels are ignored, so the beep plays only when a panel is actually opened.
    if(panel == null)
      return;

    SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);
    panel.SetActive(true);
  }

  //-------------------------------------------------------------------
  public void DisablePanel(GameObject panel) {
    if(panel == null)
      return;

    panel.SetActive(false);
  }

  //-------------------------------------------------------------------
  public void GoToScene(string sceneName) {
    // A null name is ignored, but other names go to LoadLevel unchecked.
    if(sceneName == null)
      return;

    Application.LoadLevel(sceneName);
  }

 //-------------------------------------------------------------------
 public void SetControlSet(string ControlSetName) {
    GameManager.controlSet = ControlSetName;
  }

  //-------------------------------------------------------------------
  public void LoadGame()
  {
    GameManager.instance.Load();
  }

  //-------------------------------------------------------------------
  public void SaveGame()
  {
    GameManager.instance.Save();
  }

  //-------------------------------------------------------------------
  public void QuitApp()
  {
    // Only the totals are written, so level counters not yet added in by ResetLevelStats are not
    // saved.
    GameManager.instance.Save();
    Application.Quit();
  }

  //-------------------------------------------------------------------
	public void PowerUp()
	{
    // Steps by one and clamps after the beep, so at maxPower 100 another press still beeps but the
    // value stays at 100.
    GameManager.shootingPower++;
    SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);
    if(GameManager.shootingPower > GameManager.maxPower)
      GameManager.shootingPower = GameManager.maxPower;
	}

  //-------------------------------------------------------------------
  public void PowerDown()
  {
    GameManager.shootingPower--;
    SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);
    if(GameManager.shootingPower < GameManager.minPower)
      GameManager.shootingPower = GameManager.minPower;
  }

 //-------------------------------------------------------------------
  public void AngleUp()
  {
    // Same clamp as the power buttons, using the angle limits of -90 to 0 by default; at 0, an up
    // press beeps but changes nothing.
    GameManager.shootingAngle++;
    SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);
    if(GameManager.shootingAngle > GameManager.maxAngle)
      GameManager.shootingAngle = GameManager.maxAngle;
  }

  //-------------------------------------------------------------------
  public void AngleDown()
  {
    GameManager.shootingAngle--;
    SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);
    if(GameManager.shootingAngle < GameManager.minAngle)
      GameManager.shootingAngle = GameManager.minAngle;
  }

  //-------------------------------------------------------------------
  public void SetMunition(string resourceName) 
  {
    // A null name keeps the munition that was selected before.
    if(resourceName != null) 
    {
      GameManager.selectedMunition = resourceName;
    }
  }

  //-------------------------------------------------------------------
  public void DroneUp()
  {
    // Each press moves the Drone object 0.8 units; if DroneScript is attached, its clamp pulls it
    // back, so down from y 1.6 gives 0.8 and then 1.6 on the next frame.
    SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);
    GameObject drone = GameObject.Find("Drone");
    drone.GetComponent<Transform>().position = new Vector3(drone.transform.position.x, drone.transform.position.y+0.8f, drone.transform.position.z);
  }
  
  //-------------------------------------------------------------------
  public void DroneDown()
  {
    SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);
    GameObject drone = GameObject.Find("Drone");
    drone.GetComponent<Transform>().position = new Vector3(drone.transform.position.x, drone.transform.position.y-0.8f, drone.transform.position.z);
  }
  
  //-------------------------------------------------------------------
  public void DroneLeft() 
  {
    SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);
    GameObject drone = GameObject.Find("Drone");
    drone.GetComponent<Transform>().position = new Vector3(drone.transform.position.x-0.8f, drone.transform.position.y, drone.transform.position.z);
  }
  
  //-------------------------------------------------------------------
  public void DroneRight() 
  {
    SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);
    GameObject drone = GameObject.Find("Drone");
    drone.GetComponent<Transform>().position = new Vector3(drone.transform.position.x+0.8f, drone.transform.position.y, drone.transform.position.z);
  }

}
