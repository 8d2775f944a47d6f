/*
 * Moves an object along a back-and-forth grid path and spawns a successor once. Every MoveInterval
 * seconds, if it has reached its last target, it picks a new target one unit along z. After nine
 * z-steps it reverses direction and steps one unit down x instead. It glides to each target by at
 * most movementSpeed per frame. timeToDie counts steps and destroys the object at TotalTime (100).
 * After its second step is reached, CreateAndDestroy spawns a copy of basicCube at this object's
 * start position.
 */
using UnityEngine;

public class cube_2_movement : MonoBehaviour {

    //IDs
    public GameObject myPlane;
    public Transform basicCube;

    int width, heigth;
    Rigidbody rBody;

    float moveTimer;
    Vector3 temp;
    Vector3 origin;

    // Position
    int positionX, positionZ;

    // Bools
    bool skip;

    public int pushForce = 1;

    public float movementSpeed = 0.5f;
    // Tiempo que totamos para movernos.
    public float MoveInterval = 2f;
    // si me estoy moviendo?
    bool isMoving = true;
    //si estoy yendo a la derecha?
    bool goRigth = true;
    bool addOneToTimeTDie = true;

    int timeToDie;
    int TotalTime;

    int hasStartedToMove = -1;
    int create;
    bool created;

    

	// Use this for initialization
	void Start ()
    {
        rBody = GetComponent<Rigidbody>();

        temp = transform.position;

        origin = transform.position;

        TotalTime = 100;
	}
	
	// Update is called once per frame
	void Update ()
    {

        moveTimer += Time.deltaTime;

        // A new step is planned only when the previous target has been reached exactly and the
        // interval has passed; MoveTowards lands exactly on the target once it is within range, so
        // the equality test is met.
        if ((temp == transform.position) && (moveTimer >= MoveInterval))
        {
            updateMovementTarget2();
            moveTimer = 0;
            hasStartedToMove += 1;
            addOneToTimeTDie = true;

            // At this point timeToDie equals the number of the step being planned (1 from the
            // first frame, plus one per earlier step), so Destroy is called on the 100th step; the
            // rest of this Update still runs, since Destroy takes effect at the end of the frame.
            if (timeToDie >= TotalTime)
            {
                Destroy(gameObject);
            }

        }

        transform.position = Vector3.MoveTowards(transform.position, temp, movementSpeed);

        // hasStartedToMove starts at -1, so it is 0 after the first step and 1 after the second;
        // the spawn is tied to the second step.
        if (hasStartedToMove == 1)
        {
            if (transform.position == temp)
            {
                CreateAndDestroy();
            }
        }

        if (addOneToTimeTDie == true)
        {
            timeToDie += 1;
            addOneToTimeTDie = false;
        }
    }

    void updateMovementTarget2()
    {
        // positionX counts z-steps in the current direction. At 9 the next target moves one unit
        // down x instead, goRigth flips, and skip stops the z-steps below from overwriting that
        // target. Example: from z = 0 going right, targets run z = 1 to 9, then x − 1, then z back
        // down.
        if (positionX >= 9)
        {
            temp = transform.position;
            temp.x -= 1;
            positionX = 0;
            if (goRigth == true)
            {
                goRigth = false;
            }
            else
            {
                goRigth = true;
            }
            skip = true;
            Debug.Log("up");
        }

        if ((goRigth == true) && (skip == false))
        {
            temp = transform.position;
            temp.z += 1;
            positionX += 1;
            Debug.Log("rigth");
        }

        if ((goRigth == false) && (skip == false))
        {
            temp = transform.position;
            temp.z -= 1;
            positionX += 1;
            Debug.Log("left");
        }

        skip = false;
    }

    void CreateAndDestroy()
    {
        if (!created)
        {
            // create holds the spawn back by one extra call at rest, and created allows one spawn
            // per object; each copy starts with created false, so it spawns its own successor.
            if (create == 1)
            {
                Transform New = (Transform)Instantiate(basicCube);
                New.position = origin;
                // Copying moveTimer keeps the new object's step timing in line with this one.
                New.GetComponent<cube_2_movement>().moveTimer = moveTimer;
                created = true;
            }
            else
            {
                create += 1;
            }
        }
        
    }



}
