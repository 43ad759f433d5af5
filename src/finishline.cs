/*
 * Decides a two-car race at a trigger: counter counts EnemyCar entries, and a PlayerCar entry is
 * judged against it. Update then sets a static isComplete flag on levelFailed or levelComplete.
 */
using UnityEngine;

public class finishline : MonoBehaviour
{

    public int counter;   
    public bool enemyWin;
    public bool playerWin;
    public bool timerbool;
	// Use this for initialization
	void Start ()
    {
        enemyWin = playerWin = false;
        counter = 0;
	}

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "PlayerCar")
        {
            if (counter == 0)
            {
                playerWin = true;
            }

            if (counter == 1)
            {
                counter = 2;
                enemyWin = true;
            }
            
        }

        if (other.gameObject.tag == "EnemyCar")
        {
            counter++;
        }
  
    }

    void Update()
    {
        // Enemy first makes counter 1, and the player then sets 2 and loses. Player first sets
        // playerWin, and completion waits for one enemy entry.
        if (enemyWin == true && counter == 2)
        {
            levelFailed.isComplete = true;
            }
        else
        {
            if (playerWin == true && counter == 1)
            {
                levelComplete.isComplete = true;
                }

        }

    }
}
