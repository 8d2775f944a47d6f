using UnityEngine;

/// <summary>
/// Trigger that asks the controller object to load level nextLvl when the player enters it.
/// </summary>
public class loadLevels : MonoBehaviour {

    public int nextLvl;
    public GameObject god;
    public int test;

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
            // god must hold gameControls, which decides whether the level is unlocked.
            god.SendMessage("changeLevel", nextLvl);
            test += 1;
        }
    }
}
