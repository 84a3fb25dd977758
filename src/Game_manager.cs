/*
 * Holds the game's shared run state in static fields that other scripts read and write, and drives
 * one scene's per-frame behaviour. Start loads saved progress from PlayerPrefs, picks a language
 * code, applies the sound and music toggles and resets the per-run flags. Each frame, Update turns
 * the star ratings into speed and damage values and eases a full-screen black overlay. While
 * game_playing is set, it also raises hp_num and keeps the button, tracks, smoke, magnet and
 * camera on the player. Mouse drags set a clamped drag_move, and trigger contacts switch on the
 * scripts of named obstacles.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Game_manager : MonoBehaviour
{
	/// <summary>
	/// While playing, this rises by 10 per second; at 600 or more, Update turns off player control
	/// and zooms the camera in.
	/// </summary>
	public static float hp_num;
	public static bool water_dead = false;
	public static bool game_playing = false;

	public static float final_m = 0F;
	public static int game_coin = 0;
	public static float best_score = 0;
	public static int game_play_time = 0;
	public static int sound_on_off;
	public static int music_on_off;
	public GameObject option_btn_obj;
	public GameObject black_bg_full;

	public static float target_speed;
	public static string player_select_name;
	public static int player_select_name_num;
	public static float magnet_max_time;
	public static float star_speed;
	public static float star_physical;

	public static float damage;
	public static float boost_time;
	public static int shield_time;

	public static float global_time_frame;

	public GameObject player;
	public GameObject btn;
	public GameObject tracks_obj;
	public GameObject smoke_obj;

	public static bool magnet_get = false;
	public GameObject magnet_obj;
	public GameObject zeep;
	public GameObject trap_obj;
	public GameObject crash_bg;

	/// <summary>
	/// While true, crash_time counts the frames of the camera shake, and drag input is ignored.
	/// </summary>
	public static bool crash_chk = false;
	public static int crash_time = 0;

	private float drag_point_x;
	public static float drag_move;
	public static int stage_num = 0;

	public static bool restart = false; 

	private float xx;
	private float yy;

	/// <summary>
	/// Current overlay alpha, which Update moves toward alpha_target_full; alpha_full_chk reports
	/// whether it has settled at 1 or 0.
	/// </summary>
	private float alpha_num = 0F;
	public static float alpha_target_full = 0F;
	public static int alpha_full_chk = 0;

	private player_ctr player_ctr_script;

	private SpriteRenderer crash_bg_SpriteRenderer;
	private SpriteRenderer black_bg_full_SpriteRenderer;

	public static bool game_reset = false;
	public static AudioSource audio_manager__AudioSource;
	public static AudioSource music_manager__AudioSource;
	public static audio_manager audio_manager_audio_manager;

	public static int player_get_num = 0; 
	public static int player_data_1 = 0;
	public static int player_data_2 = 0;
	public static int player_data_3 = 0;
	public static bool cow_get = false;
	public static bool rabbit_get = false;
	public static bool pig_get = false;
	public static bool tiger_get = false;
	public static bool lion_get = false;
	public static bool fox_get = false;
	public static bool chicken_get = false;
	public static bool duck_get = false;
	public static bool bear_get = false;
	public static bool panda_get = false;
	public static bool hippo_get = false;
	public static bool elephant_get = false;
	public static bool dog_get = false;
	public static bool cat_get = false;
	public static bool mouse_get = false;
	public static bool chipmunk_get = false;
	public static bool sheep_get = false;
	public static bool deer_get = false;
	public static bool wildpig_get = false;
	public static bool men_get = false;
	public static bool player_random_chk = false;
	public static bool pic_frame_chk = false;

	public static int sysLanguage;

	private item_coin_script this_item_coin_script; 

	void Start()
	{
		this_item_coin_script = gameObject.GetComponent<item_coin_script>();


		audio_manager__AudioSource = GameObject.Find ("audio_manager").GetComponent<AudioSource> ();
		audio_manager_audio_manager = GameObject.Find ("audio_manager").GetComponent<audio_manager> ();
		music_manager__AudioSource = GameObject.Find ("music_manager").GetComponent<AudioSource> ();

		player_random_chk = false;

		Debug.Log ("Application.systemLanguage = " + Application.systemLanguage);

		// Compares the enum name as a string: 1 is the default, then Korean 2, Japanese 3,
		// ChineseSimplified 4, ChineseTraditional 5, Russian 6.
		sysLanguage = 1;
		if (Application.systemLanguage.ToString () == "Korean") {
			sysLanguage = 2;
		}
		if (Application.systemLanguage.ToString () == "Japanese") {
			sysLanguage = 3;
		}
		if (Application.systemLanguage.ToString () == "ChineseSimplified") {
			sysLanguage = 4;
		}
		if (Application.systemLanguage.ToString () == "ChineseTraditional") {
			sysLanguage = 5;
		}
		if (Application.systemLanguage.ToString () == "Russian") {
			sysLanguage = 6;
		}

		// These defaults survive only on a fresh start; otherwise the saved values below overwrite
		// them.
		player_data_1 = 91111111;
		player_data_2 = 91111111;
		player_data_3 = 9111111;

		game_reset = false;
		game_play_time = PlayerPrefs.GetInt("GAME_PLAY_TIME");

		player_get_num = PlayerPrefs.GetInt ("GAME_PLAYER_NUM");

		// PlayerPrefs.GetInt gives 0 for a missing key, so a zero player count counts as a fresh
		// start with 1500 coins, and the saved coins, score and data are not read.
		if (player_get_num == 0) {
			game_coin = 1500;
		} else {
			game_coin = PlayerPrefs.GetInt ("GAME_COIN"); 

			best_score = PlayerPrefs.GetFloat("GAME_SCORE");
			player_data_1 = PlayerPrefs.GetInt ("GAME_PLAYER_DATA_1");
			player_data_2 = PlayerPrefs.GetInt ("GAME_PLAYER_DATA_2");
			player_data_3 = PlayerPrefs.GetInt ("GAME_PLAYER_DATA_3");
		}

		// The cloud save runs only once the saved player count is at least 2.
		if (player_get_num >= 2) {
			cloudsave_script.singleton.SaveGame ();
		}

		print("GAME_COIN = " + game_coin);
		print("BEST_SCORE = " + best_score);
		print("player_data_1 = " + player_data_1);
		print("player_data_2 = " + player_data_2);
		print("player_data_3 = " + player_data_3);
		print("player_get_num = " + player_get_num);
		print("GAME_PLAY_TIME = " + game_play_time);

		// A value of 0 enables the source and 1 disables it; any other value leaves the source as
		// it was.
		if (sound_on_off == 0) {
			audio_manager__AudioSource.enabled = true;
		}

		if (sound_on_off == 1) {
			audio_manager__AudioSource.enabled = false;
		}

		if (music_on_off == 0) {
			music_manager__AudioSource.enabled = true;
		}

		if (music_on_off == 1) {
			music_manager__AudioSource.enabled = false;
		}

		restart = false; 
		alpha_num = 0F;
		alpha_target_full = 0F;
		game_playing = false;

		global_time_frame = 55F;
		stage_num = 0;
		drag_move = 0F;

		magnet_get = true; 

		crash_chk = false;
		crash_time = 0;

		player_ctr_script = player.GetComponent<player_ctr>();

		crash_bg_SpriteRenderer = crash_bg.GetComponent<SpriteRenderer>();
		black_bg_full_SpriteRenderer = black_bg_full.GetComponent<SpriteRenderer>();

		// The overlay starts fully transparent, matching alpha_num of 0.
		black_bg_full_SpriteRenderer.color = new Color(0F, 0F, 0F, 0F);
	}
	void Update()
	{
		// Ratings 1 to 5 give target speeds from 0.065 rising by 0.007 per step; any other value
		// keeps the previous target_speed.
		if (star_speed == 1)
		{
			target_speed = 0.065F;
		}
		if (star_speed == 2)
		{
			target_speed = 0.072F;
		}
		if (star_speed == 3)
		{
			target_speed = 0.079F;
		}
		if (star_speed == 4)
		{
			target_speed = 0.086F;
		}
		if (star_speed == 5)
		{
			target_speed = 0.093F;
		}
		// A higher physical rating means less damage: 30, 26, 23, 20, 17 for ratings 1 to 5.
		if (star_physical == 1)
		{
			damage = 30F;
		}
		if (star_physical == 2)
		{
			damage = 26F;
		}
		if (star_physical == 3)
		{
			damage = 23F;
		}
		if (star_physical == 4)
		{
			damage = 20F;
		}
		if (star_physical == 5)
		{
			damage = 17F;
		}

		// Each frame the orthographic size lerps toward 3.7, at a rate of smoothDeltaTime times
		// 10, and the option button shrinks to 0.75.
		if (hp_num >= 600) {
			player_ctr_script.enabled = false;
			player_select.ani_play = 0;
			Camera.main.orthographicSize = Mathf.Lerp (Camera.main.orthographicSize, 3.7F, Time.smoothDeltaTime * 10F);
			option_btn_obj.transform.localScale = new Vector3 (0.75F, 0.75F, 0.75F);
		}
		// Below the threshold the size snaps back to 4.7 instead of easing.
		if (hp_num < 600) {
			Camera.main.orthographicSize = 4.7F;
			option_btn_obj.transform.localScale = new Vector3 (1F, 1F, 1F);
		}

		// The snapping runs before the easing step. With a target of 1, alpha goes 0, 0.1, 0.19,
		// 0.271 and so on, then snaps to 1 once it is above 0.95.
		if (alpha_num > 0.95F) {
			alpha_num = 1F;
			alpha_full_chk = 1;
		}
		if (alpha_num < 0.05F) {
			alpha_num = 0F;
			alpha_full_chk = 0;
		}
		alpha_num =  alpha_num + (alpha_target_full - alpha_num) * 0.1F;
		black_bg_full_SpriteRenderer.color = new Color (0F, 0F, 0F, alpha_num);

		xx = player.transform.position.x;
		yy = player.transform.position.y;

		if (game_playing)
		{
			// Starting from 0, hp_num reaches 600 after about 60 seconds of play.
			hp_num = hp_num + 10F * Time.smoothDeltaTime;

			btn.transform.position = new Vector3(xx, yy, -19);

			// The tracks object moves 0.1 further along z every frame.
			tracks_obj.transform.position = new Vector3(xx, yy, tracks_obj.transform.position.z + 0.1F);
			smoke_obj.transform.position = new Vector3(xx, yy, smoke_obj.transform.position.z);
			magnet_obj.transform.position = new Vector3(xx, yy, magnet_obj.transform.position.z);

			// The shake runs only while crash_chk is set, fewer than 9 frames have passed and the
			// player is above y 2. Frames 2, 4, 6 and 8 set camera offsets of 1.35, 1.85, 1.5 and
			// 1.7 and flash crash_bg white, then clear.
			if (crash_chk == true && crash_time < 9 && player.transform.position.y > 2)
			{
				crash_time = crash_time + 1;

				if (crash_time == 2)
				{
					Camera.main.transform.position = new Vector3(xx, yy + 1.35F, Camera.main.transform.position.z);
					crash_bg_SpriteRenderer.color = new Color(1, 1, 1, 1);
				}
				if (crash_time == 4)
				{
					Camera.main.transform.position = new Vector3(xx, yy + 1.85F, Camera.main.transform.position.z);
					crash_bg_SpriteRenderer.color = new Color(0, 0, 0, 0);
				}
				if (crash_time == 6)
				{
					Camera.main.transform.position = new Vector3(xx, yy + 1.5F, Camera.main.transform.position.z);
					crash_bg_SpriteRenderer.color = new Color(1, 1, 1, 1);
				}
				if (crash_time == 8)
				{
					Camera.main.transform.position = new Vector3(xx, yy + 1.7F, Camera.main.transform.position.z);
					crash_bg_SpriteRenderer.color = new Color(0, 0, 0, 0);
				}
			}
			else
			{
				// Once the shake ends or its conditions fail, the crash is cleared and the camera
				// goes back to a 1.6 offset at z -20.
				crash_chk = false;
				crash_time = 0;
				Camera.main.transform.position = new Vector3(xx, yy + 1.6F, -20);
			}
		}
		else
		{
			// When not playing, the button sits at z -7 rather than -19.
			btn.transform.position = new Vector3(xx, yy, -7);
		}
	}

	void OnMouseDown()
	{
		// Stores an offset so the drag continues from the current drag_move rather than jumping.
		// For example, drag_move 10 pressed at x 100 gives -20; moving to x 150 then gives 25.
		drag_point_x = drag_move - (Input.mousePosition.x * 0.3F);
	}
	void OnMouseDrag()
	{
		// Drags count only when timeScale is exactly 1 and there is no crash, and the result is
		// clamped to the range -45 to 45.
		if (Time.timeScale == 1 && crash_chk == false)
		{
			drag_move = drag_point_x + (Input.mousePosition.x * 0.3F);

			if (drag_move < -45)
			{
				drag_move = -45;
			}
			if (drag_move > 45)
			{
				drag_move = 45;
			}
		}
	}

	void OnMouseUp()
	{

	}
	void OnTriggerEnter2D(Collider2D col)
	{
		// Matches only objects whose name is exactly this string, and enables the script already
		// attached to them.
		if (col.gameObject.name == "wood_moving")
		{
			col.gameObject.GetComponent<wood_move>().enabled = true;
		}
		if (col.gameObject.name == "trap_land")
		{
			col.gameObject.GetComponent<trap_land_script>().enabled = true;
		}
	
	}
}
