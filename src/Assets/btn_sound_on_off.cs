/*
 * Saves and toggles the sound-effect and music settings, and btn_name picks which one an instance
 * controls: "sound_btn" or "music_btn". The Game_manager flags use 0 for on and 1 for off. Turning
 * a setting off sets its flag to 1, saves it to PlayerPrefs and disables the matching AudioSource;
 * turning it on does the reverse. Start reloads both flags and sets the sprites of the objects
 * named sound_1 and music_1, using btn_img[0] for 0 and btn_img[1] for 1.
 */
using UnityEngine;

public class btn_sound_on_off : MonoBehaviour {

	public Sprite[] btn_img;
	private bool mouse_in_chk = false;
	public string btn_name;
	private bool on_off_chk = false;
	public GameObject pause_ui_obj;

	private SpriteRenderer sound_1__SpriteRenderer;
	private btn_sound_on_off sound_1__btn_sound_on_off;
	private SpriteRenderer music_1__SpriteRenderer;
	private btn_sound_on_off music_1__btn_sound_on_off;

	private SpriteRenderer this_SpriteRenderer;
	/// <summary>
	/// GetComponent of this same type on its own object, so with a single such component this is
	/// the instance itself and its btn_img.
	/// </summary>
	private btn_sound_on_off this_btn_sound_on_off;

	// Use this for initialization
	void Start () {

		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run both settings start as
		// on. Start sets only sprites, not the AudioSource enabled states, and a flag other than 0
		// or 1 leaves a sprite unchanged.
		Game_manager.sound_on_off = PlayerPrefs.GetInt ("SOUND_ON_OFF");
		Game_manager.music_on_off = PlayerPrefs.GetInt ("MUSIC_ON_OFF");

		sound_1__SpriteRenderer = GameObject.Find ("sound_1").GetComponent<SpriteRenderer>();
		sound_1__btn_sound_on_off = GameObject.Find("sound_1").GetComponent<btn_sound_on_off>();
		music_1__SpriteRenderer = GameObject.Find ("music_1").GetComponent<SpriteRenderer>();
		music_1__btn_sound_on_off = GameObject.Find("music_1").GetComponent<btn_sound_on_off>();

		this_SpriteRenderer = GetComponent<SpriteRenderer>();
		this_btn_sound_on_off = GetComponent<btn_sound_on_off>();

		if(Game_manager.sound_on_off == 0)
		{
			sound_1__SpriteRenderer.sprite = sound_1__btn_sound_on_off.btn_img[0];
		}
		if(Game_manager.sound_on_off == 1)
		{
			sound_1__SpriteRenderer.sprite = sound_1__btn_sound_on_off.btn_img[1];
		}
		if(Game_manager.music_on_off == 0)
		{
			music_1__SpriteRenderer.sprite = music_1__btn_sound_on_off.btn_img[0];
		}
		if(Game_manager.music_on_off == 1)
		{
			music_1__SpriteRenderer.sprite = music_1__btn_sound_on_off.btn_img[1];
		}
	
	}

	void OnMouseUp() {
		
		transform.localScale = new Vector3 (0.57f, 0.57f, 0.57f);
		
		// A completed click on either button plays the click sound only if sound was on before
		// this toggle.
		if (mouse_in_chk == true && Game_manager.sound_on_off == 0) {

			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
		}

		if(mouse_in_chk == true && btn_name == "sound_btn" && Game_manager.sound_on_off == 0)
		{
			this_SpriteRenderer.sprite = this_btn_sound_on_off.btn_img [1];
			Game_manager.sound_on_off = 1;
			PlayerPrefs.SetInt("SOUND_ON_OFF", Game_manager.sound_on_off);
			Game_manager.audio_manager__AudioSource.enabled = false;
		}
		else if(mouse_in_chk == true && btn_name == "sound_btn" && Game_manager.sound_on_off == 1)
		{
			// The click sound is played again after re-enabling the source, because the click at
			// the top was skipped while sound was off.
			this_SpriteRenderer.sprite = this_btn_sound_on_off.btn_img [0];
			Game_manager.sound_on_off = 0;
			PlayerPrefs.SetInt("SOUND_ON_OFF", Game_manager.sound_on_off);
			Game_manager.audio_manager__AudioSource.enabled = true;

			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
		}

		// A release outside the button keeps the setting and shows the sprite that matches it; the
		// flag assignments keep the same value.
		if (mouse_in_chk == false && btn_name == "sound_btn" && Game_manager.sound_on_off == 0) {

			this_SpriteRenderer.sprite = this_btn_sound_on_off.btn_img [0];
			Game_manager.sound_on_off = 0;
		}
		else if (mouse_in_chk == false && btn_name == "sound_btn" && Game_manager.sound_on_off == 1) {

			this_SpriteRenderer.sprite = this_btn_sound_on_off.btn_img [1];
			Game_manager.sound_on_off = 1;
		}
		
		
		// Music toggling saves MUSIC_ON_OFF and switches the music_manager source, and plays no
		// extra click.
		if(mouse_in_chk == true && btn_name == "music_btn" && Game_manager.music_on_off == 0)
		{
			this_SpriteRenderer.sprite = this_btn_sound_on_off.btn_img [1];
			Game_manager.music_on_off = 1;
			PlayerPrefs.SetInt("MUSIC_ON_OFF", Game_manager.music_on_off);
			Game_manager.music_manager__AudioSource.enabled = false;
		}
		else if(mouse_in_chk == true && btn_name == "music_btn" && Game_manager.music_on_off == 1)
		{
			this_SpriteRenderer.sprite = this_btn_sound_on_off.btn_img [0];
			Game_manager.music_on_off = 0;
			PlayerPrefs.SetInt("MUSIC_ON_OFF", Game_manager.music_on_off);
			Game_manager.music_manager__AudioSource.enabled = true;
		}
		
		if (mouse_in_chk == false && btn_name == "music_btn" && Game_manager.music_on_off == 0) {
			
			this_SpriteRenderer.sprite = this_btn_sound_on_off.btn_img [0];
			Game_manager.music_on_off = 0;
		}
		else if (mouse_in_chk == false && btn_name == "music_btn" && Game_manager.music_on_off == 1) {
			
			this_SpriteRenderer.sprite = this_btn_sound_on_off.btn_img [1];
			Game_manager.music_on_off = 1;
		}

	}

	
	void OnMouseEnter() {
		
		mouse_in_chk = true;
	}
	
	void OnMouseExit(){
		
		mouse_in_chk = false;
	}
	
	void OnMouseDown() {
		
		transform.localScale = new Vector3 (0.52f, 0.52f, 0.52f);
		
	}
}
