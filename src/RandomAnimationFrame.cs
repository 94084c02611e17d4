/*
 * Starts a named animation state on wake, either from its beginning or at a random point.
 */
using System;
using UnityEngine;

public class RandomAnimationFrame : MonoBehaviour {
    public Animator anim;
    public bool randomizeStartFrame;
    public string animationStartName;

    void Awake() {
        // Any Animator assigned in the inspector is replaced by this object's own.
        anim = this.GetComponent<Animator>();

        if (randomizeStartFrame == false) {
            anim.Play(animationStartName);
        }
        else {
            float randomStart = UnityEngine.Random.Range(0f, 1f);
            // The third argument is normalized time from 0 to 1; a layer of -1 plays the first
            // state with this name.
            anim.Play(animationStartName, -1, randomStart);
        }
    }
}
