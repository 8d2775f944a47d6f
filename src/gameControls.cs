/*
 * Handles global game controls and room progress. Each frame it looks up the safeBox-tagged object
 * again if it is missing, then polls keys. R broadcasts ResetLevel and sends reset to the player,
 * Escape quits, and B starts the boss fight. L and K ask the safe box for rooms 1 and 2, and F1 to
 * F4 load scenes directly. RoomClear records cleared rooms and starts the boss fight after five
 * calls. changeLevel loads a level only when the room before it is marked clear.
 */
using UnityEngine;

public class gameControls : MonoBehaviour {

    public int test;
    public GameObject safeBox;
    public bool doOnce;
    public GameObject player;
    public GameObject bigBadBoss;
    public GameObject teleportTo;
    public bool room1Clear;
    public bool room2Clear;
    public bool room3Clear;
    public bool room4Clear;
    public bool room5Clear;
    int roomsCleared;

    // Use this for initialization
    void Start ()
    {
        safeBox = GameObject.FindGameObjectWithTag("safeBox");
    }
	
	// Update is called once per frame
	void Update ()
    {
	
        
        // Searching again each frame covers a safe box that did not exist at Start; the search
        // repeats until one is found.
        if(safeBox == null)
        {
            safeBox = GameObject.FindGameObjectWithTag("safeBox");
        }

       DetectKeys();

       // GetKey is true on every frame the key is held, so holding B teleports and wakes
       // repeatedly, while F1 to F4 use GetKeyDown and fire once per press.
       if (Input.GetKey(KeyCode.B))
        {
            BossFigthGo();
        }

        if (Input.GetKey(KeyCode.L))
        {
            safeBox.SendMessage("allCompletedLevels", 1);
        }

        if (Input.GetKey(KeyCode.K))
        {
            safeBox.SendMessage("allCompletedLevels", 2);
        }

        if (Input.GetKeyDown(KeyCode.F1))
        {
            Application.LoadLevel("Mroom1");
        }

        if (Input.GetKeyDown(KeyCode.F2))
        {
            Application.LoadLevel("Mroom2");
        }

        if (Input.GetKeyDown(KeyCode.F3))
        {
            Application.LoadLevel("Mroom3");
        }

        if (Input.GetKeyDown(KeyCode.F4))
        {
            Application.LoadLevel("BossLevel");
        }

    }

    void DetectKeys()
    {
        if (Input.GetKey(KeyCode.R))
        {
            // BroadcastMessage reaches this object and all its children, such as room objects that
            // reset their own cubes.
            BroadcastMessage("ResetLevel");
            player.SendMessage("reset");
            
            test += 1;
        }

        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    void RoomClear(int roomN)
    {
        if (roomN == 1)
        {
            room1Clear = true;
        }
        if (roomN == 2)
        {
            room2Clear = true;
        }
        if (roomN == 3)
        {
            room3Clear = true;
        }
        if (roomN == 4)
        {
            room4Clear = true;
        }
        if (roomN == 5)
        {
            room5Clear = true;
        }

        // roomsCleared counts calls, not distinct rooms, so the same room reported twice counts
        // twice, and any five calls reach the boss fight.
        roomsCleared += 1;



        if (roomsCleared == 5)
        {
            BossFigthGo();
        }

    }


    void BossFigthGo()
    {
      
        // teleportTo and bigBadBoss must be assigned; on a BossCode receiver, wakeyWakey sets
        // wakeUp, which starts its movement.
        player.transform.position = teleportTo.transform.position;
        bigBadBoss.SendMessage("wakeyWakey");
       
    }

    void changeLevel(int level)
    {
        if (level == 1)
        {
            Application.LoadLevel("Mroom1");
        }

        if (level == 2)
        {
            // Each level needs the previous room cleared, except level 1, which always loads; both
            // 4 and 666 load BossLevel, gated by rooms 3 and 5.
            if (room1Clear == true)
            {
                Application.LoadLevel("Mroom2");
            }
        }

        if (level == 3)
        {
            if (room2Clear == true)
            {
                test += 1;
                Application.LoadLevel("Mroom3");
            }
        }

        if (level == 4)
        {
            if (room3Clear == true)
            {
                Application.LoadLevel("BossLevel");
            }
        }

        if (level == 5)
        {
            if (room4Clear == true)
            {
                Application.LoadLevel("Mroom5");
            }
        }

        if (level == 666)
        {
            if (room5Clear == true)
            {
                Application.LoadLevel("BossLevel");
            }
        }
    }

}
