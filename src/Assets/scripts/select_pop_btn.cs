/*
 * Drives two buttons of a selection pop-up, told apart by the btn_name string set in the
 * Inspector: "pop_x" closes the pop-up and "pop_play" starts a game. OnMouseDown shrinks the
 * button and OnMouseUp restores its size, then acts only if the pointer is still over it, which
 * the enter and exit callbacks track in mouse_in_chk. The play path writes shared static state on
 * Game_manager and select_scroll, saves a play counter and schedules two delayed sounds. It also
 * hides the "get new" marker sprite of the currently selected animal, using renderers that Start
 * caches by object name.
 */
using UnityEngine;
using System.Collections;

public class select_pop_btn : MonoBehaviour {

	/// <summary>
	/// Compared by exact string against "pop_x" and "pop_play"; with any other value the mouse
	/// handlers do nothing.
	/// </summary>
	public string btn_name;
	int ran;

	public GameObject physical_1;
	public GameObject physical_2;
	public GameObject physical_3;
	public GameObject physical_4;
	public GameObject physical_5;

	public GameObject speed_1;
	public GameObject speed_2;
	public GameObject speed_3;
	public GameObject speed_4;
	public GameObject speed_5;




	/// <summary>
	/// True while the pointer is over this object's collider. Unity sends OnMouseUp to the pressed
	/// object even when the button is released elsewhere, so this flag is what cancels a click
	/// dragged off the button.
	/// </summary>
	bool mouse_in_chk;
	BoxCollider2D this_BoxCollider2D;


	/// <summary>
	/// Filled in Start from scene objects named "get_new_" plus an animal name; each pairs with one
	/// value of Game_manager.player_select_name checked in OnMouseUp.
	/// </summary>
	SpriteRenderer get_new_lion__SpriteRenderer;
	SpriteRenderer get_new_tiger__SpriteRenderer;
	SpriteRenderer get_new_bear__SpriteRenderer;
	SpriteRenderer get_new_panda__SpriteRenderer;
	SpriteRenderer get_new_hippo__SpriteRenderer;
	SpriteRenderer get_new_elephant__SpriteRenderer;
	SpriteRenderer get_new_dog__SpriteRenderer;
	SpriteRenderer get_new_cat__SpriteRenderer;
	SpriteRenderer get_new_fox__SpriteRenderer;
	SpriteRenderer get_new_chicken__SpriteRenderer;
	SpriteRenderer get_new_duck__SpriteRenderer;
	SpriteRenderer get_new_mouse__SpriteRenderer;
	SpriteRenderer get_new_chipmunk__SpriteRenderer;
	SpriteRenderer get_new_rabbit__SpriteRenderer;
	SpriteRenderer get_new_cow__SpriteRenderer;
	SpriteRenderer get_new_pig__SpriteRenderer;
	SpriteRenderer get_new_sheep__SpriteRenderer;
	SpriteRenderer get_new_deer__SpriteRenderer;
	SpriteRenderer get_new_wildpig__SpriteRenderer;
	SpriteRenderer get_new_men__SpriteRenderer;

	/// <summary>
	/// GameObject.Find returns null for a missing or inactive object, so each of these twenty
	/// objects must be active in the scene when Start runs, or the GetComponent call on it throws.
	/// </summary>
	void Start () {

		get_new_lion__SpriteRenderer = GameObject.Find("get_new_lion").GetComponent<SpriteRenderer>();
		get_new_tiger__SpriteRenderer = GameObject.Find("get_new_tiger").GetComponent<SpriteRenderer>();
		get_new_bear__SpriteRenderer = GameObject.Find("get_new_bear").GetComponent<SpriteRenderer>();
		get_new_panda__SpriteRenderer = GameObject.Find("get_new_panda").GetComponent<SpriteRenderer>();
		get_new_hippo__SpriteRenderer = GameObject.Find("get_new_hippo").GetComponent<SpriteRenderer>();
		get_new_elephant__SpriteRenderer = GameObject.Find("get_new_elephant").GetComponent<SpriteRenderer>();
		get_new_dog__SpriteRenderer = GameObject.Find("get_new_dog").GetComponent<SpriteRenderer>();
		get_new_cat__SpriteRenderer = GameObject.Find("get_new_cat").GetComponent<SpriteRenderer>();
		get_new_fox__SpriteRenderer = GameObject.Find("get_new_fox").GetComponent<SpriteRenderer>();
		get_new_chicken__SpriteRenderer = GameObject.Find("get_new_chicken").GetComponent<SpriteRenderer>();
		get_new_duck__SpriteRenderer = GameObject.Find("get_new_duck").GetComponent<SpriteRenderer>();
		get_new_mouse__SpriteRenderer = GameObject.Find("get_new_mouse").GetComponent<SpriteRenderer>();
		get_new_chipmunk__SpriteRenderer = GameObject.Find("get_new_chipmunk").GetComponent<SpriteRenderer>();
		get_new_rabbit__SpriteRenderer = GameObject.Find("get_new_rabbit").GetComponent<SpriteRenderer>();
		get_new_cow__SpriteRenderer = GameObject.Find("get_new_cow").GetComponent<SpriteRenderer>();
		get_new_pig__SpriteRenderer = GameObject.Find("get_new_pig").GetComponent<SpriteRenderer>();
		get_new_sheep__SpriteRenderer = GameObject.Find("get_new_sheep").GetComponent<SpriteRenderer>();
		get_new_deer__SpriteRenderer = GameObject.Find("get_new_deer").GetComponent<SpriteRenderer>();
		get_new_wildpig__SpriteRenderer = GameObject.Find("get_new_wildpig").GetComponent<SpriteRenderer>();
		get_new_men__SpriteRenderer = GameObject.Find("get_new_men").GetComponent<SpriteRenderer>();

		this_BoxCollider2D = GetComponent<BoxCollider2D>();


	}

	void OnMouseEnter(){
		mouse_in_chk = true;
	}

	void OnMouseExit(){
		mouse_in_chk = false;
	}

	void OnMouseUp(){

		// The release size is larger than the press size set in OnMouseDown (0.85 against 0.7
		// here, 0.5 against 0.45 for play), so the button springs back whether or not the click
		// counts.
		if(btn_name == "pop_x"){
			transform.localScale = new Vector3(0.85f,0.85f,0.85f );
		}
		if( mouse_in_chk && btn_name == "pop_x"){
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.pop_close_sound); 
			select_scroll.select_pop_up = false;

		}

		if(btn_name == "pop_play"){
			transform.localScale = new Vector3(0.5f,0.5f, 0.5f);
		}

		if( mouse_in_chk && btn_name == "pop_play"){


			// The counter lives in Game_manager and is copied to PlayerPrefs under
			// "GAME_PLAY_TIME" so the stored value follows every successful play click.
			Game_manager.game_play_time ++;


			PlayerPrefs.SetInt("GAME_PLAY_TIME" ,Game_manager.game_play_time);


			// With the collider off, no further mouse events reach this button, so a second click
			// cannot count again; go_sound_play_2 turns it back on 1.3 seconds later (a 0.3 s wait
			// plus a 1 s wait).
			this_BoxCollider2D.enabled = false;

			select_scroll.start_btn_click = true;

	
			Game_manager.alpha_target_full = 1;
			Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.btn_click_sound); 
			Game_manager.restart = true;



	

			// Both coroutines run side by side from this moment: the voice clip plays at 0.3 s and
			// the go sound at 0.6 s, each through the shared audio source with PlayOneShot, so the
			// clips can overlap.
			StartCoroutine("go_sound_play");
			StartCoroutine("go_sound_play_2");


			// Setting the color to (0,0,0,0) makes the marker fully transparent rather than
			// disabling its object. Only the renderer whose name equals player_select_name
			// changes; a name outside these twenty hides nothing.
			if(Game_manager.player_select_name == "lion"){
				get_new_lion__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "tiger"){
				get_new_tiger__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "bear"){
				get_new_bear__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "panda"){
				get_new_panda__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "hippo"){
				get_new_hippo__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "elephant"){
				get_new_elephant__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "dog"){
				get_new_dog__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "cat"){
				get_new_cat__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "fox"){
				get_new_fox__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "chicken"){
				get_new_chicken__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "duck"){
				get_new_duck__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "mouse"){
				get_new_mouse__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "chipmunk"){
				get_new_chipmunk__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "rabbit"){
				get_new_rabbit__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "cow"){
				get_new_cow__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "pig"){
				get_new_pig__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "sheep"){
				get_new_sheep__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "deer"){
				get_new_deer__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "wildpig"){
				get_new_wildpig__SpriteRenderer.color = new Color(0,0,0,0);
			}
			if(Game_manager.player_select_name == "men"){
				get_new_men__SpriteRenderer.color = new Color(0,0,0,0);
			}

		}



	}

	/// <summary>
	/// Shrinks the pressed button as visual feedback; OnMouseUp restores the larger scale.
	/// </summary>
	void OnMouseDown(){

		if(btn_name == "pop_x"){
			transform.localScale = new Vector3(0.7f,0.7f,0.7f );
		}
		if(btn_name == "pop_play"){
			transform.localScale = new Vector3(0.45f,0.45f, 0.45f);
		}
			


	}






	/// <summary>
	/// Plays the go sound 0.6 s after the play click.
	/// </summary>
	IEnumerator go_sound_play() {


		yield return new WaitForSeconds(0.6f);
		Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.go_sound); 

	}


	IEnumerator go_sound_play_2() {


		yield return new WaitForSeconds(0.3f);
		Game_manager.audio_manager__AudioSource.PlayOneShot(Game_manager.audio_manager_audio_manager.go_voice_sound); 


		// Re-enables the collider that OnMouseUp disabled, 1.3 s after the click in total; it
		// fetches the component again, which is the same collider cached in this_BoxCollider2D.
		yield return new WaitForSeconds(1f);
		GetComponent<BoxCollider2D>().enabled = true;
	}

}
