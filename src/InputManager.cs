/*
 * Turns controller input into gameplay for one scene that switches among three modes held in the
 * static GameManager.controlSet string: aiming the cannon, steering a drone camera, and an abort
 * prompt. Update checks the modes one after another in a single frame, so a switch made in an
 * earlier block is seen by a later block in that same frame. The buttonPressed flag and the
 * timePassed reset stop that later block from reacting to the same button release. Aiming changes
 * the static angle and power values within GameManager bounds, and fire takes a shell from a
 * pooler chosen by the selected weapon and pushes it with that power.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class InputManager : MonoBehaviour
{
    public AudioClip beep1;
    public AudioClip beep2;
    public AudioClip beep3;
    public AudioClip shootSound1;
    public GameObject PlayerControls;
    public GameObject DroneControls;
    public GameObject AbortControls;
    public GameObject HUD;
    public GameObject DroneHUD;
    /// <summary>
    /// Awake looks both cameras up by object name, so the scene needs objects named Main Camera and
    /// DroneCamera that carry a Camera.
    /// </summary>
    private Camera PlayerCamera;
    private Camera DroneCamera;
    /// <summary>
    /// Set on a mode switch so that a block for the new mode, run later in the same Update, ignores
    /// the same button release; each mode block clears it at its end only while its mode still
    /// holds.
    /// </summary>
    private bool buttonPressed = false;
    /// <summary>
    /// Seconds since the last aim step, shot or mode switch; with keyDelay2 at 0.1, a held axis
    /// changes angle or power about ten times a second instead of every frame.
    /// </summary>
    private float timePassed = 0;
    public float keyDelay = 0.001f;
    public float keyDelay2 = 0.1f;

    void Awake()
    {
        PlayerCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
        DroneCamera = GameObject.Find("DroneCamera").GetComponent<Camera>();
        // controlSet is static: every Game scene opens in the player view.
        GameManager.controlSet = "PlayerView";
    }

    public void SetDroneCameraActive()
    {
        PlayerCamera.enabled = false;
        DroneCamera.enabled = true;
    }
    public void SetPlayerCameraActive()
    {
        PlayerCamera.enabled = true;
        DroneCamera.enabled = false;
    }

    void Update()
    {
        timePassed += Time.deltaTime;

        // The abort block runs before the player block, so returning to PlayerView here lets the
        // player block run this same frame; buttonPressed true and timePassed 0 keep that block
        // from reopening the prompt or firing on this release.
        if (GameManager.controlSet == "AbortMissionView")
        {
            if (Input.GetButtonUp("Fire1") && !buttonPressed)
            {
                Application.LoadLevel("Main");
            }
            else if (Input.GetButtonUp("Fire2") && !buttonPressed)
            {
                AbortControls.SetActive(false);
                PlayerControls.SetActive(true);
                HUD.SetActive(true);
                GameManager.controlSet = "PlayerView";
                buttonPressed = true;
                timePassed = 0;
            }

            // Cleared only when no switch happened, so after a switch the flag stays set for the
            // block that follows.
            if (GameManager.controlSet == "AbortMissionView")
            { 
                buttonPressed = false;
            }
        }

        if (GameManager.controlSet == "PlayerView")
        {
            // A left push raises the angle and a right push lowers it; each step resets
            // timePassed, so when both axes are held only the first check that passes the delay
            // acts in that frame.
            if (Input.GetAxis("Horizontal") < 0f && timePassed >= keyDelay2)
            {
                AngleUp();
                timePassed = 0;
            }
            if (Input.GetAxis("Horizontal") > 0f && timePassed >= keyDelay2)
            {
                AngleDown();
                timePassed = 0;
            }
            if (Input.GetAxis("Vertical") < 0f && timePassed >= keyDelay2)
            {
                PowerDown();
                timePassed = 0;
            }
            if (Input.GetAxis("Vertical") > 0f && timePassed >= keyDelay2)
            {
                PowerUp();
                timePassed = 0;
            }

            // Firing shares the aiming timer, so a shot is refused within keyDelay2 seconds of an
            // aim step.
            if (Input.GetButtonUp("Fire1") && timePassed >= keyDelay2)
            {
                fire();
                timePassed = 0;
            }
            // The abort block has already run this frame, so buttonPressed stays true into the
            // next frame, where that block skips its buttons once before clearing it.
            if (Input.GetButtonUp("Fire2") && !buttonPressed)
            {
                AbortControls.SetActive(true);
                PlayerControls.SetActive(false);
                HUD.SetActive(false);
                GameManager.controlSet = "AbortMissionView";
                buttonPressed = true;
            }
            if (Input.GetButtonUp("Fire3") && !buttonPressed)
            {
                // The drone block later in this frame sees buttonPressed and does not switch
                // straight back on the same Fire3 release.
                showPeopleBoxes();
                SetDroneCameraActive();
                PlayerControls.SetActive(false);
                DroneControls.SetActive(true);
                HUD.SetActive(false);
                DroneHUD.SetActive(true);
                GameManager.controlSet = "DroneView";
                buttonPressed = true;
                timePassed = 0;
            }

            if (GameManager.controlSet == "PlayerView")
            {
                buttonPressed = false;
            }
        }

        if (GameManager.controlSet == "DroneView")
        {
            // Drone steering has no delay check, so a held axis moves the drone 0.8 units every
            // frame.
            if (Input.GetAxis("Horizontal") < 0f)
            {
                DroneLeft();
                timePassed = 0;
            }
            if (Input.GetAxis("Horizontal") > 0f)
            {
                DroneRight();
                timePassed = 0;
            }
            if (Input.GetAxis("Vertical") < 0f)
            {
                DroneDown();
                timePassed = 0;
            }
            if (Input.GetAxis("Vertical") > 0f)
            {
                DroneUp();
                timePassed = 0;
            }

            // Unlike player view, firing here ignores the keyDelay2 timer.
            if (Input.GetButtonUp("Fire1"))
            {
                fire();
            }
            if (Input.GetButtonUp("Fire3") && !buttonPressed)
            {
                DroneControls.SetActive(false);
                PlayerControls.SetActive(true);
                DroneHUD.SetActive(false);
                HUD.SetActive(true);
                SetPlayerCameraActive();
                hidePeopleBoxes();
                GameManager.controlSet = "PlayerView";
                buttonPressed = true;
                timePassed = 0;
            }

            if (GameManager.controlSet == "DroneView")
            {
                buttonPressed = false;
            }
        }
    }

    public void hidePeopleBoxes()
    {
        // Every object tagged peopleBox is expected to carry a SpriteRenderer; only its visibility
        // changes, the objects stay active.
        GameObject[] gos = GameObject.FindGameObjectsWithTag("peopleBox");
        foreach (GameObject go in gos)
        {
            go.GetComponent<SpriteRenderer>().enabled = false;
        }
    }
    public void showPeopleBoxes()
    {
        GameObject[] gos = GameObject.FindGameObjectsWithTag("peopleBox");
        foreach (GameObject go in gos)
        {
            go.GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    /// <summary>
    /// The pooler is looked up by name on each call, as weaponSelected followed by ObjectPooler, so
    /// each weapon needs a matching object in the scene.
    /// </summary>
    public void fire()
    {
        // Grab the shot pooler
        ObjectPoolerScript shellPooler = GameObject.Find(GameManager.weaponSelected + "ObjectPooler").GetComponent<ObjectPoolerScript>();

        // Retrieve an available shell from the shell pooler
        GameObject shellFired = shellPooler.GetPooledObject();

        // If there is no shot available, bail
        if (shellFired == null)
        {
            return;
        }

        // If not, prepare for smoke
        GameObject shellSmoke = Instantiate(Resources.Load("SmokeExplosion", typeof(GameObject))) as GameObject;
        // Smoke sits one unit above ShellSpawn and takes the barrel's local rotation; smoke, shot
        // count and sound happen only when the pool returned a shell.
        shellSmoke.transform.position = GameObject.Find("ShellSpawn").transform.position + Vector3.up;
        shellSmoke.transform.localEulerAngles = GameObject.Find("Barrel").transform.localEulerAngles;
        shellSmoke.name = "Smoke";

        // If there is a shell available, rename it so that the ScreenWrap script will process it and give it a forward force
        shellFired.name = "Shell(Clone)";
        shellFired.SetActive(true);

        // Increment the shot status
        GameManager.levelShotsFired++;

        // Prepare the shell to be fired
        shellFired.transform.position = GameObject.Find("ShellSpawn").transform.position;
        // The rotation copied from Barrel sets transform.up, the direction of the push below; a
        // shootingPower of 50 gives a force of 100.
        shellFired.transform.localEulerAngles = GameObject.Find("Barrel").transform.localEulerAngles;

        // Give the shell a forward force based parameters from the current level
        shellFired.GetComponent<Rigidbody2D>().AddForce(shellFired.transform.up * (GameManager.shootingPower * 2));

        // Play the weapon's sound
        SoundBoard.instance.PlaySingle(shootSound1);
    }


    public void DroneUp()
    {
        // Plays one of the three beeps, then moves the object named Drone 0.8 units up; the three
        // methods below differ only in axis and sign.
        SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);

        GameObject drone = GameObject.Find("Drone");

        drone.GetComponent<Transform>().position = new Vector3(drone.transform.position.x, drone.transform.position.y + 0.8f, drone.transform.position.z);
    }
    public void DroneDown()
    {
        SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);

        GameObject drone = GameObject.Find("Drone");

        drone.GetComponent<Transform>().position = new Vector3(drone.transform.position.x, drone.transform.position.y - 0.8f, drone.transform.position.z);
    }
    public void DroneLeft()
    {
        SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);

        GameObject drone = GameObject.Find("Drone");

        drone.GetComponent<Transform>().position = new Vector3(drone.transform.position.x - 0.8f, drone.transform.position.y, drone.transform.position.z);
    }
    public void DroneRight()
    {
        SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);

        GameObject drone = GameObject.Find("Drone");

        drone.GetComponent<Transform>().position = new Vector3(drone.transform.position.x + 0.8f, drone.transform.position.y, drone.transform.position.z);
    }

    public void PowerUp()
    {
        // Incremented before the check, so at maxPower the value returns to maxPower and the beep
        // still plays.
        GameManager.shootingPower++;
        
        SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);
        
        if (GameManager.shootingPower > GameManager.maxPower)
            GameManager.shootingPower = GameManager.maxPower;
    }

    public void PowerDown()
    {
        // Decremented before the check, so at minPower the value returns to minPower.
        GameManager.shootingPower--;

        SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);

        if (GameManager.shootingPower < GameManager.minPower)
            GameManager.shootingPower = GameManager.minPower;
    }

    public void AngleUp()
    {
        // Same increment then clamp as power, bounded by maxAngle.
        GameManager.shootingAngle++;

        SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);

        if (GameManager.shootingAngle > GameManager.maxAngle)
            GameManager.shootingAngle = GameManager.maxAngle;
    }

    public void AngleDown()
    {
        // Same decrement then clamp, bounded by minAngle.
        GameManager.shootingAngle--;

        SoundBoard.instance.RandomizeSfx(beep1, beep2, beep3);

        if (GameManager.shootingAngle < GameManager.minAngle)
            GameManager.shootingAngle = GameManager.minAngle;
    }
}
