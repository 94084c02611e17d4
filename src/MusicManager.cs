using UnityEngine;

/// <summary>
/// Persistent music player that switches tracks by scene name.
/// </summary>
public class MusicManager : MonoBehaviour {
    //Instance for easy reference in other scripts
    public static MusicManager instance = null;

    //Music audio source for background track
    public AudioSource musicSourceMain;
    //Music audio source for game track
    public AudioSource musicSourceGame;

    //Stores if the main music has started
    private bool mainMusicStarted;
    //Stores if the game music has started
    private bool gameMusicStarted;

    /// <summary>
    /// Keeps the first instance across scene loads and destroys any later copy, so a scene can hold
    /// one without doubling the music.
    /// </summary>
    void Awake () {
        if (instance == null) {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }
        else if (instance != this) {
            Destroy(gameObject);
        }


    }

    void Update () {
        //Play the main music if the current scene is the Main scene
        if (Application.loadedLevelName == "Main" && !mainMusicStarted) {
            musicSourceGame.Stop();
            gameMusicStarted = false;
            musicSourceMain.Play();

            mainMusicStarted = true;
        }

        //Play the game play music is the current scene is the Game scene
        if (Application.loadedLevelName == "Game" && !gameMusicStarted) {
            musicSourceMain.Stop();
            mainMusicStarted = false;
            musicSourceGame.Play();

            gameMusicStarted = true;
        }
    }
}
