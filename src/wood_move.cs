/*
 * Swings a log sideways once the player is within 7 units below it, measured on y. Start disables
 * the script and picks ran from 1 to 4, which sets the swing's direction, size, speed and length
 * in frames. Update counts frames, easing one way for ran * 25 frames and back for the next ran *
 * 25, then starts over. Contact with an object named "mom" disables the script again.
 */
using UnityEngine;

public class wood_move : MonoBehaviour
{
    
    int ran;
    int ani_count;
    float ran_final;
    public GameObject player_obj;
    wood_move this_wood_move;
	void Start ()
    {
        this_wood_move = this.GetComponent<wood_move>();
        this_wood_move.enabled = false;
        // With int arguments Random.Range excludes the maximum, so ran is 1, 2, 3 or 4, mapped to
        // -4, -3, 4 or 3.
        ran = Random.Range(1, 5);
        if (ran == 1)
        {
            ran_final = -4;
        }
        if (ran == 2)
        {
            ran_final = -3;
        }
        if (ran == 3)
        {
            ran_final = 4;
        }
        if (ran == 4)
        {
            ran_final = 3;
        }
        this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
	}

	void Update () 
    {
        if (player_obj.transform.position.y + 7 > this.transform.position.y)
        {
            ani_count += 1;

            // For ran = 2, the log eases toward an offset of -3 * 0.4 = -1.2 on frames 1 to 49,
            // back on frames 51 to 99, and the count resets on frame 101. Frames 50 and 100 move
            // nothing.
            if (ani_count < Mathf.Abs(ran * 25))
            {
                this.transform.position = new Vector3(Mathf.Lerp(this.transform.position.x, this.transform.position.x + (ran_final * 0.4f), Time.smoothDeltaTime * (Mathf.Abs(ran * 0.12f))), this.transform.position.y, this.transform.position.z);
            }
            if (ani_count > Mathf.Abs(ran * 25) && ani_count < Mathf.Abs(ran * 50))
            {
                this.transform.position = new Vector3(Mathf.Lerp(this.transform.position.x, this.transform.position.x + (ran_final * -0.4f), Time.smoothDeltaTime * (Mathf.Abs(ran * 0.12f))), this.transform.position.y, this.transform.position.z);
            }

            if (ani_count > Mathf.Abs(ran * 50))
            {
                ani_count = 0;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        # region CLOSE_CHK
        if (col.gameObject.name == "mom")
        {
            this_wood_move.enabled = false;
        }
        #endregion
    }
}
