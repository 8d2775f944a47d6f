using UnityEngine;

/// <summary>
/// Z key pushes along +z. runningSpd is private and never set, so the force is zero.
/// </summary>
public class betterBossCode : MonoBehaviour {

    public Rigidbody rb;
    public float speed;
    float runningSpd;

    bool doOnce = true;

 

	// Use this for initialization
	void Start ()
    {

	}
	
	// Update is called once per frame
	void Update ()
    {
	
        if (Input.GetKey(KeyCode.Z))
        {
            // With runningSpd at zero this adds no force.
            rb.AddForce(Vector3.forward * runningSpd);
        }
	}
}
