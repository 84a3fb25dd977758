/*
 * Handles the cancel and yes buttons of an exit prompt. Cancel slides the exit, get, zookeeper and
 * no-coin popups off to the right by setting their x, and yes quits the application. The popups
 * are found by name once in Start, so they must exist when this object starts.
 */
using UnityEngine;

public class btn_exit : MonoBehaviour {
	public string btn_name;
	private bool mouse_in_chk;
	GameObject exit_pop_obj;
	GameObject get_pop_obj;
	GameObject get_zookeeper_pop_obj;
	GameObject get_no_coin_obj;

	// Use this for initialization
	void Start () {
		exit_pop_obj = GameObject.Find ("exit_pop");
		get_pop_obj = GameObject.Find ("get_pop");
		get_zookeeper_pop_obj = GameObject.Find ("get_zookeeper_pop");
		get_no_coin_obj = GameObject.Find ("get_no_coin");
	}
	
	void OnMouseEnter () {
		mouse_in_chk = true;
	}
	
	void OnMouseExit () {
		mouse_in_chk = false;
	}

	void OnMouseDown () {
		transform.localScale = new Vector3 (0.45f, 0.45f, 0.45f);
	}

	void OnMouseUp () {
		transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
		// Pressing and then releasing outside the button leaves mouse_in_chk false, so only the
		// scale reset happens.
		if (mouse_in_chk == true) {
			if(btn_name == "cancel") {
				Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
				// Each popup gets its own off-screen x, while y and z are kept.
				exit_pop_obj.transform.position = new Vector3 (20f, exit_pop_obj.transform.position.y, exit_pop_obj.transform.position.z);
				get_pop_obj.transform.position = new Vector3 (30f, get_pop_obj.transform.position.y, get_pop_obj.transform.position.z);
				get_zookeeper_pop_obj.transform.position = new Vector3 (25f, get_zookeeper_pop_obj.transform.position.y, get_zookeeper_pop_obj.transform.position.z);
				get_no_coin_obj.transform.position = new Vector3 (35f, get_no_coin_obj.transform.position.y, get_no_coin_obj.transform.position.z);
			}
			if(btn_name == "yes") {
				print ("app_quit");
				Application.Quit ();
			}
		}
	}
}
