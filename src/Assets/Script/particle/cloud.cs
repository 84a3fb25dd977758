/*
 * Drifts three clouds downward each frame. While the game is playing, any cloud more than 5 units
 * below the player may respawn at a random spot 8 units above it.
 */
using UnityEngine;

public class cloud : MonoBehaviour {

	public GameObject player_obj;
	public GameObject cloud_1_obj;
	public GameObject cloud_2_obj;
	public GameObject cloud_3_obj;

	private float ran_x;
	private int ran_spawn;

	void Update () {
		// Translate works in local space by default, so each cloud moves 0.8 units per second
		// along its own down axis.
		cloud_1_obj.transform.Translate (Vector3.down* 0.8f *Time.smoothDeltaTime);
		cloud_2_obj.transform.Translate (Vector3.down* 0.8f *Time.smoothDeltaTime);
		cloud_3_obj.transform.Translate (Vector3.down* 0.8f *Time.smoothDeltaTime);

		if ((cloud_1_obj.transform.position.y < player_obj.transform.position.y - 5f) && Game_manager.game_playing) {
			// Integer Random.Range excludes the upper bound and gives 1 to 799, so a lagging cloud
			// has a 1 in 799 chance per frame to respawn.
			ran_spawn = Random.Range(1, 800);
			if (ran_spawn == 1) {
				// Float Random.Range is inclusive, so the new x lies within 3 units either side of
				// the player.
				ran_x = Random.Range (-3f, 3f);
				cloud_1_obj.transform.position = new Vector3 (ran_x + player_obj.transform.position.x, player_obj.transform.position.y + 8f, cloud_1_obj.transform.position.z);
			} else {
				// Otherwise the cloud stays where it is, and the roll repeats next frame.
				cloud_1_obj.transform.position = new Vector3 (cloud_1_obj.transform.position.x, cloud_1_obj.transform.position.y, cloud_1_obj.transform.position.z);
			}
		}
		if ((cloud_2_obj.transform.position.y < player_obj.transform.position.y - 5f) && Game_manager.game_playing) {
			ran_spawn = Random.Range(1, 800);
			if (ran_spawn == 1) {
				ran_x = Random.Range (-3f, 3f);
				cloud_2_obj.transform.position = new Vector3 (ran_x + player_obj.transform.position.x, player_obj.transform.position.y + 8f, cloud_2_obj.transform.position.z);
			} else {
				cloud_2_obj.transform.position = new Vector3 (cloud_2_obj.transform.position.x, cloud_2_obj.transform.position.y, cloud_2_obj.transform.position.z);
			}
		}
		if ((cloud_3_obj.transform.position.y < player_obj.transform.position.y - 5f) && Game_manager.game_playing) {
			ran_spawn = Random.Range(1, 800);
			if (ran_spawn == 1) {
				ran_x = Random.Range (-3f, 3f);
				cloud_3_obj.transform.position = new Vector3 (ran_x + player_obj.transform.position.x, player_obj.transform.position.y + 8f, cloud_3_obj.transform.position.z);
			} else {
				cloud_3_obj.transform.position = new Vector3 (cloud_3_obj.transform.position.x, cloud_3_obj.transform.position.y, cloud_3_obj.transform.position.z);
			}
		}
	}
}
