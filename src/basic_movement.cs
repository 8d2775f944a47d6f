/*
 * Moves the object from WASD each frame. It sets a target one unit from the current position for
 * each held key, moves at most movementSpeed toward it, and stores the rounded position in x, y
 * and z. The directions are inverted, so A raises x and W lowers z.
 */
using UnityEngine;

public class basic_movement : MonoBehaviour {

    Vector3 temp;

    // Position
    public int x, y, z;

    public float movementSpeed = 0.1f;

	// Use this for initialization
	void Start ()
    {
        temp = transform.position;
    
	}
	
	// Update is called once per frame
	void Update ()
    {

        updateMovementTarget2();

        // The target is rebuilt from the current position every frame, so movement stops as soon
        // as keys are released, and the speed depends on frame rate.
        transform.position = Vector3.MoveTowards(transform.position, temp, movementSpeed);

        x = Mathf.RoundToInt(transform.position.x);
        y = Mathf.RoundToInt(transform.position.y);
        z = Mathf.RoundToInt(transform.position.z);
    }

    void updateMovementTarget2()
    {
        temp = transform.position;

        if (Input.GetKey(KeyCode.S))
        {
            temp.z += 1;
        }
        if (Input.GetKey(KeyCode.A))
        {
            temp.x += 1;
        }
        if (Input.GetKey(KeyCode.D))
        {
            temp.x -= 1;
        }
        if (Input.GetKey(KeyCode.W))
        {
            temp.z -= 1;
        }
    }



}
