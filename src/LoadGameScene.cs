/// <summary>
/// Loads the game scene on start.
/// </summary>
public class LoadGameScene : UnityEngine.MonoBehaviour {
    void Start() {
        // Runs once when this object starts, switching straight to the scene named "Game" by name.
        UnityEngine.Application.LoadLevel("Game");
    }

    // Update is called once per frame
    void Update() {

    }
}
