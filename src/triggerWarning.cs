using UnityEngine;

/// <summary>
/// Counts player entries and sends ImTrigerred to the player on every frame after the first.
/// </summary>
public class triggerWarning : MonoBehaviour {

    public GameObject player;
    public int triggered;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (triggered != 0)
        {
            // Each call makes this trigger the player's reset position again.
            player.SendMessage("ImTrigerred", transform);
        }
	}

    void OnTriggerEnter(Collider collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            collision.gameObject.SendMessage("ImTrigerred", transform);
            triggered += 1;
        }
    }


}
