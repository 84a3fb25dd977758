/*
 * Runs the opening splash. A coroutine steps game_state through logo fade-in, logo fade-out and
 * title fade-in, compares a version number fetched over HTTP, then loads the drag_run scene
 * asynchronously. Update reads game_state each frame to fade sprites. It also picks the loading
 * bar frame, first from a fake counter and then from the real progress the coroutine writes to
 * loading_true.
 */
using UnityEngine;
using System.Collections;

public class logo_loading : MonoBehaviour {

	public GameObject camera_obj;
	public GameObject logo_obj;
	public GameObject title_obj;
	public GameObject loading_obj;
	public GameObject title_africa_obj;
	public GameObject title_africa_fire_obj;
	public GameObject version_pop;

	private int this_version;
	private string new_version;
	private int target_alpha;
	private string game_state;
	private SpriteRenderer logo_obj__SpriteRenderer;
	private SpriteRenderer title_obj__SpriteRenderer;
	private SpriteRenderer title_africa_obj__SpriteRenderer;
	private SpriteRenderer loading_bar_SpriteRenderer;
	private loading_bar loading_bar__loading_bar;
	private int sound_on_off;
	private int loading_int;
	private int loading_fake;
	private int loading_true;

	void Start(){
		this_version = 7;
		// PlayerPrefs.GetInt returns 0 for a missing key, and 0 is the value that lets the logo
		// sound play.
		sound_on_off = PlayerPrefs.GetInt("SOUND_ON_OFF");
		game_state = "";
		camera_obj.SetActive (false);
		logo_obj__SpriteRenderer = logo_obj.GetComponent<SpriteRenderer> ();
		title_obj__SpriteRenderer = title_obj.GetComponent<SpriteRenderer> ();
		title_africa_obj__SpriteRenderer = title_africa_obj.GetComponent<SpriteRenderer> ();
		// All three sprites start fully transparent, and Update only lerps alpha while forcing RGB
		// to white.
		logo_obj__SpriteRenderer.color = new Color (0f, 0f, 0f, 0f);
		title_obj__SpriteRenderer.color = new Color (0f, 0f, 0f, 0f);
		title_africa_obj__SpriteRenderer.color = new Color (0f, 0f, 0f, 0f);
		loading_bar_SpriteRenderer = GameObject.Find ("loadingbar").GetComponent<SpriteRenderer> ();
		loading_bar__loading_bar = GameObject.Find ("loadingbar").GetComponent<loading_bar> ();
		loading_obj.SetActive (false);

		StartCoroutine (logo_start ());
	}
	void Update(){
		if (game_state == "logo_in") {
			// Each frame closes deltaTime*5 of the remaining gap. At 25 fps that is 0.2 of it, so
			// the fade eases out instead of ending at a fixed time.
			logo_obj__SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (logo_obj__SpriteRenderer.color.a, 1f, Time.deltaTime * 5f));
		}
		if (game_state == "logo_out") {
			logo_obj__SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (logo_obj__SpriteRenderer.color.a, 0f, Time.deltaTime * 5f));
		}
		if (game_state == "title_in") {
			title_africa_obj__SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (title_africa_obj__SpriteRenderer.color.a, 1f, Time.deltaTime * 5f));
			title_obj__SpriteRenderer.color = new Color (1f, 1f, 1f, Mathf.Lerp (title_obj__SpriteRenderer.color.a, 1f, Time.deltaTime * 5f));
		}
		if (game_state == "loading_in") {
			loading_obj.SetActive (true);
			// While the index is below 1, loading_fake grows one per frame and is scaled by 0.1,
			// so six frames give 0.6, which rounds to 1. After that the bar follows loading_true
			// and never moves backwards.
			if (loading_int < 1 && loading_int <= 20) {
				loading_fake++;
				loading_int = Mathf.RoundToInt (loading_fake * 0.1f);
			} else {
				loading_int = Mathf.Max (loading_int, loading_true);
			}
			print (loading_int);
			// Rounded progress*10 runs from 0 to 10, so loading_bar_img needs at least 11 sprites.
			loading_bar_SpriteRenderer.sprite = loading_bar__loading_bar.loading_bar_img [loading_int];
		}
	}
	IEnumerator logo_start() {
		yield return new WaitForSeconds (0.5f);
		camera_obj.SetActive (true);
		game_state = "logo_in";
		if (sound_on_off == 0) {
			logo_obj.GetComponent<AudioSource> ().enabled = true;
		}
		yield return new WaitForSeconds (1f);
		game_state = "logo_out";
		yield return new WaitForSeconds (0.5f);
		game_state = "title_in";
		logo_obj__SpriteRenderer.color = new Color (0f, 0f, 0f, 0f);
		yield return new WaitForSeconds (0.5f);
		WWW w = new WWW("http://www.studio.example/apk/africa_v_chk.txt");
		yield return w;
		// A failed request is only logged, and startup goes on to loading.
		if (w.error != null) {
			Debug.Log("Error .. " + w.error);
		} else {
			new_version = System.Text.RegularExpressions.Regex.Replace (w.text, @"\D", string.Empty);

			print (new_version);
			// A mismatch in either direction pauses the game and moves version_pop to x = 0. With
			// timeScale at 0 the scaled WaitForSeconds below does not elapse, so loading waits
			// until time resumes.
			if (this_version != int.Parse (new_version)) {
				print ("need update!!");
				Time.timeScale = 0f;
				version_pop.transform.position = new Vector3 (0f, version_pop.transform.position.y, version_pop.transform.position.z);
			} else {
				print ("new version!!");
			}
		}
		yield return new WaitForSeconds (0.5f);
		game_state = "loading_in";

		AsyncOperation async = Application.LoadLevelAsync ("drag_run");

		// Yielding once per frame, the loop copies rounded progress*10 into loading_true for
		// Update to draw.
		while(!async.isDone){        
			float progress = async.progress*10f;        
			int pRounded = Mathf.RoundToInt(progress);
			loading_true = pRounded;
			print (pRounded);
			yield return true;
		}
	}
}
