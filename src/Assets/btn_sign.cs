/*
 * Tracks Play Games sign-in and lets this button toggle it. Start activates PlayGamesPlatform and
 * tries to sign in. Each authentication result is written to google_sign, to
 * cloudsave_script.userSignedIn and to the button sprite, where btn_img[1] shows signed in and
 * btn_img[0] shows signed out. Only the startup sign-in reports achievements, which come from
 * Game_manager.player_get_num, best_score and men_get. A completed click starts authentication
 * when signed out and calls SignOut when signed in.
 */
using UnityEngine;

using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;

public class btn_sign : MonoBehaviour {

	public Sprite[] btn_img;
	/// <summary>
	/// Public static, so every instance shares it and other classes can read it. Only the
	/// authentication callbacks and the sign-out branch here set it.
	/// </summary>
	public static bool google_sign = false;
	
	private bool mouse_in_chk = false;
	
	// Use this for initialization
	void Start () {


		PlayGamesPlatform.DebugLogEnabled = true;
		// Activate makes PlayGamesPlatform the Social.Active provider, which the cast to
		// PlayGamesPlatform in OnMouseUp relies on.
		PlayGamesPlatform.Activate ();
		
		Social.localUser.Authenticate((bool success) => {

			if(success)
			{
				google_sign = true;
				cloudsave_script.userSignedIn = true;

				GetComponent<SpriteRenderer>().sprite = btn_img[1];

////////////////////////////////////////////////// 업적

				if(Game_manager.player_get_num >= 19)
				{
					// Each tier reports its own achievement and every lower one at 100, which
					// completes them. For example, player_get_num 12 takes the >= 10 branch and
					// reports the 10, 5 and 3 achievements, while anything below 3 reports none.
					// The callbacks ignore the result.
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_19", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_15", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_10", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_5", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_3", 100.0f, (bool success2) => {});
				}
				else if(Game_manager.player_get_num >= 15)
				{
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_15", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_10", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_5", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_3", 100.0f, (bool success2) => {});
				}
				else if(Game_manager.player_get_num >= 10)
				{
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_10", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_5", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_3", 100.0f, (bool success2) => {});
				}
				else if(Game_manager.player_get_num >= 5)
				{
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_5", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_3", 100.0f, (bool success2) => {});
				}
				else if(Game_manager.player_get_num >= 3)
				{
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYERS_3", 100.0f, (bool success2) => {});
				}

				// Score tiers work the same way. For example, best_score 350 takes the >= 300
				// branch and reports the 300, 200 and 100 achievements.
				if(Game_manager.best_score >= 800)
				{
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_800", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_500", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_300", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_200", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_100", 100.0f, (bool success2) => {});
				}
				else if(Game_manager.best_score >= 500)
				{
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_500", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_300", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_200", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_100", 100.0f, (bool success2) => {});
				}
				else if(Game_manager.best_score >= 300)
				{
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_300", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_200", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_100", 100.0f, (bool success2) => {});
				}
				else if(Game_manager.best_score >= 200)
				{
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_200", 100.0f, (bool success2) => {});
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_100", 100.0f, (bool success2) => {});
				}
				else if(Game_manager.best_score >= 100)
				{
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_100", 100.0f, (bool success2) => {});
				}

				if(Game_manager.men_get == true)
				{
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MEN_GET", 100.0f, (bool success2) => {});
				}
			}
			else
			{
				// On failure the state and sprite are set to signed out, so a later click tries
				// again.
				google_sign = false;
				cloudsave_script.userSignedIn = false;

				GetComponent<SpriteRenderer>().sprite = btn_img[0];
			}
		});
		
	}

	void OnMouseUp() {
		
		transform.localScale = new Vector3 (0.57f, 0.57f, 0.57f);
		
		// Acting only when the release happens over the button lets a press be cancelled by
		// dragging off before letting go.
		if (mouse_in_chk == true) {
			
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);

			// Authentication started here reports no achievements; it only updates the state and
			// the sprite.
			if(google_sign == false)
			{
				Social.localUser.Authenticate((bool success) => {			

					if(success)
					{
						google_sign = true;
						cloudsave_script.userSignedIn = true;

						GetComponent<SpriteRenderer>().sprite = btn_img[1];


					}
					else
					{
						google_sign = false;
						cloudsave_script.userSignedIn = false;

						GetComponent<SpriteRenderer>().sprite = btn_img[0];

					}
				});


			}
			// Signing out clears the same three pieces of state that a failed sign-in does.
			if(google_sign == true)
			{
				
				((PlayGamesPlatform)Social.Active).SignOut ();
				google_sign = false;
				cloudsave_script.userSignedIn = false;
				GetComponent<SpriteRenderer>().sprite = btn_img[0];

			}


		}
		else
		{
			// A cancelled click changes nothing and only shows the sprite for the current state.
			if(google_sign == false)
			{
				GetComponent<SpriteRenderer>().sprite = btn_img[0];
			}
			if(google_sign == true)
			{
				GetComponent<SpriteRenderer>().sprite = btn_img[1];
			}
		}
		
	}
	
	void OnMouseEnter() {
		
		mouse_in_chk = true;
	}
	
	void OnMouseExit(){
		
		mouse_in_chk = false;
	}
	
	void OnMouseDown() {
		
		// Pressing shrinks the button to 0.52, and OnMouseUp restores 0.57 whether or not the
		// click completes.
		transform.localScale = new Vector3 (0.52f, 0.52f, 0.52f);
		
	}
}
