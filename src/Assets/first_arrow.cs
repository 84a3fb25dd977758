/*
 * Bobs an arrow on a frame count while Game_manager.player_get_num is 0 or less. It moves up on
 * counts 1–14 and down on 16–29, then restarts at 1. It destroys itself once player_get_num
 * becomes positive.
 */
using UnityEngine;

public class first_arrow : MonoBehaviour {

	private int ani_time = 0;

	void Update () {

		if (Game_manager.player_get_num > 0) {

			Destroy(gameObject);
		}

		if (Game_manager.player_get_num <= 0) {

			ani_time += 1;

			if (ani_time > 15 && ani_time < 30) {
			
				transform.Translate (Vector3.up * -0.02f);
			}
			if (ani_time > 30) {
			
				ani_time = 1;
			}
			if (ani_time < 15) {
			
				transform.Translate (Vector3.up * 0.02f);
			}
		}
	
	}
}
