/*
 * Holds sprites that other scripts pick from and, only when obj_name is "face", bobs the object up
 * and back down.
 */
using UnityEngine;

public class get_player_random : MonoBehaviour {
    public Sprite[] get_player_img;
    public string obj_name;
    int ani_int;

	// Update is called once per frame
	void Update () {
        if (obj_name == "face")
        {
            // Counts 1–9 rise 0.005 each and 11–19 fall the same, so the object ends where it
            // began; 10 and 20 move nothing, and 21 resets the count.
            ani_int++;

            if (ani_int < 10)
            {
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 0.005f, this.transform.position.z);
            }
            if (ani_int > 10 && ani_int < 20)
            {
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - 0.005f, this.transform.position.z);
            }
            if (ani_int > 20)
            {
                ani_int = 0;
            }
        }
    }
}
