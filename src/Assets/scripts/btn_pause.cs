/*
 * Drives pausing, resuming, retrying and quitting a round, along with the back-key menu. Instances
 * are told apart by pause_btn_name and share the static click_btn. A retry or quit release sets
 * click_btn and raises Game_manager.alpha_target_full. The Update of each instance then finishes
 * the reset once Game_manager.alpha_full_chk reaches 1. Pausing, whether by the pause button, the
 * Escape key or lost focus, disables the player scripts, the game-manager collider and zeep;
 * resume_play restores them after a three-second countdown.
 */
using UnityEngine;
using System.Collections;

public class btn_pause : MonoBehaviour {
	public GameObject pause_btn_obj;
	public GameObject mom_obj;
	public GameObject btn_ctr_game_manager_obj;
	public GameObject select_player;
	public GameObject start_gate;
	public GameObject select_pop;
	public GameObject option_btn_obj;
	public GameObject option_btn_obj_2;
	public GameObject setup_ui_obj;
	public GameObject exit_pop_obj;
	public GameObject black_pop_obj;
	public GameObject select_pop_scroll;
	public GameObject select_pop_star_skill;
	/// <summary>
	/// Role of this instance: "pause_btn", "resume", "retry" or "quit". Any other value still saves
	/// coins and plays a click on release but starts no action.
	/// </summary>
	public string pause_btn_name;
	GameObject get_pop_obj;
	GameObject get_no_coin_obj;
	GameObject get_zookeeper_pop_obj;
	/// <summary>
	/// Shared by all instances: "pause" while paused, "retry" or "quit" while waiting for the alpha
	/// check, and cleared to empty when an action completes.
	/// </summary>
	public static string click_btn;
	public GameObject zeep_obj;
	private int ran;
	private bool mouse_in_chk;

	int player_random_int;
	int player_random_int_max;
	private player_ctr mom_obj_player_ctr_script;
	private player_select mom_obj_player_select_script;
	private SpriteRenderer black_pop_obj_SpriteRenderer;
	private BoxCollider2D btn_ctr_game_manager_obj_BoxCollider2D;
	private zeep zeep_obj_zeep;
	private select_scroll select_scroll_select_pop_scroll;
	/// <summary>
	/// Candidate names for a random pick. Slot 0 holds a "null" filler, so real choices start at
	/// index 1.
	/// </summary>
	ArrayList player_random_array = new ArrayList ();
	// Use this for initialization
	void Start () { 
		Application.runInBackground = true;
		mom_obj_player_ctr_script = mom_obj.GetComponent<player_ctr> ();
		mom_obj_player_select_script = mom_obj.GetComponent<player_select>();
		btn_ctr_game_manager_obj_BoxCollider2D = btn_ctr_game_manager_obj.GetComponent<BoxCollider2D> ();
		black_pop_obj_SpriteRenderer = black_pop_obj.GetComponent<SpriteRenderer> ();
		get_pop_obj = GameObject.Find ("get_pop");
		get_no_coin_obj = GameObject.Find ("get_no_coin");
		get_zookeeper_pop_obj = GameObject.Find ("get_zookeeper_pop");
		zeep_obj_zeep = zeep_obj.GetComponent<zeep> ();
		select_scroll_select_pop_scroll = select_pop_scroll.GetComponent<select_scroll> ();
		resume_3_obj = GameObject.Find ("resume_3");
		resume_2_obj = GameObject.Find ("resume_2");
		resume_1_obj = GameObject.Find ("resume_1");
		select_pop_star_skill_pop_star_skill_script = select_pop_star_skill.GetComponent<pop_star_skill_script> ();
	}
	GameObject resume_3_obj;
	GameObject resume_2_obj;
	GameObject resume_1_obj;
	pop_star_skill_script select_pop_star_skill_pop_star_skill_script;
	// Update is called once per frame
	void Update () {
		// Retry completes only once the alpha check reads 1. It then drops the alpha target back
		// to 0 and restores the player scripts, the collider and normal time scale.
		if (click_btn == "retry" && Game_manager.alpha_full_chk == 1) {
			Game_manager.alpha_target_full = 0;
			Game_manager.restart = true;
			pause_btn_obj.SetActive (false);
			Time.timeScale = 1;
			mom_obj_player_ctr_script.enabled = true;
			mom_obj_player_select_script.enabled = true;
			// Setting hp_num back to 0 matters because every pause path requires hp_num below 600.
			Game_manager.hp_num = 0f;
			btn_ctr_game_manager_obj_BoxCollider2D.enabled = true;
			// Clearing click_btn makes this block run once per request, in whichever instance sees
			// it first.
			click_btn = string.Empty;
			option_btn_obj.transform.position = new Vector3 (-55, option_btn_obj.transform.position.y, option_btn_obj.transform.position.z);
		}
		// Quit performs the same restoration and also returns to the selection screen. It puts
		// select_player at (0, 0, -9), select_pop at x -5 and resets the select_scroll flags.
		// Time.timeScale was set to 0 by the click and is set back to 1 here.
		if (click_btn == "quit" && Game_manager.alpha_full_chk == 1) {
			Game_manager.hp_num = 0f;
			Game_manager.alpha_target_full = 0;
			Game_manager.game_playing = false;
			pause_btn_obj.SetActive (false);
			Time.timeScale = 1;
			mom_obj_player_ctr_script.enabled = true;
			mom_obj_player_select_script.enabled = true;
			btn_ctr_game_manager_obj_BoxCollider2D.enabled = true;
			select_player.transform.position = new Vector3 (0, 0, -9);
			select_pop.transform.position = new Vector3 (-5, select_pop.transform.position.y, select_pop.transform.position.z);
			select_scroll.select_pop_up = false;
			click_btn = string.Empty;
			Game_manager.restart = true;
			select_scroll.start_btn_click = false;
			Game_manager.game_playing = false;
			option_btn_obj.transform.position = new Vector3 (-55, option_btn_obj.transform.position.y, option_btn_obj.transform.position.z);
		}
		// The back key is ignored while the camera sits at y -30. Otherwise coins are saved first,
		// and then a running round is paused.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (Camera.main.transform.position.y != -30f) {
				PlayerPrefs.SetInt ("GAME_COIN", Game_manager.game_coin);
				if (Game_manager.game_playing == true && Game_manager.hp_num < 600) {
					Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
					pause_btn_obj.SetActive (true);
					click_btn = "pause";
					Game_manager.game_playing = false;
					mom_obj_player_ctr_script.enabled = false;
					mom_obj_player_select_script.enabled = false;
					btn_ctr_game_manager_obj_BoxCollider2D.enabled = false;
					zeep_obj_zeep.enabled = false;
				}
				// Because the pause branch above sets game_playing false, this menu handling also
				// runs on the same key press.
				if (Game_manager.game_playing == false) {
					// The exit prompt opens at x -2 only when all of these hold: the setup UI is
					// hidden, the black overlay is nearly transparent, and the exit, get, no-coin
					// and zookeeper popups all sit at their off-screen x. If any check fails, the
					// prompt is sent to x 50 instead, which also closes it when it was open.
					if (setup_ui_obj.transform.position.x < -10f) {
						if (black_pop_obj_SpriteRenderer.color.a < 0.1f) {
							if (exit_pop_obj.transform.position.x >= 10f) {
								if (get_pop_obj.transform.position.x > 0f) {
									if (get_no_coin_obj.transform.position.x > 34f) {
										if (get_zookeeper_pop_obj.transform.position.x > 20f) {
											Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
											exit_pop_obj.transform.position = new Vector3 (-2f, exit_pop_obj.transform.position.y, exit_pop_obj.transform.position.z);
										} else {
											Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
											exit_pop_obj.transform.position = new Vector3 (50f, exit_pop_obj.transform.position.y, exit_pop_obj.transform.position.z);
										}
									} else {
										Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
										exit_pop_obj.transform.position = new Vector3 (50f, exit_pop_obj.transform.position.y, exit_pop_obj.transform.position.z);
									}
								} else {
									Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
									exit_pop_obj.transform.position = new Vector3 (50f, exit_pop_obj.transform.position.y, exit_pop_obj.transform.position.z);
								}
							} else {
								Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
								exit_pop_obj.transform.position = new Vector3 (50f, exit_pop_obj.transform.position.y, exit_pop_obj.transform.position.z);

							}
						} else {
							Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
							exit_pop_obj.transform.position = new Vector3 (50f, exit_pop_obj.transform.position.y, exit_pop_obj.transform.position.z);
						}
					} else {
						// With the setup UI open, the back key only closes it and parks both
						// option buttons at x -55.
						Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
						setup_ui_obj.transform.position = new Vector3 (-50f, setup_ui_obj.transform.position.y, setup_ui_obj.transform.position.z);
						option_btn_obj.transform.position = new Vector3 (-55, option_btn_obj.transform.position.y, option_btn_obj.transform.position.z);
						option_btn_obj_2.transform.position = new Vector3 (-55, option_btn_obj_2.transform.position.y, option_btn_obj_2.transform.position.z);
					}
					// These close any open get, no-coin or zookeeper popup, each at its own
					// off-screen x. get_pop closes only while exit_pop is at a positive x.
					if (get_pop_obj.transform.position.x < 0f) {
						if (GameObject.Find ("exit_pop").transform.position.x > 0f) {
							get_pop_obj.transform.position = new Vector3 (30f, get_pop_obj.transform.position.y, get_pop_obj.transform.position.z);
						}
					}
					if (get_no_coin_obj.transform.position.x < 35f) {
						get_no_coin_obj.transform.position = new Vector3 (37f, get_no_coin_obj.transform.position.y, get_no_coin_obj.transform.position.z);
					}
					if (get_zookeeper_pop_obj.transform.position.x < 20f) {
						get_zookeeper_pop_obj.transform.position = new Vector3 (29f, get_zookeeper_pop_obj.transform.position.y, get_zookeeper_pop_obj.transform.position.z);
                    }
                }
			}
		}
	}
	void OnMouseUp () {
		// Scale is set to an absolute value, undoing the 0.9 shrink from OnMouseDown: 0.5 when
		// hp_num is 600 or more, 0.57 otherwise.
		if (pause_btn_name != "pause_btn") {
			if (Game_manager.hp_num >= 600) {
				transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
			} else {
				transform.localScale = new Vector3 (0.57f, 0.57f, 0.57f);
			}
		}
		if (mouse_in_chk == true && pause_btn_name != "pause_btn") {
			// Every role except pause_btn saves the coin count and plays a click on a valid
			// release.
			PlayerPrefs.SetInt ("GAME_COIN", Game_manager.game_coin);
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
			if (pause_btn_name == "resume") {
				option_btn_obj.transform.position = new Vector3 (-55, option_btn_obj.transform.position.y, option_btn_obj.transform.position.z);
				print ("resume_click");
				StartCoroutine (resume_play ());
			}
			if (pause_btn_name == "retry") {
				// The list and the counter are reset before the coroutine runs because the
				// coroutine appends to them.
				if(Game_manager.player_random_chk == true) {
					player_random_int_max = 0;
					player_random_array.Clear ();
					StartCoroutine (player_select_random ());
				}
				// Each retry counts as one play and is written to PlayerPrefs immediately.
				Game_manager.game_play_time +=1;
				PlayerPrefs.SetInt("GAME_PLAY_TIME",Game_manager.game_play_time);
				StartCoroutine (go_sound_play ());
				click_btn = "retry";
				Time.timeScale = 1;


				mom_obj_player_ctr_script.enabled = false;
				mom_obj_player_select_script.enabled = false;
				// Raising the alpha target starts the wait that Update polls, and the player
				// scripts stay off until it completes.
				Game_manager.alpha_target_full = 1f;
				select_scroll_select_pop_scroll.enabled = true;

			}
			if (pause_btn_name == "quit") {
				click_btn = "quit";
				// Time stops while the quit request waits, and the quit handler in Update sets it
				// back to 1.
				Time.timeScale = 0;

				mom_obj_player_ctr_script.enabled = false;
				mom_obj_player_select_script.enabled = false;
				Game_manager.alpha_target_full = 1f;
				select_scroll_select_pop_scroll.enabled = true;
				select_pop_star_skill_pop_star_skill_script.enabled = true;
			}
		}
	}
	void OnMouseEnter () {
		mouse_in_chk = true;
	}
	
	void OnMouseExit () {
		mouse_in_chk = false;
	}
	
	void OnMouseDown () {
		// The pause button pauses only during a running round with hp_num below 600.
		if (pause_btn_name == "pause_btn") {
			if (Game_manager.game_playing == true && Game_manager.hp_num < 600) {
				Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
				pause_btn_obj.SetActive (true);
				click_btn = "pause";
				Game_manager.game_playing = false;
				mom_obj_player_ctr_script.enabled = false;
				mom_obj_player_select_script.enabled = false;
				btn_ctr_game_manager_obj_BoxCollider2D.enabled = false;
				zeep_obj_zeep.enabled = false;
			}
		}

		if (pause_btn_name != "pause_btn") {
			// Other roles shrink to 90% of their current scale on press.
			transform.localScale = new Vector3 (transform.localScale.x * 0.9f, transform.localScale.y * 0.9f, transform.localScale.z * 0.9f);
		}
		if (pause_btn_name == "pause_btn") {
			// When mom_obj is below y 0, the same button opens the setup UI and moves both option
			// buttons to x -2.
			if (mom_obj.transform.position.y < 0f) {
				Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound);
				setup_ui_obj.transform.position = new Vector3 (-2f, setup_ui_obj.transform.position.y, setup_ui_obj.transform.position.z);
				option_btn_obj.transform.position = new Vector3 (-2, option_btn_obj.transform.position.y, option_btn_obj.transform.position.z);
				option_btn_obj_2.transform.position = new Vector3 (-2, option_btn_obj_2.transform.position.y, option_btn_obj_2.transform.position.z);
			}
		}
	}
	/// <summary>
	/// Plays go_sound 0.45 seconds after a retry click.
	/// </summary>
	IEnumerator go_sound_play () {
		yield return new WaitForSeconds (0.45f);
		Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.go_sound);
	}
	/// <summary>
	/// Countdown before play resumes. It first moves the pause panel to x 50 and re-enables the
	/// collider. It then shows resume_3, resume_2 and resume_1 above mom_obj one second apart,
	/// hiding each by shifting it 50 units right.
	/// </summary>
	IEnumerator resume_play () {
		pause_btn_obj.transform.position = new Vector3 (50, pause_btn_obj.transform.position.y, pause_btn_obj.transform.position.z);
		print ("resume_count_start");
		btn_ctr_game_manager_obj_BoxCollider2D.enabled = true;
		resume_3_obj.transform.position = new Vector3 (mom_obj.transform.position.x, mom_obj.transform.position.y + 2, resume_3_obj.transform.position.z);
		yield return new WaitForSeconds (1f);
		resume_3_obj.transform.position = new Vector3 (mom_obj.transform.position.x + 50, mom_obj.transform.position.y + 2, resume_3_obj.transform.position.z);
		resume_2_obj.transform.position = new Vector3 (mom_obj.transform.position.x, mom_obj.transform.position.y + 2, resume_2_obj.transform.position.z);
		yield return new WaitForSeconds (1f);
		resume_2_obj.transform.position = new Vector3 (mom_obj.transform.position.x + 50, mom_obj.transform.position.y + 3, resume_2_obj.transform.position.z);
		resume_1_obj.transform.position = new Vector3 (mom_obj.transform.position.x, mom_obj.transform.position.y + 2, resume_1_obj.transform.position.z);
		yield return new WaitForSeconds (1f);
		// Only after the third second do go_sound, game_playing, time scale and the disabled
		// scripts come back.
		Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.go_sound);
		resume_1_obj.transform.position = new Vector3 (mom_obj.transform.position.x + 50, mom_obj.transform.position.y + 2, resume_1_obj.transform.position.z);
		pause_btn_obj.SetActive (false);
		// The deactivated pause panel is placed 2.05 units left of mom_obj's x.
		pause_btn_obj.transform.position = new Vector3 (mom_obj.transform.position.x - 2.05f, pause_btn_obj.transform.position.y, pause_btn_obj.transform.position.z);
		click_btn = string.Empty;
		Game_manager.game_playing = true;
		Time.timeScale = 1;
		mom_obj_player_ctr_script.enabled = true;
		mom_obj_player_select_script.enabled = true;
		zeep_obj_zeep.enabled = true;
	}
	/// <summary>
	/// Unity passes false here when the application loses focus. A running round with hp_num below
	/// 600 is then paused the same way as by the pause button, with coins saved first.
	/// </summary>
	void OnApplicationFocus (bool pause) {
		if (pause == false) {
			if(Game_manager.game_playing == true && Game_manager.hp_num < 600f){
				PlayerPrefs.SetInt ("GAME_COIN", Game_manager.game_coin);
				zeep_obj_zeep.enabled = false;
				click_btn = "pause";
				Game_manager.game_playing = false;
				pause_btn_obj.SetActive (true);
				mom_obj_player_ctr_script.enabled = false;
				mom_obj_player_select_script.enabled = false;
				btn_ctr_game_manager_obj_BoxCollider2D.enabled = false;
			}
		}
	}
	/// <summary>
	/// After 0.3 seconds, this appends the "null" filler and then every owned character, counting
	/// the owned ones in player_random_int_max.
	/// </summary>
	IEnumerator player_select_random () {
		yield return new WaitForSeconds (0.3f);
		player_random_array.Add ("null");
		if (Game_manager.lion_get == true) {
			player_random_array.Add ("lion");
			player_random_int_max += 1;
		}
		if (Game_manager.tiger_get == true) {
			player_random_array.Add ("tiger");
			player_random_int_max += 1;
		}
		if (Game_manager.bear_get == true) {
			player_random_array.Add ("bear");
			player_random_int_max += 1;
		}
		if (Game_manager.panda_get == true) {
			player_random_array.Add ("panda");
			player_random_int_max += 1;
		}
		if (Game_manager.hippo_get == true) {
			player_random_array.Add ("hippo");
			player_random_int_max += 1;
		}
		if (Game_manager.elephant_get == true) {
			player_random_array.Add ("elephant");
			player_random_int_max += 1;
		}
		if (Game_manager.dog_get == true) {
			player_random_array.Add ("dog");
			player_random_int_max += 1;
		}
		if (Game_manager.cat_get == true) {
			player_random_array.Add ("cat");
			player_random_int_max += 1;
		}
		if (Game_manager.fox_get == true) {
			player_random_array.Add ("fox");
			player_random_int_max += 1;
		}
		if (Game_manager.chicken_get == true) {
			player_random_array.Add ("chicken");
			player_random_int_max += 1;
		}
		if (Game_manager.duck_get == true) {
			player_random_array.Add ("duck");
			player_random_int_max += 1;
		}
		if (Game_manager.mouse_get == true) {
			player_random_array.Add ("mouse");
			player_random_int_max += 1;
		}
		if (Game_manager.rabbit_get == true) {
			player_random_array.Add ("rabbit");
			player_random_int_max += 1;
		}
		if (Game_manager.chipmunk_get == true) {
			player_random_array.Add ("chipmunk");
			player_random_int_max += 1;
		}
		if (Game_manager.cow_get == true) {
			player_random_array.Add ("cow");
			player_random_int_max += 1;
		}
		if (Game_manager.pig_get == true) {
			player_random_array.Add ("pig");
			player_random_int_max += 1;
		}
		if (Game_manager.sheep_get == true) {
			player_random_array.Add ("sheep");
			player_random_int_max += 1;
		}
		if (Game_manager.deer_get == true) {
			player_random_array.Add ("deer");
			player_random_int_max += 1;
		}
		if (Game_manager.wildpig_get == true) {
			player_random_array.Add ("wildpig");
			player_random_int_max += 1;
		}
		if (Game_manager.men_get == true) {
			player_random_array.Add ("men");
			player_random_int_max += 1;
		}

		// Random.Range with int arguments excludes its upper bound. For example, with lion and
		// bear owned, the list is [null, lion, bear], the max is 2 and Range(1, 3) returns 1 or 2,
		// never the filler slot.
		player_random_int = Random.Range (1, player_random_int_max + 1);
		Game_manager.player_select_name = player_random_array [player_random_int].ToString ();
		Game_manager.player_random_chk = true;
		// The chosen name sets player_select_name_num, star_speed and star_physical from fixed
		// values. The numbers do not follow the list order: fox is 8 and chicken is 9.
		if (Game_manager.player_select_name == "lion") {
			Game_manager.player_select_name_num = 0;
			Game_manager.star_speed = 4f;
			Game_manager.star_physical = 4f;
		} 
		if (Game_manager.player_select_name == "tiger") {
			Game_manager.player_select_name_num = 1;
			Game_manager.star_speed = 5f;
			Game_manager.star_physical = 3f;
		} 
		if (Game_manager.player_select_name == "bear") {
			Game_manager.player_select_name_num = 2;
			Game_manager.star_speed = 1f;
			Game_manager.star_physical = 5f;
		} 
		if (Game_manager.player_select_name == "panda") {
			Game_manager.player_select_name_num = 3;
			Game_manager.star_speed = 3f;
			Game_manager.star_physical = 4f;
		} 
		if (Game_manager.player_select_name == "hippo") {
			Game_manager.player_select_name_num = 4;
			Game_manager.star_speed = 1f;
			Game_manager.star_physical = 3f;
		} 
		if (Game_manager.player_select_name == "elephant") {
			Game_manager.player_select_name_num = 5;
			Game_manager.star_speed = 2f;
			Game_manager.star_physical = 5f;
		} 
		if (Game_manager.player_select_name == "dog") {
			Game_manager.player_select_name_num = 6;
			Game_manager.star_speed = 1f;
			Game_manager.star_physical = 2f;
		} 
		if (Game_manager.player_select_name == "cat") {
			Game_manager.player_select_name_num = 7;
			Game_manager.star_speed = 2f;
			Game_manager.star_physical = 1f;
		} 
		if (Game_manager.player_select_name == "chicken") {
			Game_manager.player_select_name_num = 9;
			Game_manager.star_speed = 2f;
			Game_manager.star_physical = 1f;
		} 
		if (Game_manager.player_select_name == "fox") {
			Game_manager.player_select_name_num = 8;
			Game_manager.star_speed = 4f;
			Game_manager.star_physical = 2f;
		} 
		if (Game_manager.player_select_name == "duck") {
			Game_manager.player_select_name_num = 10;
			Game_manager.star_speed = 2f;
			Game_manager.star_physical = 2f;
		} 
		if (Game_manager.player_select_name == "mouse") {
			Game_manager.player_select_name_num = 11;
			Game_manager.star_speed = 2f;
			Game_manager.star_physical = 1f;
		} 
		if (Game_manager.player_select_name == "chipmunk") {
			Game_manager.player_select_name_num = 12;
			Game_manager.star_speed = 3f;
			Game_manager.star_physical = 1f;
		} 
		if (Game_manager.player_select_name == "rabbit") {
			Game_manager.player_select_name_num = 13;
			Game_manager.star_speed = 4f;
			Game_manager.star_physical = 1f;
		} 
		if (Game_manager.player_select_name == "cow") {
			Game_manager.player_select_name_num = 14;
			Game_manager.star_speed = 2f;
			Game_manager.star_physical = 3f;
		} 
		if (Game_manager.player_select_name == "pig") {
			Game_manager.player_select_name_num = 15;
			Game_manager.star_speed = 1f;
			Game_manager.star_physical = 2f;
		} 
		if (Game_manager.player_select_name == "sheep") {
			Game_manager.player_select_name_num = 16;
			Game_manager.star_speed = 2f;
			Game_manager.star_physical = 2f;
		} 
		if (Game_manager.player_select_name == "deer") {
			Game_manager.player_select_name_num = 17;
			Game_manager.star_speed = 3f;
			Game_manager.star_physical = 3f;
		} 
		if (Game_manager.player_select_name == "wildpig") {
			Game_manager.player_select_name_num = 18;
			Game_manager.star_speed = 3f;
			Game_manager.star_physical = 2f;
		} 
		if (Game_manager.player_select_name == "men") {
			Game_manager.player_select_name_num = 19;
			Game_manager.star_speed = 5f;
			Game_manager.star_physical = 5f;
		} 
	}
}
