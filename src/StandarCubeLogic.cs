/*
 * Makes a pushable cube that is nearly immovable until pushed, and that snaps onto a goal.
 * PlayerCubeContact sets mass 1 and drag 0, and PlayerCubeNOContact sets both to 9999. A goal
 * reports its position through CubeObjectiveContact. If this is an objective cube within half a
 * unit on x and z, it snaps there and freezes. It then sets the player's reset point and sends
 * TheCubeISSecurred upward, once only. ResetTheCubes returns cubes that have not reached their
 * goal to their start.
 */
using UnityEngine;

public class StandarCubeLogic : MonoBehaviour {

    public Vector3 temp;
    Vector3 origin;
    Vector3 actualTemp;

    public int x, z;
    public int cx, cz;
    public float cxf, czf;
    public float xf, zf;
    public float xxd, zzd;

    public bool objectiveReached;
    public bool HaveISendTheMessaje;
    public bool ObjectiveCube;

    bool cubeInCorrectPosition;

    public Rigidbody rb;


    // Use this for initialization
    void Start ()
    {
        temp = transform.position;
        origin = transform.position;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // temp follows the current position every frame, so CubeObjectiveContact compares the goal
        // against the latest position.
        temp = transform.position;
    }

    void PlayerCubeContact()
    {

        rb.mass = 1;
        rb.drag = 0;
    }

    void PlayerCubeNOContact()
    {
        rb.mass = 9999;
        rb.drag = 9999;
    }

    void CubeObjectiveContact(Vector3 objectivePos)
    {

        if (ObjectiveCube == true)
        {
            if (objectiveReached == false)
            {

                xf = objectivePos.x;
                zf = objectivePos.z;

                cxf = temp.x;
                czf = temp.z;


                xxd = xf - cxf;
                zzd = zf - czf;

                // The bounds are strict: a cube 0.3 off on x and 0.2 off on z snaps, but one
                // exactly 0.5 off does not.
                if((xxd < 0.5 && xxd > -0.5) && (zzd < 0.5 && zzd > -0.5))
                {
                    actualTemp.x = objectivePos.x;
                    // Height is fixed at 0.5 whatever the goal's y is.
                    actualTemp.y = 0.5f;
                    actualTemp.z = objectivePos.z;

                    transform.position = actualTemp;
                    objectiveReached = true;
                    ObjectiveReached();
                }
            }
        }
    }

    void ObjectiveReached()
    {
        // All position and rotation axes freeze, so later pushes cannot move the cube;
        // HaveISendTheMessaje keeps the room from counting it twice.
        rb.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
        if (objectiveReached == true)
        {
            if (HaveISendTheMessaje == false)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerPushMovement>().YouAreTriggered();
                // The room that holds this cube counts it as secured.
                SendMessageUpwards("TheCubeISSecurred");
                HaveISendTheMessaje = true;
            }

        }
    }

    void ResetTheCubes()
    {
        // Cubes already on their goal keep their place.
        if (objectiveReached == false)
        {
            transform.position = origin;
        }
    }
}
