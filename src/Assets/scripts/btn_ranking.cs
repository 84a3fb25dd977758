/*
 * On a valid release this ranking button signs in through the Social API and reports the best
 * score times 100 as an integer. It then opens the Play Games leaderboard and copies the sign-in
 * result into the shared flags and the sign_btn sprite.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;

public class btn_ranking : MonoBehaviour {
	private bool mouse_in_chk;
	private float send_best_score;
	private SpriteRenderer sign_btn__SpriteRenderer;
	private btn_sign sign_btn__btn_sign;

	// Use this for initialization
	void Start () {
		// sign_btn is looked up by name once, so it must exist when this object starts.
		sign_btn__SpriteRenderer = GameObject.Find ("sign_btn").GetComponent<SpriteRenderer> ();
		sign_btn__btn_sign = GameObject.Find ("sign_btn").GetComponent<btn_sign> ();
	}
	void OnMouseUp () {
		// The score is scaled by 100 and truncated by the int cast at report time; for example,
		// 3.75 becomes 375.
		send_best_score = Game_manager.best_score * 100;
		print ((int)send_best_score);
		transform.localScale =  new Vector3 (0.45f, 0.45f, 0.45f);
		if (mouse_in_chk == true) {
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
			Social.localUser.Authenticate ((bool success) => {
				if(success){
					// The report callback is empty, and the leaderboard opens right after the
					// report call without waiting for its result.
					Social.ReportScore((int)send_best_score,"LEADERBOARD_ID", (bool success_send) => {

				});
					PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID");
					btn_sign.google_sign = true;
					cloudsave_script.userSignedIn = true;
					sign_btn__SpriteRenderer.sprite = sign_btn__btn_sign.btn_img[1];
				}
				else{
					btn_sign.google_sign = false;
					cloudsave_script.userSignedIn = false;
					sign_btn__SpriteRenderer.sprite = sign_btn__btn_sign.btn_img[0];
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
