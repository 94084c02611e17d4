using UnityEngine;

/// <summary>
/// Persistent sound effects player for buttons, shots and hits.
/// </summary>
public class SoundBoard : MonoBehaviour {
    //Instance for easy reference in other scripts
    public static SoundBoard instance = null;

    //Audio source for the sound effects
    public AudioSource efxSource;

    /// <summary>
    /// Keeps the first instance across scene loads and destroys any later copy, as MusicManager
    /// does.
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

    //Play a single clip on the effects source
    public void PlaySingle (AudioClip clip) {
        efxSource.clip = clip;
        efxSource.Play();
    }

    //Play one of the given clips, picked at random
    public void RandomizeSfx (params AudioClip[] clips) {
        PlaySingle(clips[Random.Range(0, clips.Length)]);
    }
}
