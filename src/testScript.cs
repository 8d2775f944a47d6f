using UnityEngine;

/// <summary>
/// Empty script with no behaviour.
/// </summary>
public class testScript : MonoBehaviour {
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
