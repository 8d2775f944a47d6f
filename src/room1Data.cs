/*
 * Counts secured cubes for one room. Each TheCubeISSecurred message adds one, and once the count
 * reaches totalCubesToWin the room is marked complete and RoomClear is sent upward with roomN.
 * ResetLevel broadcasts ResetTheCubes to the room's children only while the room is incomplete.
 */
using UnityEngine;

public class room1Data : MonoBehaviour {

    public int totalCubesToWin;
    public int CurrentCubes;
    public bool LevelCompleted;
    public int roomN;
    public int test;

    


    // Use this for initialization
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {

    }

    void TheCubeISSecurred()
    {
        CurrentCubes += 1;
       
        // Because the test is >=, any cube secured after completion sends RoomClear upward again.
        if(CurrentCubes >= totalCubesToWin)
        {
            
            LevelCompleted = true;
            SendMessageUpwards("RoomClear", roomN);
        }
    }

    void ResetLevel()
    {
        if (LevelCompleted == false)
        {
            BroadcastMessage("ResetTheCubes");
            test += 1;
        }   
    }
}
