/*
 * Lets the player push at most one Cube-tagged object per MoveInterval. The first Cube collision
 * sends PlayerCubeContact with the player's current position, and later contacts are ignored until
 * Update has counted MoveInterval seconds (0.5 by default).
 */
using UnityEngine;

public class PuzzleCubePlayerLogic : MonoBehaviour {

    Vector3 temp;
    public float moveTimer;
    public float MoveInterval = 0.5f;
    bool canMoveSomethig = true;


    // Use this for initialization
    void Start()
    {
        temp = transform.position;
    }

    void OnCollisionEnter(Collision collision)
    {
 
        if (canMoveSomethig)
        {
            if (collision.gameObject.tag == "Cube")
            {
                temp = transform.position;
                collision.gameObject.SendMessage("PlayerCubeContact", temp);
                canMoveSomethig = false;
            }
        }

    }

    void Update()
    {
        if (!canMoveSomethig)
        {
            moveTimer += Time.deltaTime;
            if (moveTimer >= MoveInterval)
            {
                moveTimer = 0;
                canMoveSomethig = true;
            }
        }
    }
}
