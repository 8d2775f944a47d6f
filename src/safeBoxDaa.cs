/*
 * When it receives allCompletedLevels with a room number from 1 to 5, it sets that room's clear
 * flag and loads the matching scene; any other number does nothing.
 */
using UnityEngine;

public class safeBoxDaa : MonoBehaviour {

    bool room1Clear;
    bool room2Clear;
    bool room3Clear;
    bool room4Clear;
    bool room5Clear;
    

	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Example: the K key in gameControls sends 2, which sets room2Clear and loads Mroom2.
    /// </summary>
    void allCompletedLevels(int roomN)
    {
        if (roomN == 1)
        {
            room1Clear = true;
            Application.LoadLevel("Mroom1");
        }
        if (roomN == 2)
        {
            room2Clear = true;
            Application.LoadLevel("Mroom2");
        }
        if (roomN == 3)
        {
            room3Clear = true;
            Application.LoadLevel("Mroom3");
        }
        if (roomN == 4)
        {
            room4Clear = true;
            Application.LoadLevel("Mroom4");
        }
        if (roomN == 5)
        {
            room5Clear = true;
            Application.LoadLevel("Mroom5");
        }
    }

    void levelJustCompleted()
    {

    }
}
