/*
 * Closes the setup panel. When a press is released while the pointer is still over this button, it
 * moves the setup UI and both option buttons to fixed x positions, keeps their y and z, and plays
 * the click sound. OnMouseDown and OnMouseUp shrink and restore the scale as press feedback.
 */
using UnityEngine;

public class btn_setup_ui_close : MonoBehaviour {

	public GameObject setup_ui;
	public GameObject option_btn;
	private bool mouse_in_chk;

	private GameObject option_btn_2_obj;

	// Use this for initialization
	void Start () {

		// Looked up by name once, so an object named option_btn_2 must exist when the scene
		// starts.
		option_btn_2_obj = GameObject.Find ("option_btn_2");
	
	}

	void OnMouseUp() {

		transform.localScale = new Vector3 (0.85f, 0.85f, 0.85f);

		if (mouse_in_chk == true) {

			option_btn.transform.position = new Vector3(-56, option_btn.transform.position.y, option_btn.transform.position.z);
			setup_ui.transform.position = new Vector3(-50, setup_ui.transform.position.y, setup_ui.transform.position.z);
			option_btn_2_obj.transform.position = new Vector3(-56, option_btn_2_obj.transform.position.y, option_btn_2_obj.transform.position.z);

			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
		}
	}

	void OnMouseEnter() {
		
		mouse_in_chk = true;
	}
	
	void OnMouseExit(){
		
		mouse_in_chk = false;
	}

	void OnMouseDown() {

		transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);

	}
}
