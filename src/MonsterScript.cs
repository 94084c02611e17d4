/*
 * Each frame, an object that falls below GameManager.seaLevel splashes, is counted as an accident
 * if tagged Person or as a monster kill if tagged Monster, and is then deactivated. On collision
 * it acts on the other object's tag: a Person bursts in blood and is removed, a Tree or House
 * makes this object spew juice and remove itself, and a Monster hitting a Monster or Thing removes
 * the other object. Each effect is a new instance loaded from Resources by name.
 */
using UnityEngine;

public class MonsterScript : MonoBehaviour {
    public AudioClip bloodSound;

    /// <summary>
    /// Set in OnCollisionEnter2D before explodeBlood or spewJuice runs, because both helpers place
    /// their effect here.
    /// </summary>
    private Vector3 otherPos;

    private void Update() {
        // Update stops running once the object is inactive, so each fall is counted at most once.
        if (this.transform.position.y < GameManager.seaLevel) {
            this.splash();

            if (this.gameObject.tag == "Person") {
                GameManager.levelAccidents++;
            }

            if (this.gameObject.tag == "Monster") {
                GameManager.levelMonstersKilled++;
            }

            this.gameObject.SetActive(false);
        }
    }

    private void OnCollisionEnter2D(Collision2D other) {
        // These are separate ifs that check mostly the other object's tag, so any object carrying
        // this script removes a Person it touches.
        if (other.gameObject.tag == "Person") {
            otherPos = other.gameObject.transform.position;
            this.explodeBlood();
            SoundBoard.instance.PlaySingle(bloodSound);
            other.gameObject.SetActive(false);
        }

        if (other.gameObject.tag == "Tree") {
            otherPos = other.gameObject.transform.position;
            this.spewJuice();
            SoundBoard.instance.PlaySingle(bloodSound);
            this.gameObject.SetActive(false);
        }

        if (other.gameObject.tag == "House") {
            otherPos = other.gameObject.transform.position;
            this.spewJuice();
            SoundBoard.instance.PlaySingle(bloodSound);
            this.gameObject.SetActive(false);
        }

        // Both objects must be tagged Monster; each such hit adds 500 XP and one kill.
        if (other.gameObject.tag == "Monster" && this.gameObject.tag == "Monster") {
            GameManager.XP += 500;
            GameManager.levelMonstersKilled++;
            otherPos = other.gameObject.transform.position;
            this.spewJuice();
            SoundBoard.instance.PlaySingle(bloodSound);
            other.gameObject.SetActive(false);
        }

        if (other.gameObject.tag == "Thing" && this.gameObject.tag == "Monster") {
            otherPos = other.gameObject.transform.position;
            this.spewJuice();
            SoundBoard.instance.PlaySingle(bloodSound);
            other.gameObject.SetActive(false);
        }
    }

    private void explodeBlood() {
        // A Person hit is counted as an accident here rather than in OnCollisionEnter2D.
        GameManager.levelAccidents++;
        GameObject exp = Instantiate(UnityEngine.Resources.Load("BloodExplosion", typeof(GameObject))) as GameObject;
        exp.transform.position = otherPos;
        exp.name = "Shell(Clone)";
    }

    private void spewJuice() {
        GameObject exp = Instantiate(UnityEngine.Resources.Load("JuiceExplosion", typeof(GameObject))) as GameObject;
        exp.transform.position = otherPos;
        exp.name = "Shell(Clone)";
    }

    private void splash() {
        GameObject exp = Instantiate(UnityEngine.Resources.Load("WaterExplosion", typeof(GameObject))) as GameObject;
        // Uses this object's own position, because splash is called from Update and not from a
        // collision.
        exp.transform.position = this.transform.position;
        exp.name = "Shell(Clone)";
    }
}
