/*
 * Shows the Drone object's height, rounded to one decimal, as a label while showGUI is set.
 */
using System;
using UnityEngine;

public class DroneHUD : MonoBehaviour
{
	public int fontSize;
	public Font font;
	public Color color;

	string label1 = "ALTITUDE: ";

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

		if (showGUI) {
			// Found by name on every GUI call, so the scene needs an object named Drone.
			float	alt = GameObject.Find("Drone").transform.position.y;
			alt = (float)Math.Round (alt, 1);

			GUI.Label (new Rect (20, 20, 600, 200), label1 + alt.ToString ());
		}
	}
}
