using UnityEngine;

/// <summary>
/// Z key pushes along +z with speed.
/// </summary>
public class betterBossCode : MonoBehaviour {

    public Rigidbody rb;
    public float speed;
    float runningSpd;

    bool doOnce = true;

 

	// Use this for initialization
	void Start ()
    {
        runningSpd = speed;
	}
	
	// Update is called once per frame
	void Update ()
    {
	
        if (Input.GetKey(KeyCode.Z))
        {
            rb.AddForce(Vector3.forward * runningSpd);
        }
	}
}
