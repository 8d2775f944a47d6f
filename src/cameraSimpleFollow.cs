using UnityEngine;

/// <summary>
/// Top-down camera that stays fixed at a height of distance above the player's x and z.
/// </summary>
public class cameraSimpleFollow : MonoBehaviour {

    Vector3 myPos;
    public Transform PlayerPos;
    public float distance = 15;



    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {

        myPos.x = PlayerPos.position.x;
        // Height is fixed, with no smoothing and no change in rotation.
        myPos.y = distance;
        myPos.z = PlayerPos.position.z;

        transform.position = myPos;
	}
}
