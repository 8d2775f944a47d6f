/*
 * Drives a Rigidbody that does nothing until a wakeyWakey message sets wakeUp. After that it faces
 * playerPosition and adds up time, and once maxTimer is reached it resets the timer, records the
 * target position and pushes itself forward with a single force. A collision with an object tagged
 * Door, Wall or Player zeroes its velocity and clears shouldIChase and running, so the
 * facing-and-timing phase starts again. A Door collision also sends TakeDamage to the object it
 * hit.
 */
using UnityEngine;

public class BossCode : MonoBehaviour {

    public bool wakeUp;
    public Transform playerPosition;
    public Vector3 goCrashThis;
    public Rigidbody rb;
    public bool shouldIChase, running;
    public float currentTimer;
    public float runningSpd;

    // The bullet to shot.
    public Transform balaSeleccionada;
    // The bullets to select from.
    public Transform[] balas;
    // location for the weapon.
    public Transform arma;
    public float shotTimer0;
    public float shotInterval;

    bool doOnce = true;
    /// <summary>
    /// Seconds spent facing the target before a charge; at the default 10 and 60 frames per second,
    /// the charge comes after about 600 frames.
    /// </summary>
    public float maxTimer = 10;

    public bool canShot0 = true;


   

	// Use this for initialization
	void Start ()
    {
       

	}
	
	// Update is called once per frame
	void Update ()
    {
        if (wakeUp)
        {
            movement();
        }	
	}

    void movement()
    {
        // Time only builds up while both flags are false, so after a charge sets shouldIChase the
        // timer stays at zero until a collision clears the flags.
        if (shouldIChase == false && running == false)
        {
            transform.LookAt(playerPosition.position);
            currentTimer += Time.deltaTime;
        }
        // currentTimer is reset here and cannot grow while shouldIChase is set, so the force below
        // is applied once per charge rather than every frame.
        if (currentTimer >= maxTimer)
        {
            shouldIChase = true;
            currentTimer = 0;
            goCrashThis = playerPosition.position;
            transform.LookAt(playerPosition.position);
            // AddForce uses the default force mode, so runningSpd acts as a force divided by mass,
            // not as a speed.
            rb.AddForce(transform.forward * runningSpd);

        }
    }

    void OnCollisionEnter(Collision collision)
    {
       if (collision.gameObject.tag == "Door")
        {
            print("butts");
            collision.gameObject.SendMessage("TakeDamage");
            // Zeroing velocity ends the charge at impact before the cleared flags let timing
            // restart.
            rb.velocity = new Vector3(0, 0, 0);
            running = false;
            shouldIChase = false;
        }

        if (collision.gameObject.tag == "Wall")
        {
            print("Super butts");
            rb.velocity = new Vector3(0, 0, 0);
            running = false;
            shouldIChase = false;
        }

        if (collision.gameObject.tag == "Player")
        {
            print("Mega butts");
            rb.velocity = new Vector3(0, 0, 0);
            transform.LookAt(playerPosition.position);
            running = false;
            shouldIChase = false;
        }
    }

    void wakeyWakey()
    {
        wakeUp = true;
    }
}
