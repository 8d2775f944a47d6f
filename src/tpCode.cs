using UnityEngine;

/// <summary>
/// Trigger that starts the boss fight when the player touches it.
/// </summary>
public class tpCode : MonoBehaviour {

    public GameObject god;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void OnTriggerEnter(Collider collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            // god must have a BossFigthGo method.
            god.SendMessage("BossFigthGo");
        }
    }
}
