/*
 * On a valid release this button plays a click, signs the local user in through the Social API and
 * opens the achievements screen. It then copies the sign-in result into btn_sign.google_sign,
 * cloudsave_script.userSignedIn and the sign_btn sprite.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class btn_archive : MonoBehaviour {
	private bool mouse_in_chk;


	void OnMouseUp () {
		transform.localScale =  new Vector3 (0.45f, 0.45f, 0.45f);
		// A release counts only if the pointer is still over the button, which OnMouseEnter and
		// OnMouseExit track.
		if(mouse_in_chk == true) { 
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
			Social.localUser.Authenticate ((bool success) => {
				if(success){
					Social.ShowAchievementsUI();
					btn_sign.google_sign = true;
					cloudsave_script.userSignedIn = true;
					GameObject.Find("sign_btn").GetComponent<SpriteRenderer>().sprite = GameObject.Find("sign_btn").GetComponent<btn_sign>().btn_img[2];
				}
				else{
					btn_sign.google_sign = false;
					cloudsave_script.userSignedIn = false;
					GameObject.Find("sign_btn").GetComponent<SpriteRenderer>().sprite = GameObject.Find("sign_btn").GetComponent<btn_sign>().btn_img[0];
				}
			});
		}
	}

	void OnMouseEnter () {
		mouse_in_chk = true;
	}

	void OnMouseExit () {
		mouse_in_chk = false;
	}

	void OnMouseDown () {
		transform.localScale = new Vector3 (0.41f, 0.41f, 0.41f);
	}
}
