using UnityEngine;

/// <summary>
/// Door whose health drops on each boss hit; at zero it loads the GG scene.
/// </summary>
public class doorLife : MonoBehaviour {

    public int maxLife;
    public int currentLife;
    public bool GG;


	// Use this for initialization
	void Start ()
    {
        // currentLife starts at maxLife, so a maxLife of zero or below ends the game on the first
        // hit.
        currentLife = maxLife;
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void TakeDamage()
    {
        currentLife -= 1;
        if (currentLife <= 0)
        {
            GG = true;
            Application.LoadLevel("GG");
            
        }
    }
}
