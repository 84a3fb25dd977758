// The game's two scenes, built in code the way the Unity scenes would hold them: every object a script
// finds by name, every public field wired to the object the code means. Sprites and sounds are blank
// placeholders named after their field and index.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// The order sets each button's place on the select screen, and every name must match a public
	/// field name + "_btn" in select_scroll, which DragRun fills by reflection: lion goes to
	/// lion_btn.
	/// </summary>
	static readonly string[] animals = { "lion", "tiger", "bear", "panda", "hippo", "elephant", "dog", "cat", "fox", "chicken",
		"duck", "mouse", "chipmunk", "rabbit", "cow", "pig", "sheep", "deer", "wildpig", "men" };

	// How many placeholders each sprite array holds: as many as the scripts index.
	static readonly Dictionary<string, int> lengths = new Dictionary<string, int> {
		{ "hp_img", 1500 }, { "trap_img", 45 }, { "water_img", 45 }, { "ani_img", 50 }, { "btn_img", 13 },
		{ "img_num", 6 }, { "loading_bar_img", 11 }, { "helico_img", 2 }, { "player_img", 121 }, { "get_player_img", 120 },
	};

	/// <summary>
	/// Program calls this for the first scene and Engine calls it as SceneLoader once the old
	/// scene's objects are gone; an unknown name builds nothing, and Placeholders runs last so it
	/// sees every script the build added.
	/// </summary>
	public static void Load (string scene)
	{
		if (scene == "logo")
			Logo ();
		if (scene == "drag_run")
			DragRun ();
		Placeholders ();
	}

	/// <summary>
	/// Every object gets a SpriteRenderer, so Show can report a sprite and colour for any of them;
	/// the position is set before the parent is assigned.
	/// </summary>
	static GameObject New (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var obj = new GameObject (name);
		obj.transform.position = new Vector3 (x, y, z);
		obj.transform.parent = parent?.transform;
		obj.AddComponent<SpriteRenderer> ();
		return obj;
	}

	/// <summary>
	/// The BoxCollider2D is what makes an object Touchable, so only objects built here, or given a
	/// collider later, can be tapped, held or hit.
	/// </summary>
	static GameObject Button (string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject obj = New (name, parent, x, y);
		obj.AddComponent<BoxCollider2D> ();
		return obj;
	}

	/// <summary>
	/// The wire action runs right after AddComponent, before any frame, so the fields it sets are
	/// in place when the script's Start runs; the component is returned so calls can chain through
	/// .gameObject.
	/// </summary>
	static T Add<T> (this GameObject obj, Action<T> wire = null) where T : Component, new()
	{
		T c = obj.AddComponent<T> ();
		wire?.Invoke (c);
		return c;
	}

	/// <summary>
	/// Only public fields still null are filled, so arrays set while wiring are kept; objects that
	/// start inactive, like ad_box's children, are covered as well.
	/// </summary>
	static void Placeholders ()
	{
		foreach (MonoBehaviour script in Engine.Objects.SelectMany (o => o.Components.OfType<MonoBehaviour> ()))
			foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				if (f.FieldType == typeof(AudioClip) && f.GetValue (script) == null)
					f.SetValue (script, new AudioClip (f.Name));
				if (f.FieldType == typeof(Sprite[]) && f.GetValue (script) == null) {
					// A sprite array not listed in lengths gets 10 placeholders; hp_img gets 1500,
					// named hp_img_0 to hp_img_1499.
					int n = lengths.TryGetValue (f.Name, out int length) ? length : 10;
					f.SetValue (script, Placeholder (f.Name, n));
				}
			}
	}

	static void Logo ()
	{
		GameObject camera = New ("Main Camera", null, 0, 0, -10);
		camera.Add<Camera> ();
		GameObject logo = New ("logo");
		// With its AudioSource disabled, PlayOneShot on it prints nothing.
		logo.Add<AudioSource> ().enabled = false;
		GameObject title = New ("title");
		title.Add<language_script> ();
		GameObject africa = New ("title_africa"), fire = New ("title_africa_fire");
		GameObject loading = New ("loading");
		New ("loadingbar", loading).Add<loading_bar> ();
		// The version popup's yes and cancel buttons share their names with the exit popup's in
		// the run scene, but the two never exist at once since a load removes every object first.
		GameObject pop_version = New ("pop_version", null, 20);
		Button ("yes", pop_version, 20).Add<btn_version> (s => s.btn_name = "yes");
		Button ("cancel", pop_version, 20).Add<btn_version> (s => s.btn_name = "cancel");
		// Built last so every object it holds already exists when the wire action runs.
		New ("logo_manager").Add<logo_loading> (s => {
			s.camera_obj = camera; s.logo_obj = logo; s.title_obj = title; s.loading_obj = loading;
			s.title_africa_obj = africa; s.title_africa_fire_obj = fire; s.version_pop = pop_version;
		});
	}

	static void DragRun ()
	{
		New ("Main Camera", null, 0, 0, -20).Add<Camera> (c => c.orthographicSize = 4.7f);
		GameObject mom = New ("mom");
		// audio_manager is an AudioSource plus its script on one object; trap's wiring finds it
		// again by name with GameObject.Find.
		New ("audio_manager").Add<AudioSource> ().gameObject.Add<audio_manager> (s => s.player = mom);
		New ("music_manager").Add<AudioSource> ();

		// The settings screen: sound, music, cloud save and Google Play buttons.
		GameObject setup_ui = New ("setup_ui", null, -50);
		// The option buttons get no collider, so taps can't reach them.
		GameObject option_btn = New ("option_btn", null, -56), option_btn_2 = New ("option_btn_2", null, -56);
		Button ("sound_1", setup_ui, -50).Add<btn_sound_on_off> (s => s.btn_name = "sound_btn");
		Button ("music_1", setup_ui, -50).Add<btn_sound_on_off> (s => s.btn_name = "music_btn");
		Button ("setup_close", setup_ui, -50).Add<btn_setup_ui_close> (s => { s.setup_ui = setup_ui; s.option_btn = option_btn; });
		Button ("load_btn", setup_ui, -50).Add<cloudsave_script> (s => s.btn_name = "load_btn");
		Button ("edit_btn", setup_ui, -50).Add<cloudsave_script> (s => s.btn_name = "edit_btn");
		Button ("sign_btn", setup_ui, -50).Add<btn_sign> ();
		Button ("archive_btn", setup_ui, -50).Add<btn_archive> ();
		Button ("ranking_btn", setup_ui, -50).Add<btn_ranking> ();

		GameObject black_bg_full = New ("black_bg_full"), black_bg = New ("black_bg"), crash_bg = New ("crash_bg");
		// black_bg_pop is a Button with a fully transparent colour, so it can be touched while it
		// shows nothing.
		GameObject black_bg_pop = Button ("black_bg_pop");
		black_bg_pop.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject black_full_end_ui = New ("black_full_end_ui");
		black_full_end_ui.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);

		// The runner and what follows it.
		mom.Add<CircleCollider2D> ();
		// mom got its CircleCollider2D above, so hit commands can name it; head and the two
		// pos_chk objects have no collider.
		GameObject head = New ("head"), pos_chk = New ("pos_chk"), pos_chk_2 = New ("pos_chk_2");
		GameObject tracks = New ("tracks"), smoke = New ("smoke"), start_gate = New ("start_gate", null, 0, -2.85f);
		tracks.Add<tracks> (s => s.player_obj = mom);
		smoke.Add<smoke_script> (s => s.player_obj = mom);
		GameObject magnet = Button ("magnet");
		magnet.Add<magnet_script> ();
		GameObject audio = GameObject.Find ("audio_manager");
		GameObject trap = New ("trap");
		trap.Add<trap_script> (s => { s.player = mom; s.audio_manager_obj = audio; });
		New ("water").Add<water_script> (s => s.player_head = head);
		GameObject zeep = New ("zeep", null, 0, -4.8f);
		// zeep carries two colliders; Touches.Hit uses only the first enabled one it finds on an
		// object.
		zeep.Add<PolygonCollider2D> ();
		zeep.Add<CircleCollider2D> ();

		// The field: coins, hearts, obstacles, water, ground sounds, moving logs and traps.
		GameObject coin_folder = New ("coin_folder"), heart_folder = New ("heart_folder"), food_folder = New ("food_folder");
		// Coins sit at y 4, 8 and 12 under coin_folder, each with a CircleCollider2D so it can be
		// hit; heart_1 gets one too, food_1 does not.
		for (int i = 1; i <= 3; i++)
			New ("coin_" + i, coin_folder, 0, 4 * i).Add<CircleCollider2D> ().gameObject.Add<item_coin_script> (s => s.player_obj = mom);
		New ("heart_1", heart_folder, 1, 10).Add<CircleCollider2D> ().gameObject.Add<heart_script> (s => s.player_obj = mom);
		New ("food_1", food_folder, -1, 12).Add<item_food> ();
		string[] obstacles = { "tree", "tree_2", "tree_3", "tree_4", "tree_5", "tree_6", "tree_7", "tree_3_col", "stone", "stone_2", "stone_3", "stone_4",
			"wall", "rock", "rock_col", "cactus", "tent", "bonus", "water_1", "water_2", "foot_sound_1", "foot_sound_2" };
		// Obstacles alternate sides and climb 5 apart: tree at (-3, 15), tree_2 at (3, 20), up to
		// foot_sound_2, index 21, at (3, 120); as Buttons they all have colliders for hit
		// commands.
		for (int i = 0; i < obstacles.Length; i++)
			Button (obstacles [i], null, i % 2 == 0 ? -3 : 3, 15 + 5 * i);
		Button ("wood_moving", null, 0, 30).Add<wood_move> (s => s.player_obj = mom);
		Button ("trap_land", null, 2, 40).Add<trap_land_script> ();
		GameObject cloud_1 = New ("cloud_1", null, 40), cloud_2 = New ("cloud_2", null, 40), cloud_3 = New ("cloud_3", null, 40);
		New ("clouds").Add<cloud> (s => { s.player_obj = mom; s.cloud_1_obj = cloud_1; s.cloud_2_obj = cloud_2; s.cloud_3_obj = cloud_3; });

		// The run's gauges and hints.
		var hp = Enumerable.Range (1, 5).Select (i => New ("hp_" + i)).ToArray ();
		foreach (GameObject piece in hp)
			piece.Add<hp_script> ();
		// hp_1_obj to hp_5_obj take hp_1 to hp_5 in order.
		New ("hp_gauge").Add<hp_ani_script> (s => { s.hp_1_obj = hp [0]; s.hp_2_obj = hp [1]; s.hp_3_obj = hp [2]; s.hp_4_obj = hp [3]; s.hp_5_obj = hp [4]; });
		// Digit objects in units, tens, hundreds and thousands order, matching num_0 to num_1000
		// at coin_counter.
		var digits = new [] { "coin_num_0", "coin_num_10", "coin_num_100", "coin_num_1000" }.Select (n => New (n)).ToArray ();
		foreach (GameObject digit in digits)
			digit.Add<score_number> ();
		New ("coin_counter").Add<coin_script> (s => { s.num_0 = digits [0]; s.num_10 = digits [1]; s.num_100 = digits [2]; s.num_1000 = digits [3]; });
		GameObject arrow = New ("arrow"), arrow_guide = New ("arrow_guide");
		New ("arrow_hint").Add<arrow_script> (s => { s.player = mom; s.arrow = arrow; s.head = head; s.arrow_guide = arrow_guide; });
		GameObject j_btn = New ("j_btn"), j_bg = New ("j_bg");
		New ("joystick").Add<j_btn_script> (s => { s.j_btn = j_btn; s.j_bg = j_bg; s.mom_obj = mom; });
		New ("score_num").Add<score_num_script> ();
		New ("one_alert").Add<one_alert> ();

		// The animal select screen.
		GameObject select_player = New ("select_player", null, 0, 0, -9);
		GameObject scroll = New ("scroll", select_player);
		var buttons = new Dictionary<string, GameObject> ();
		// Each animal's button and its get_new_ marker share a spot: even indexes at x -1, odd at
		// x 1, each 0.5 lower; lion at (-1, 0), tiger at (1, -0.5), men, index 19, at (1, -9.5).
		for (int i = 0; i < animals.Length; i++) {
			string animal = animals [i];
			buttons [animal] = Button (animal, scroll, i % 2 == 0 ? -1 : 1, -i * 0.5f);
			buttons [animal].Add<player_select_btn> (s => s.btn_name = animal);
			New ("get_new_" + animal, scroll, i % 2 == 0 ? -1 : 1, -i * 0.5f);
		}
		// The random button is one more player_select_btn, named "random", above the grid at y 1.
		Button ("random", scroll, 0, 1).Add<player_select_btn> (s => s.btn_name = "random");
		New ("first_arrow", select_player).Add<first_arrow> ();
		Button ("get_btn", select_player).Add<get_btn> ();

		// The rewarded ad and its reward box.
		GameObject ad_box = New ("ad_box");
		// ad_box starts inactive, so get_500_btn inside it can't be touched until
		// unity_ads_chk.function_box_open activates it.
		ad_box.SetActive (false);
		Button ("get_500_btn", ad_box).Add<btn_get_500_btn> ();
		GameObject box_open = New ("box_open", ad_box), box_open_lock = New ("box_open_lock", ad_box), coin_earn_light = New ("coin_earn_light", ad_box);
		box_open.Add<Animation> ();
		box_open_lock.Add<Animation> ();
		New ("coin_earn", ad_box).Add<coin_earn> (s => { s.box_open = box_open; s.box_open_lock = box_open_lock; s.coin_earn_light = coin_earn_light; });
		New ("coin_earn_2", ad_box).Add<coin_earn_2> ();
		GameObject unity_ad_btn = Button ("unity_ad_btn", select_player);
		unity_ad_btn.Add<unity_ads_chk> (s => s.box_obj = ad_box);
		// Two scripts on one button: a touch sends each mouse message to both enabled scripts.
		unity_ad_btn.Add<btn_unity_ads> ();

		// The animal's popup with its name, face and stars, and the random popup.
		GameObject select_pop = New ("select_pop", null, -6), random_pop = New ("random_pop", null, 6);
		Button ("pop_x", select_pop, -6).Add<select_pop_btn> (s => s.btn_name = "pop_x");
		Button ("pop_play", select_pop, -6).Add<select_pop_btn> (s => s.btn_name = "pop_play");
		New ("pop_name", select_pop, -6).Add<player_pop_view> (s => s.obj_name = "name");
		// With player_img set to 21 sprites here, Placeholders keeps it instead of the 121 that
		// lengths names.
		New ("pop_face", select_pop, -6).Add<player_pop_view> (s => { s.obj_name = "face"; s.player_img = Placeholder ("player_img", 21); });
		var physical = Enumerable.Range (1, 5).Select (i => New ("physical_" + i, select_pop, -6)).ToArray ();
		var speed = Enumerable.Range (1, 5).Select (i => New ("speed_" + i, select_pop, -6)).ToArray ();
		GameObject star_skill = New ("star_skill", select_pop, -6);
		star_skill.Add<pop_star_skill_script> (s => {
			s.obj_name = "star";
			s.physical_1 = physical [0]; s.physical_2 = physical [1]; s.physical_3 = physical [2]; s.physical_4 = physical [3]; s.physical_5 = physical [4];
			s.speed_1 = speed [0]; s.speed_2 = speed [1]; s.speed_3 = speed [2]; s.speed_4 = speed [3]; s.speed_5 = speed [4];
		});
		// The random popup's buttons reuse btn_name pop_x and pop_play, so they act like the
		// select popup's under different object names.
		Button ("random_x", random_pop, 6).Add<select_pop_btn> (s => s.btn_name = "pop_x");
		Button ("random_play", random_pop, 6).Add<select_pop_btn> (s => s.btn_name = "pop_play");
		// select_scroll gets the same physical and speed stars as star_skill; its animal button
		// fields are filled by name from the buttons map.
		New ("select_scroll").Add<select_scroll> (s => {
			s.scroll_obj = scroll; s.black_bg = black_bg; s.black_bg_pop = black_bg_pop; s.black_bg_full = black_bg_full;
			s.select_pop_obj = select_pop; s.random_pop_obj = random_pop; s.select_player = select_player; s.star_skill = star_skill;
			foreach (string animal in animals)
				typeof(select_scroll).GetField (animal + "_btn").SetValue (s, buttons [animal]);
			for (int i = 1; i <= 5; i++) {
				typeof(select_scroll).GetField ("physical_" + i).SetValue (s, physical [i - 1]);
				typeof(select_scroll).GetField ("speed_" + i).SetValue (s, speed [i - 1]);
			}
		});

		// Drawing a new animal: the get popup, the helicopter and the net.
		GameObject get_pop = New ("get_pop", null, 30);
		GameObject get_start = New ("get_start", null, 0, -30);
		GameObject get_trap = New ("get_trap", get_start, 5, -25);
		get_trap.Add<Animation> ();
		GameObject particle = New ("particle", get_start, 0, -30);
		particle.Add<ParticleSystem> ();
		GameObject helico = New ("helico", get_start, 5, -25), get_light_1 = New ("get_light_1", get_start, 0, -42);
		helico.Add<helico_ani> ();
		GameObject get_player = New ("get_player", get_start, 10, -30), get_player_light = New ("get_player_light", get_start, 0, -30);
		var get_bg = Enumerable.Range (1, 3).Select (i => New ("get_bg_" + i, get_start, -1, -30)).ToArray ();
		// get_start_btn below is wired to the same get_trap net and particle objects as get_ani.
		get_start.Add<get_ani> (s => {
			s.helico = helico; s.trap = get_trap; s.get_bg_1 = get_bg [0]; s.get_bg_2 = get_bg [1]; s.get_bg_3 = get_bg [2]; s.particle = particle;
			s.get_light_1 = get_light_1; s.get_player_obj = get_player; s.get_player_light_rotation = get_player_light;
		});
		GameObject get_new_img = New ("get_new_img", get_player, 10, -30);
		GameObject get_player_name = New ("get_player_name", get_player, 10, -30), get_player_face = New ("get_player_face", get_player, 10, -30), get_player_body = New ("get_player_body", get_player, 10, -30);
		get_player_name.Add<get_player_random> (s => s.obj_name = "name");
		// The face and body get 20 sprites each here, where lengths would give 120, while the name
		// view, left null, is filled with 120 by Placeholders.
		get_player_face.Add<get_player_random> (s => { s.obj_name = "face"; s.get_player_img = Placeholder ("get_player_img", 20); });
		get_player_body.Add<get_player_random> (s => { s.obj_name = "body"; s.get_player_img = Placeholder ("get_player_img", 20); });
		Button ("get_start_btn", get_pop, 30).Add<get_start_btn> (s => {
			s.get_start_obj = get_start; s.get_new_img = get_new_img; s.get_player_name = get_player_name;
			s.get_player_face = get_player_face; s.get_player_body = get_player_body; s.particle = particle; s.trap = get_trap;
		});
		GameObject get_black_bg = New ("get_black_bg", get_start, 0, -30);
		Button ("btn_get_ok", get_start, 0, -32).Add<btn_get_ok> (s => { s.get_black_bg_obj = get_black_bg; s.get_start_obj = get_start; });
		New ("get_no_coin", null, 35);

		// Buying the zookeeper.
		GameObject get_zookeeper_pop = New ("get_zookeeper_pop", null, 25);
		Button ("btn_get_zookeeper", get_zookeeper_pop, 25).Add<btn_get_zookeeper> ();
		New ("get_men_get", null, 30, -31);
		New ("PRIZE_LIGHT_1_men", null, 30, -31);
		New ("PRIZE_LIGHT_2_men", null, -20, -40);

		// The exit popup, the runner's picture and the resume count.
		GameObject exit_pop = New ("exit_pop", null, 20);
		Button ("cancel", exit_pop, 20).Add<btn_exit> (s => s.btn_name = "cancel");
		Button ("yes", exit_pop, 20).Add<btn_exit> (s => s.btn_name = "yes");
		// The runner's picture uses the same get_player_random views as the draw screen, with 20
		// sprites each for body and face.
		GameObject pic_screen = New ("pic_screen", null, 0, 10);
		New ("pic_frame_bg", pic_screen, 0, 10);
		New ("player_pic_body", pic_screen, 0, 10).Add<get_player_random> (s => { s.obj_name = "body"; s.get_player_img = Placeholder ("get_player_img", 20); });
		New ("player_pic_face", pic_screen, 0, 10).Add<get_player_random> (s => { s.obj_name = "face"; s.get_player_img = Placeholder ("get_player_img", 20); });
		for (int i = 1; i <= 3; i++)
			New ("resume_" + i, null, 50);

		// The pause and end panels, and the pause button that is the option button on the menu.
		GameObject pause_ui = New ("pause_ui"), end_ui = New ("end_ui");
		// btn_ctr_game_manager is a Button so it can be touched, and it later carries
		// Game_manager.
		GameObject btn_ctr = Button ("btn_ctr_game_manager");
		GameObject pause_btn = Button ("btn_pause");
		// Shared wiring for every btn_pause: panel becomes pause_btn_obj, so buttons on pause_ui
		// point to pause_ui and those on end_ui to end_ui; select_scroll is looked up by name, so
		// this must run after the select screen is built.
		Action<btn_pause, GameObject> wire = (s, panel) => {
			s.pause_btn_obj = panel; s.mom_obj = mom; s.btn_ctr_game_manager_obj = btn_ctr; s.select_player = select_player;
			s.start_gate = start_gate; s.select_pop = select_pop; s.option_btn_obj = option_btn; s.option_btn_obj_2 = option_btn_2;
			s.setup_ui_obj = setup_ui; s.exit_pop_obj = exit_pop; s.black_pop_obj = black_bg_pop; s.select_pop_scroll = GameObject.Find ("select_scroll");
			s.select_pop_star_skill = star_skill; s.zeep_obj = zeep;
		};
		// retry and quit exist twice, on pause_ui and end_ui, so Program.Touch picks whichever is
		// touchable, which depends on which panel is active.
		foreach (string name in new [] { "resume", "retry", "quit" })
			Button (name, pause_ui).Add<btn_pause> (s => { wire (s, pause_ui); s.pause_btn_name = name; });
		foreach (string name in new [] { "retry", "quit" })
			Button (name, end_ui).Add<btn_pause> (s => { wire (s, end_ui); s.pause_btn_name = name; });
		Button ("end_screenshot", end_ui).Add<screen_shot> (s => s.btn_name = "end_screenshot");
		GameObject shine = New ("shine", end_ui);
		New ("new_rec", end_ui).Add<new_rec_script> (s => s.shine = shine);
		// The panels are switched off only after their buttons are built and wired, leaving them
		// in Engine.Objects for Placeholders and for later activation.
		pause_ui.SetActive (false);
		end_ui.SetActive (false);
		// The pause button gets the same btn_pause wiring with pause_ui as its panel, plus
		// btn_option_pause; both answer its touches.
		pause_btn.Add<btn_pause> (s => { wire (s, pause_ui); s.pause_btn_name = "pause_btn"; });
		pause_btn.Add<btn_option_pause> (s => s.player_obj = mom);

		// zeep is wired this late because it needs the pause and end panels, the Game_manager
		// object and the end screen cover, all built above.
		zeep.Add<zeep> (s => {
			s.pause_btn_obj = pause_ui; s.end_btn_obj = end_ui; s.player = mom; s.btn_ctr_game_manager = btn_ctr;
			s.start_gate = start_gate; s.black_full_end_ui_obj = black_full_end_ui; s.target = mom.transform;
		});
		mom.Add<player_ctr> (s => {
			s.tracks_obj = tracks; s.smoke_obj = smoke; s.zeep = zeep; s.coin_folder = coin_folder; s.heart_folder = heart_folder;
			s.food_folder = food_folder; s.start_gate = start_gate; s.head_obj = head; s.pos_chk_obj = pos_chk; s.pos_chk_obj_2 = pos_chk_2;
		});
		mom.Add<player_select> ();
		// Game_manager goes on btn_ctr_game_manager last, after every object it references exists;
		// Program.State prints its static fields.
		btn_ctr.Add<Game_manager> (s => {
			s.option_btn_obj = pause_btn; s.black_bg_full = black_bg_full; s.player = mom; s.btn = btn_ctr; s.tracks_obj = tracks;
			s.smoke_obj = smoke; s.magnet_obj = magnet; s.zeep = zeep; s.trap_obj = trap; s.crash_bg = crash_bg;
		});
	}

	static Sprite[] Placeholder (string field, int n)
	{
		// Sprites are named field_0 to field_{n-1}: Placeholder("helico_img", 2) gives
		// helico_img_0 and helico_img_1; n of 0 gives an empty array.
		return Enumerable.Range (0, n).Select (i => new Sprite (field + "_" + i)).ToArray ();
	}
}
