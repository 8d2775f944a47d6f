/*
 * Acts as a goal trigger. On each physics step that a Cube-tagged collider stays inside, it sends
 * its own position to that object through CubeObjectiveContact and counts the call in collided.
 */
using UnityEngine;

public class basicCubeGoal : MonoBehaviour {

    public Vector3 temp;
    public int x, z;
    public int collided;


    // Use this for initialization
    void Start ()
    {
        temp = transform.position;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Refreshed every frame, so a moved goal reports where it is now.
        temp = transform.position;
        x = Mathf.RoundToInt(temp.x);
        z = Mathf.RoundToInt(temp.z);
    }

    void OnTriggerStay(Collider collision) 
    {
            if (collision.gameObject.tag == "Cube")
            {
            collision.gameObject.SendMessage("CubeObjectiveContact", temp);
            collided += 1;
            }

       
        
    }
}
