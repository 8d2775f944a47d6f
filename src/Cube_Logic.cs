/*
 * Moves an object one grid step away from a given player position. PlayerCubeContact rounds the
 * player position and the stored target to integers. When they share an x or z value, it sets the
 * target one unit further from the player along the other axis and then moves toward it by at most
 * movementSpeed. movement builds a target from the arrow keys in the same way, and temp keeps the
 * target between calls.
 */
using UnityEngine;

public class Cube_Logic : MonoBehaviour {

    int width, heigth;
    // Position
    int x, y, z;
    int cx, cy, cz;
    Rigidbody rBody;
    public Vector3 temp;
    Vector3 origin;
    int positionX, positionZ;
    public float movementSpeed = 0.1f;

    // Use this for initialization
    void Start ()
    {
        rBody = GetComponent<Rigidbody>();

        temp = transform.position;

        origin = transform.position;

    }
	
	// Update is called once per frame
	void Update ()
    {
    }

    void PlayerCubeContact(Vector3 playerPos)
    {
        x = Mathf.RoundToInt(playerPos.x);
        y = Mathf.RoundToInt(playerPos.y);
        z = Mathf.RoundToInt(playerPos.z);

        // The comparison uses the previous target rather than the current position, so a call made
        // mid-move uses the point the object was heading for.
        cx = Mathf.RoundToInt(temp.x);
        cy = Mathf.RoundToInt(temp.y);
        cz = Mathf.RoundToInt(temp.z);

        // Example: player rounded to (3, 0, 5) and target to (3, 0, 2); x matches and 5 > 2, so
        // the target becomes the current position minus one on z. If both x and z match, both
        // blocks run and the x step below replaces the z step.
        if (x == cx)
        {
            if (z > cz)
            {
                temp = transform.position;
                temp.z -= 1;
            }
            else
            {
                temp = transform.position;
                temp.z += 1;
            }
        }

        if (z == cz)
        {
            if (x > cx)
            {
                temp = transform.position;
                temp.x -= 1;
            }
            else
            {
                temp = transform.position;
                temp.x += 1;
            }
        }

        // MoveTowards covers at most movementSpeed per call, so one contact moves the object only
        // that far, not a full unit.
        transform.position = Vector3.MoveTowards(transform.position, temp, movementSpeed);
    }

    void movement()
    {
        temp = transform.position;

        if (Input.GetKey(KeyCode.DownArrow))
        {
            temp.z += 1;
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            temp.x += 1;
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            temp.x -= 1;
        }
        if (Input.GetKey(KeyCode.UpArrow))
        {
            temp.z -= 1;
        }
        // Opposite keys cancel out: holding Left and Right together adds and subtracts one on x,
        // leaving x unchanged.
        transform.position = Vector3.MoveTowards(transform.position, temp, movementSpeed);
    }
}
