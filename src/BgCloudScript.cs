/*
 * Drifts a cloud leftward at a random speed, then moves it back to xStart with a new height and
 * speed once it passes xBound.
 */
using UnityEngine;

public class BgCloudScript : MonoBehaviour
{
  public float awakeX;
	public float speed = -1;
	public float altitude = -1.6f;
	public float xBound = -44;
	public float xStart = 144;

	// Use this for initialization
	void Awake ()
  {
		speed = Random.Range(-0.1f, -2);
		awakeX = Random.Range(xBound, xStart);
		altitude = Random.Range (-1.6f, 72.4f);

		transform.position = new Vector3(awakeX, altitude); 
	}
	
	// Update is called once per frame
	void Update ()
  {
		transform.position = new Vector3(transform.position.x + speed * Time.deltaTime, altitude, 0);
		if(this.transform.position.x < xBound)
			{
			// Respawned clouds stay below a height of 6.4, while Awake scatters them up to 72.4.
			altitude = Random.Range (-1.6f, 6.4f);
			speed = Random.Range(-0.1f, -2);
			transform.position = new Vector3(xStart, altitude);
		}
	}
}
