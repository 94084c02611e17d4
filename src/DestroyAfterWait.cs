/*
 * Deactivates its object lifespan seconds after each enable; disabling cancels the pending call.
 */
using UnityEngine;

public class DestroyAfterWait : MonoBehaviour {

	public float lifespan = 0f;

	void OnEnable() {
		Invoke ("Destroy", lifespan);
	}

	void Destroy() {
		gameObject.SetActive (false);
	}

	void OnDisable() {
		CancelInvoke();
	}

}
