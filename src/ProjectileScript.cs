/*
 * Moves a shell through physics, turns it to face along its velocity, and sends that velocity to
 * its Animator. On collision it changes GameManager XP, money and per-level counters by the
 * target's tag, plays a sound, and spawns dirt, blood or monster effects from Resources. A Ball
 * shell can take up to 10 hit-point-costing hits, while other shells are deactivated on their
 * first hit. Shells that drop below sea level are deactivated.
 */
using UnityEngine;

public class ProjectileScript : MonoBehaviour {
    public ObjectPoolerScript dirtExplosionPooler;
    public ObjectPoolerScript monster1ExplosionPooler;
    public ObjectPoolerScript bloodExplosionPooler;
    public ObjectPoolerScript smokePooler;
    public AudioClip bloodSound;
    public AudioClip groundExplosionSound;
    public AudioClip groundExplosionSound2;
    public AudioClip groundExplosionSound3;
    public AudioClip monster1DeathSound;
    public AudioClip monster2DeathSound;
    public AudioClip monster3DeathSound;

    private float vSpeed;
    private float xSpeed;
    private Animator ShellAnim;
    private Transform hitObjTransform;

    /// <summary>
    /// Hits left before a Ball shell is removed; other shells are removed on any hit, so for them
    /// this value is unused.
    /// </summary>
    private int hp = 1;

    void Start() {
        ShellAnim = GetComponent<Animator>();
    }

    /// <summary>
    /// Runs on every activation, so a reused shell fired as a Ball gets 10 hits again; for other
    /// weapons hp is left as it was.
    /// </summary>
    void OnEnable() {
        if (GameManager.weaponSelected == "Ball") {
            hp = 10;
        }
    }

    private void explodeBlood() {
        GameObject exp = Instantiate(UnityEngine.Resources.Load("BloodExplosion", typeof(GameObject))) as GameObject;
        exp.transform.position = hitObjTransform.position;
        exp.name = "Shell(Clone)";
    }

    private void explodeDirt() {
        GameObject exp = Instantiate(UnityEngine.Resources.Load("DirtExplosion", typeof(GameObject))) as GameObject;
        exp.transform.position = hitObjTransform.position;
        exp.name = "Shell(Clone)";
    }

    private void explodeMonster() {
        GameObject exp = Instantiate(UnityEngine.Resources.Load("Monster1Explosion", typeof(GameObject))) as GameObject;
        exp.transform.position = hitObjTransform.position;
        exp.name = "Shell(Clone)";
    }

    private void OnCollisionEnter2D(Collision2D other) {
        // Stored first because the explode helpers read it to place their effects.
        hitObjTransform = other.transform;

        // A civilian hit costs 100 XP and removes both the shell and the person.
        if (other.gameObject.tag == "Person") {
            GameManager.levelCiviliansKilled++;
            GameManager.XP -= 100;
            this.explodeDirt();
            this.explodeBlood();
            SoundBoard.instance.PlaySingle(bloodSound);
            other.gameObject.SetActive(false);
            this.gameObject.SetActive(false);
        }

        // The Indestructible object itself is left active; only the shell is removed.
        if (other.gameObject.tag == "Indestructible") {
            this.explodeDirt();
            SoundBoard.instance.RandomizeSfx(groundExplosionSound, groundExplosionSound2, groundExplosionSound3);
            this.gameObject.SetActive(false);
        }

        // Every tag in this group, Ground included, deactivates the hit object at the end; only
        // Ground, Tree, House and Thing cost the shell a hit point, so a Ball loses none on
        // monsters.
        if (other.gameObject.tag == "Ground" || other.gameObject.tag == "Monster" || other.gameObject.tag == "House" || other.gameObject.tag == "Tree" || other.gameObject.tag == "Thing") {
            if (other.gameObject.tag == "Monster") {
                GameManager.XP += 100;
                GameManager.money += 100;
                GameManager.levelMonstersKilled++;
                SoundBoard.instance.RandomizeSfx(monster1DeathSound, monster2DeathSound, monster3DeathSound);
                this.explodeMonster();
            }

            if (other.gameObject.tag == "Ground") {
                this.hp--;
                GameManager.money += 1;
                SoundBoard.instance.RandomizeSfx(groundExplosionSound, groundExplosionSound2, groundExplosionSound3);
                this.explodeDirt();
            }

            if (other.gameObject.tag == "Tree") {
                this.hp--;
                GameManager.money += 1;
                GameManager.levelTreesDestroyed++;
                SoundBoard.instance.RandomizeSfx(groundExplosionSound, groundExplosionSound2, groundExplosionSound3);
                this.explodeDirt();
            }

            if (other.gameObject.tag == "House") {
                this.hp--;
                GameManager.levelHousesDestroyed++;
                // A house hit costs 100 money, so the total can go below zero.
                GameManager.money -= 100;
                SoundBoard.instance.RandomizeSfx(groundExplosionSound, groundExplosionSound2, groundExplosionSound3);
                this.explodeDirt();
            }

            if (other.gameObject.tag == "Thing") {
                hp--;
                GameManager.money += 1000;
                SoundBoard.instance.RandomizeSfx(groundExplosionSound, groundExplosionSound2, groundExplosionSound3);
                this.explodeDirt();
            }

            // Example: a Ball enabled with hp 10 passes through nine Ground or Tree hits and is
            // deactivated on the tenth, when hp reaches 0.
            if (GameManager.weaponSelected == "Ball") {
                if (this.hp <= 0) {
                    this.gameObject.SetActive(false);
                }
            }
            else {
                this.gameObject.SetActive(false);
            }

            other.gameObject.SetActive(false);
        }
    }

    void Update() {
        // Passes the velocities captured in FixedUpdate to the Animator parameters each frame.
        ShellAnim.SetFloat("vSpeed", vSpeed);
        ShellAnim.SetFloat("xSpeed", xSpeed);
    }

    void FixedUpdate() {
        // Read in the physics step so the values match the Rigidbody2D's latest velocity.
        vSpeed = GetComponent<Rigidbody2D>().velocity.y;
        xSpeed = GetComponent<Rigidbody2D>().velocity.x;

        if (this.transform.position.y < GameManager.seaLevel) {
            this.gameObject.SetActive(false);
        }

        var vel = gameObject.GetComponent<Rigidbody2D>().velocity;

        // A zero velocity is skipped because Atan2(0, 0) is 0 and would snap the shell back to
        // angle 0.
        if (vel != Vector2.zero) {
            // Example: a velocity of (1, 1) gives 45 degrees, so the shell points along its flight
            // path.
            float angle = Mathf.Atan2(vel.y, vel.x) * Mathf.Rad2Deg;
            this.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
    }
}
