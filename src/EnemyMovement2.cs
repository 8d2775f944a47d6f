/*
 * Chases a target transform and fires projectiles at it within set distances. On the first Update,
 * a one-time setup selects balas[0] and sets shotInterval to one second. After that, each frame
 * moves the object and then advances the reload timer. Chasing starts within 5 units and continues
 * until the distance goes beyond 7, and shots are tried within 4. A shot clones the selected
 * prefab at arma, pushes it along arma.forward and clears canShot0 until shottingTimer has counted
 * shotInterval seconds.
 */
using UnityEngine;

public class EnemyMovement2 : MonoBehaviour {

    public Transform playerPosition;
    public float speed;
    bool shouldIMove;

    // The bullet to shot.
    public Transform balaSeleccionada;
    // The bullets to select from.
    public Transform[] balas;
    // location for the weapon.
    public Transform arma;
    public float shotTimer0;
    public float shotInterval;

    bool doOnce = true;

    /// <summary>
    /// The gap between the start (5) and stop (7) distances keeps a chase going while the target is
    /// between 5 and 7 units away.
    /// </summary>
    float distantToStartChasing = 5;
    float distantToStartShooting = 4;
    float distantToStopChasing = 7;

    public bool canShot0 = true;

	// Use this for initialization
	void Start ()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        if (doOnce == true)
        {
            ThingsToDoOnlyInTheBeginning();
        }

        movement();
        shottingTimer();
    }

    void movement()
    {
        if (Vector3.Distance(transform.position, playerPosition.position) <= distantToStartChasing)
        {
            shouldIMove = true;
        }

        if (shouldIMove == true)
        {
            // The stop check uses the distance before this frame's step, while the shooting check
            // below measures again after the step, so one move can bring the target into firing
            // range.
            if (Vector3.Distance(transform.position, playerPosition.position) <= distantToStopChasing)
            {
                transform.LookAt(playerPosition.position);


                transform.position += transform.forward * speed * Time.deltaTime;
                
                if (Vector3.Distance(transform.position, playerPosition.position) <= distantToStartShooting)
                {
                    shoot();
                }
            }
            else
            {
                shouldIMove = false;
            }
            
        }
        
    }

    void shoot()
    {

        // Only the first bullet type can fire, and balas needs at least one element or the index
        // throws.
        if (canShot0 == true &&  balaSeleccionada == balas[0])
        {
            Transform shot = (Transform)Instantiate(balaSeleccionada);
            shot.position = arma.position;
            // The prefab must carry a Rigidbody; the 500 force under the default force mode is
            // applied once, at spawn.
            shot.GetComponent<Rigidbody>().AddForce(arma.forward * 500);
            canShot0 = false;
            shotTimer0 = 0;
        }



    }

    void shottingTimer()
    {
        if (balaSeleccionada == balas[0])
        {
            if (canShot0 == false)
            {
                // With shotInterval 1, firing happens at most about once per second, and it is
                // re-enabled on the frame after the timer reaches the interval because shoot runs
                // before this timer in Update.
                if (shotTimer0 >= shotInterval)
                {
                    canShot0 = true;
                    shotTimer0 = 0;
                }
                else
                {
                    shotTimer0 += Time.deltaTime;
                }
            }
        }
    }

    void ThingsToDoOnlyInTheBeginning()
    {
        // Runs on the first Update, so it overwrites any shotInterval set in the Inspector.
        balaSeleccionada = balas[0];
        shotInterval = 1;
        doOnce = false;

    }
}
