using UnityEngine;

/// <summary>
/// Keyboard and controller navigation for the main menu, driven by a string naming the active
/// panel.
/// </summary>
public class MainMenuInputManager : MonoBehaviour {
    //Caches the amount of time that has passed since the beginning of the game loop
    private float timePassed;

    //Holds the main menu start panel
    public GameObject MainMenuPanel;
    //Holds the main menu hunt panel
    public GameObject HuntMenuPanel;
    //Holds the main menu quit panel
    public GameObject QuitConfirmMenuPanel;
    //Holds the main menu confirm new panel
    public GameObject ConfirmNewMenuPanel;

    //Capture if a button as been pressed
    private bool buttonPressed;

    //Holds the currently active set of menu controls
    private string controlSet = "MainMenuStart";

    /// <summary>
    /// Only one branch runs per frame, so a button release acts on the panel that was active at the
    /// start of the frame.
    /// </summary>
    void Update () {

        if (controlSet == "MainMenuStart") {
            if (Input.GetButtonUp("Fire1") && !buttonPressed) {
                //This is the same as pressing the "Start Game" button
                MainMenuPanel.SetActive(false);
                HuntMenuPanel.SetActive(true);
                controlSet = "MainMenuHunt";
                buttonPressed = true;
            }else if (Input.GetButtonUp("Fire2") && !buttonPressed) {
                //This is the same as pressing the "Exit Game" button
                MainMenuPanel.SetActive(false);
                QuitConfirmMenuPanel.SetActive(true);
                controlSet = "MainMenuQuit";
                buttonPressed = true;
            }
            // Cleared at the end of the same frame it is set, so the flag only blocks the later
            // checks within this branch.
            buttonPressed = false;
        }
        else if (controlSet == "MainMenuQuit") {
            // Fire1 here quits the application; in the editor this call has no effect.
            if (Input.GetButtonUp("Fire1") && !buttonPressed) {
                //Exit the game because the "Quit" option has been selected
                Application.Quit();
            }
            else if (Input.GetButtonUp("Fire2") && !buttonPressed) {
                //This is the same as pressing the "No" button
                QuitConfirmMenuPanel.SetActive(false);
                MainMenuPanel.SetActive(true);
                controlSet = "MainMenuStart";
                buttonPressed = true;
            }
            buttonPressed = false;
        }
        else if (controlSet == "MainMenuHunt") {
            // Fire3 backs out of the hunt panel to the start panel.
            if (Input.GetButtonUp("Fire3") && !buttonPressed) {
                //This is the same as pressing the "No" button
                MainMenuPanel.SetActive(true);
                HuntMenuPanel.SetActive(false);
                controlSet = "MainMenuStart";
                buttonPressed = true;
            }
            else if (Input.GetButtonUp("Fire1") && !buttonPressed) {
                //This is the same as pressing the "Load" button
                GameManager.instance.Load();
                // Load runs before the scene change so the loaded values are in place when
                // "MissionIntro" starts.
                Application.LoadLevel("MissionIntro");
            }
            else if (Input.GetButtonUp("Fire2") && !buttonPressed) {
                //This is the same as pressing the "New" button
                HuntMenuPanel.SetActive(false);
                // New does not start a game directly; it first asks for confirmation on a separate
                // panel.
                ConfirmNewMenuPanel.SetActive(true);
                controlSet = "MainMenuConfirmNew";
                buttonPressed = true;
            }
            buttonPressed = false;
        }
        else if (controlSet == "MainMenuConfirmNew") {
            if (Input.GetButtonUp("Fire1") && !buttonPressed) {
                //This is the same as pressing the "Yes" button
                GameManager.instance.New();
                // New zeroes the save file only; loading it back resets the career in memory
                // before the tutorial scene loads.
                GameManager.instance.Load();
                Application.LoadLevel("DroneTutorial");
            }
            else if (Input.GetButtonUp("Fire2") && !buttonPressed) {
                //This is the same as pressing the "No" button
                ConfirmNewMenuPanel.SetActive(false);
                MainMenuPanel.SetActive(true);
                controlSet = "MainMenuStart";
                buttonPressed = true;
            }
            buttonPressed = false;
        }
    }
}
