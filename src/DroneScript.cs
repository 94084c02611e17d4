/*
 * Clamps its object every frame into a box, with y from 1.6 to 240 and x from -36.3 to 125.6, and
 * sets z to 0 on any correction.
 */
using UnityEngine;

public class DroneScript : MonoBehaviour {
	// Update is called once per frame
	void Update () 
	{
		if (transform.position.y < 1.6f) {
			transform.position = new Vector3(transform.position.x, 1.6f, 0);
		}
		if (transform.position.y > 240f) {
			transform.position = new Vector3(transform.position.x, 240f , 0);
		}
		if (transform.position.x < -36.3f) {
			transform.position = new Vector3(-36.3f, transform.position.y, 0);
		}
		if (transform.position.x > 125.6f) {
			transform.position = new Vector3(125.6f, transform.position.y, 0);
		}
	}
}
