using UnityEngine;

public class PlayerBarrel : MonoBehaviour {
    // Update is called once per frame
    void Update () {
        // The barrel only mirrors the shared shooting angle, in degrees about the z axis.
        gameObject.transform.localEulerAngles = new Vector3(0, 0, GameManager.shootingAngle);
	}
}
