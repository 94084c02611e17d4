using UnityEngine;

/// <summary>
/// Fades the screen in as the scene starts; once sceneEnding is set, fades it out and loads
/// NextSceneName.
/// </summary>
public class sceneFadeInOut : MonoBehaviour
{
    public static bool sceneEnding = false;

    public string NextSceneName = "MissionSummary";
    //Fraction of the fade done per second, so 1 fades over about a second
    public float fadeSpeed = 1f;
    public Texture2D fadeTexture;

    //Opacity of the cover: 1 hides the scene, 0 shows it
    private float alpha = 1f;

    void Update()
    {
        alpha = Mathf.Clamp01(alpha + (sceneEnding ? fadeSpeed : -fadeSpeed) * Time.deltaTime);

        if (sceneEnding && alpha >= 1f)
        {
            sceneEnding = false;
            Application.LoadLevel(NextSceneName);
        }
    }

    void OnGUI()
    {
        // Covers the whole screen with the texture at the current opacity.
        GUI.color = new Color(0f, 0f, 0f, alpha);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
    }
}
