/*
 * Handles the buttons of a version popup by btn_name. "yes" opens a fixed store URL. "cancel"
 * destroys the object named pop_version and sets Time.timeScale to 1, normal speed.
 */
using UnityEngine;

public class btn_version : MonoBehaviour {

	public string btn_name;
	private bool mouse_in_chk = false;

	void OnMouseEnter() {
		
		mouse_in_chk = true;
	}
	
	void OnMouseExit(){
		
		mouse_in_chk = false;
	}
	
	void OnMouseDown() {
		
		transform.localScale = new Vector3 (0.45f, 0.45f, 0.45f);
		
	}
	void OnMouseUp() {
		
		transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
		
		if (mouse_in_chk == true) {
			
			if(btn_name == "yes")
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.TALVOTO.Africa");
			}
			if(btn_name == "cancel")
			{
				Destroy(GameObject.Find("pop_version"));
				Time.timeScale = 1.0f;
			}
		}
	}
}
