/*
 * Destroys this object once it lies more than 5 units below or 2 units above the player.
 */
using UnityEngine;

public class tracks : MonoBehaviour {

	public GameObject player_obj;
	
	void Update () {
		if (transform.position.y < player_obj.transform.position.y - 5f) {
			Destroy (gameObject);
		}
		if (transform.position.y > player_obj.transform.position.y + 2f) {
			Destroy (gameObject);
		}
	}
}
