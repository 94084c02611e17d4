/*
 * Draws GameManager's shooting power and angle as labels while showGUI is set; GameManager clears
 * that flag at mission end.
 */
using UnityEngine;

public class HUD : MonoBehaviour
{
	public int fontSize;
	public Font font;
	public Color color;

  string label1 = "POWER: ";
  string label2 = "ANGLE: ";

  public static bool showGUI = true;

  void Start () {
    showGUI = true;
  }

	void OnGUI()
  {
		GUIStyle style = GUI.skin.GetStyle ("label");
		GUI.skin.font = font;
		GUI.color = color;
		style.fontSize = fontSize;

    if(showGUI) 
    {           
      GUI.Label(new Rect(20, 20, 100, 200), label1 );
      GUI.Label(new Rect(20, 50, 100, 200), label2 );
      
      GUI.Label(new Rect(140, 20, 100, 200), GameManager.shootingPower.ToString() );
      // Angles stay between -90 and 0 under the default limits, so the absolute value is shown and
      // -45 reads as 45.
      GUI.Label(new Rect(140, 50, 100, 200), Mathf.Abs(GameManager.shootingAngle).ToString() );
    }
  }

}
