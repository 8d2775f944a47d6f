/*
 * Moves a Rigidbody player by force from the Horizontal and Vertical axes, caps its speed in
 * FixedUpdate, and tracks life and respawn points. Force is applied only when one axis is non-zero
 * and the other is exactly zero, so diagonal input turns the object but does not push it. While it
 * touches a Cube-tagged object, holding Space sends PlayerCubeContact and not holding Space, or
 * leaving contact, sends PlayerCubeNOContact. There are two respawn values: resetPos, set by
 * ImTrigerred and used when life runs out, and restVect, set by YouAreTriggered or the N key and
 * restored by reset.
 */
using UnityEngine;

public class PlayerPushMovement : MonoBehaviour {

    public float thrust;
    public Rigidbody rb;
    public float maxSpeed = 200;
    public float currentSpeed;

    public int check1;
    public int check2;
    public int check3;

    public int CurrentLife;
    public int maxLife;

    public Transform resetPos;
    public Vector3 restVect;

    public Transform mouseP;
    public Vector3 mouseTemp;
    public float speedToLookAt;

    public Transform lookfoward;
    public Transform lookBackwards;
    public Transform hola;

    public int movement;
    // Use this for initialization
    void Start ()
    {

        rb = GetComponent<Rigidbody>();
        restVect = transform.position;
    }
	
	 void FixedUpdate()
    {
        // Clamping keeps the direction and only shortens the vector; with maxSpeed 200, a velocity
        // of (300, 0, 400), length 500, becomes (120, 0, 160).
        if (rb.velocity.magnitude > maxSpeed)
            rb.velocity = rb.velocity.normalized * maxSpeed;
    }

    // Update is called once per frame
    void Update()
    {

        testShit();

        Vector3 mousepos= Input.mousePosition;
        mousepos.z = 5;

        float x = Input.GetAxisRaw("Horizontal");
        float y = Input.GetAxisRaw("Vertical");
        // The look target is the negated input offset from the current position, so the object
        // faces opposite the raw axis direction, in line with the inverted forces below.
        transform.LookAt(new Vector3(-x, 0, -y) + transform.position);
        if (Input.GetAxisRaw("Vertical") > 0 && Input.GetAxisRaw("Horizontal") == 0)
            {
                movement = 1;

                // Signs are inverted in all four branches: positive Vertical pushes along -z and
                // positive Horizontal along -x.
                rb.AddForce((Vector3.forward * -thrust));
            }
        movement = 0;

        if (Input.GetAxisRaw("Horizontal") < 0 && Input.GetAxisRaw("Vertical") == 0)
        {
            rb.AddForce((Vector3.right * thrust));
        }
        if (Input.GetAxisRaw("Horizontal") > 0 && Input.GetAxisRaw("Vertical") == 0)
        {
            rb.AddForce((Vector3.right * -thrust));
        }
        if (Input.GetAxisRaw("Vertical") < 0 && Input.GetAxisRaw("Horizontal") == 0)
        {
            rb.AddForce((Vector3.forward * (thrust)));
        }

        // AddForce takes effect in the next physics step, so this reading is the velocity from the
        // last step, not including this frame's force.
        currentSpeed = rb.velocity.magnitude;
	}


    void OnCollisionStay(Collision collision)
    {

        if(collision.gameObject.tag == "Cube")
        {
            if (Input.GetKey(KeyCode.Space))
            {

                
                collision.gameObject.SendMessage("PlayerCubeContact");

            }
            // Sent on every physics step of contact without Space, so the cube's heavy state is
            // set again continuously.
            if (Input.GetKey(KeyCode.Space) == false)
            {
                collision.gameObject.SendMessage("PlayerCubeNOContact");

            }
        }
    }

    void OnCollisionExit(Collision collisionInfo)
    {
        if (collisionInfo.gameObject.tag == "Cube")
        {
           
            collisionInfo.gameObject.SendMessage("PlayerCubeNOContact");

           
        }

    }

    void finishColliding()
    {
        if (check1 == 1)
        {
            gameObject.SendMessage("PlayerCubeNOContact");
            check1 = 0;
        }
    }

    void TakeDamage()
    {
        // When life reaches 0 or below, the player moves to resetPos and life refills; for
        // example, with maxLife 3 and CurrentLife 1, one hit teleports the player and sets life
        // back to 3. resetPos must be assigned by then.
        CurrentLife -= 1;
        if (CurrentLife <= 0)
        {
            transform.position = resetPos.position;
            CurrentLife = maxLife;
        }
    }

    void ImTrigerred(Transform newResPos)
    {
        resetPos = newResPos;
    }

    /// <summary>
    /// Called directly through GetComponent by StandarCubeLogic when a cube reaches its goal, so
    /// the player's current spot becomes the reset point.
    /// </summary>
    public void YouAreTriggered()
    {
        restVect = transform.position;
    }

    void reset()
    {
        // Only the transform moves; the Rigidbody's velocity is left as it is.
        transform.position = restVect;
    }

    void testShit()
    {
        if (Input.GetKey(KeyCode.N))
        {
            restVect = transform.position;
        }
    }
}
