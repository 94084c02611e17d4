using System;
using UnityEngine;

public class RandomSize : MonoBehaviour {
    // Use this for initialization
    void Start() {
        // Adds up to 0.25 to x and y independently, so the shape can stretch unevenly; z stays
        // unchanged.
        this.transform.localScale += new Vector3(UnityEngine.Random.Range(0f, .25f), UnityEngine.Random.Range(0f, .25f), 0);
    }

    // Update is called once per frame
    void Update() {

    }
}
