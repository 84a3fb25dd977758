/*
 * Button that adds 500 coins and plays a two-part reward sound when clicked. It stays hidden and
 * unclickable while unity_ads_chk.earn_coin_get_chk is true, and a click sets that flag, so it can
 * pay out only once until btn_unity_ads clears the flag again.
 */
using UnityEngine;
using System.Collections;

public class btn_get_500_btn : MonoBehaviour {
	
	private bool				mouse_in_chk;
	private BoxCollider2D		this_BoxCollider2D;
	private SpriteRenderer 		this_SpriteRenderer;
	
	
	// Use this for initialization
	void Start () {
		this_BoxCollider2D	= GetComponent<BoxCollider2D>();
		this_SpriteRenderer = GetComponent<SpriteRenderer>();
	}
	
	/// <summary>
	/// Restores the scale shrunk by OnMouseDown; the reward only fires if the pointer is still over
	/// the button on release.
	/// </summary>
	void OnMouseUp () {
		transform.localScale = new Vector3(0.425f,0.425f,0.5f);
		if ( mouse_in_chk ) {
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
			StartCoroutine(get_500_sound_play());
			Game_manager.game_coin += 500;
			// Caps the total, e.g. 9700 + 500 = 10200 is stored as 9999.
			if ( Game_manager.game_coin > 9999 ) {
				Game_manager.game_coin = 9999;
			}
			unity_ads_chk.earn_coin_start 		= true;
			unity_ads_chk.earn_coin_get_chk		= true;
		}
	}
	
	void OnMouseEnter () {
		mouse_in_chk = true;
	}
	
	void OnMouseExit () {
		mouse_in_chk = false;
	}
	
	void OnMouseDown () {
		transform.localScale = new Vector3(0.38f,0.38f,0.38f);
	}
	
	void Update() {
		// Checked every frame: a zero-alpha colour hides the sprite and the collider is disabled,
		// so no mouse events reach it.
		if ( unity_ads_chk.earn_coin_get_chk ){
			this_BoxCollider2D.enabled 	= false;
			this_SpriteRenderer.color	= new Color (0,0,0,0);
		}
		else {
			this_BoxCollider2D.enabled 	= true;
			this_SpriteRenderer.color	= new Color (1,1,1,1);
		}
	}
	
	IEnumerator get_500_sound_play() {
        Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.get_500_sound);
		yield return new WaitForSeconds(0.5f);
		Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.get_500_coin_sound);
	}
}
