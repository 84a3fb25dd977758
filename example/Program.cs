// The game's start: plays the Unity host's part. It builds the scenes, runs the frames and turns typed
// commands into touches, keys and contacts (see README).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	static void Main ()
	{
		// The invariant culture makes float.Parse and printed numbers use a dot on any machine, so
		// "wait 0.5" means half a second.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Relative paths the game uses resolve inside this absolute device folder, whose
		// screenshots folder exists before anything writes there.
		string device = Path.GetFullPath (Environment.GetEnvironmentVariable ("AFRICA_DEVICE") ?? "device");
		Directory.CreateDirectory (Path.Combine (device, "mnt/sdcard/Pictures/Screenshots"));
		Directory.SetCurrentDirectory (device);

		// Set before the first load so that a scene the game requests later is built through
		// Scenes.Load after Engine.Frame removes the old objects.
		Engine.SceneLoader = Scenes.Load;
		Scenes.Load ("logo");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w [0].StartsWith ("#"))
				continue;
			Console.WriteLine ("> " + line.Trim ());
			try {
				if (!Command (w))
					break;
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine ("? " + line.Trim ());
			}
		}
	}

	static bool Command (string[] w)
	{
		switch (w [0]) {
		case "frames": Run (int.Parse (w [1])); break;
		// "wait 0.5" runs Math.Round(30) = 30 frames; "wait 0.01" rounds 0.6 up to 1.
		case "wait": Run ((int)Math.Round (float.Parse (w [1]) * 60)); break;
		// Press and release happen in the same frame, with no Update between them; down, frames
		// and up hold a touch.
		case "tap":
			if (Touch (w [1]) is GameObject obj) {
				Touches.Down (obj);
				Touches.Up ();
			}
			break;
		case "down":
			if (Touch (w [1]) is GameObject held)
				Touches.Down (held);
			break;
		case "move": Input.mousePosition = Input.mousePosition + new Vector3 (float.Parse (w [1]), float.Parse (w [2]), 0); break;
		case "up": Touches.Up (); break;
		// Any word after key presses Escape.
		case "key": Input.PressKey (KeyCode.Escape); break;
		case "hit":
			GameObject a = Touch (w [1]), b = Touch (w [2]);
			if (a != null && b != null)
				Touches.Hit (a, b);
			break;
		case "focus":
			// The script list is copied so calls that change objects can't break the loop, and
			// each object is rechecked since an earlier call may deactivate it; "on" gives true,
			// any other word false.
			foreach (MonoBehaviour script in Engine.Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.Components.OfType<MonoBehaviour> ()).ToList ())
				if (script.enabled && script.gameObject.activeInHierarchy)
					Engine.Call (script, "OnApplicationFocus", w [1] == "on");
			break;
		case "show": Show (string.Join (" ", w.Skip (1))); break;
		case "state": State (); break;
		case "prefs":
			foreach (var key in PlayerPrefs.All.OrderBy (k => k.Key))
				Console.WriteLine (key.Key + " " + key.Value);
			break;
		case "quit": return false;
		default: Console.WriteLine ("? " + string.Join (" ", w)); break;
		}
		return true;
	}

	static void Run (int frames)
	{
		for (int i = 0; i < frames && !Engine.quit; i++)
			Engine.Frame ();
	}

	static GameObject Find (string name)
	{
		// The scan over every object catches an object by that name that GameObject.Find does not
		// return.
		return GameObject.Find (name) ?? Engine.Objects.FirstOrDefault (o => o.name == name);
	}

	// The object a finger or a contact reaches: it must be active, with its collider on.
	static GameObject Touch (string name)
	{
		// Among objects sharing a name, such as the pause and end panels' retry buttons, a
		// touchable one wins; the plain lookup only feeds the error message.
		GameObject obj = Engine.Objects.FirstOrDefault (o => o.name == name && Touches.Touchable (o)) ?? Find (name);
		if (obj == null)
			Console.WriteLine (name + ": no such object");
		else if (!Touches.Touchable (obj))
			Console.WriteLine (name + ": not touchable");
		else
			return obj;
		return null;
	}

	static void Show (string name)
	{
		GameObject obj = Find (name);
		if (obj == null) {
			Console.WriteLine (name + ": no such object");
			return;
		}
		Transform t = obj.transform;
		Quaternion q = t.rotation;
		// Rotation about z from the quaternion: a 90° turn, q = (0, 0, 0.7071, 0.7071), gives
		// atan2(1, 0) = 90.
		double angle = Math.Atan2 (2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.y * q.y + q.z * q.z)) * 180 / Math.PI;
		var sprite = obj.GetComponent<SpriteRenderer> ();
		var colliders = obj.Components.OfType<Collider2D> ().ToList ();
		// collider is on if any Collider2D is enabled; scripts lists the other Behaviours, with an
		// Animation's play state in place of on or off; a count above 1 flags duplicate names.
		Console.WriteLine (string.Format ("{0} active={1} position={2} rotation={3:0.##} scale={4} sprite={5} color={6} collider={7} scripts={8} count={9}",
			name, obj.activeInHierarchy, t.position, angle, t.localScale, sprite?.sprite?.name ?? "none", sprite?.color,
			colliders.Count == 0 ? "none" : colliders.Any (c => c.enabled) ? "on" : "off",
			string.Join (",", obj.Components.OfType<Behaviour> ().Where (b => !(b is Collider2D)).Select (b => b.GetType ().Name + (b is Animation a ? (a.isPlaying ? ":playing" : ":stopped") : b.enabled ? ":on" : ":off"))),
			Engine.Objects.Count (o => o.name == name)));
	}

	static void State ()
	{
		// Owned animals are the true public static bool fields ending in _get, except magnet_get,
		// printed without the suffix.
		string owned = string.Join (",", typeof(Game_manager).GetFields (BindingFlags.Public | BindingFlags.Static)
			.Where (f => f.Name.EndsWith ("_get") && f.Name != "magnet_get" && f.FieldType == typeof(bool) && (bool)f.GetValue (null)).Select (f => f.Name.Replace ("_get", "")));
		Console.WriteLine ("coins " + Game_manager.game_coin);
		Console.WriteLine ("hp " + Game_manager.hp_num.ToString ("0.##"));
		Console.WriteLine ("best " + Game_manager.best_score);
		Console.WriteLine ("playing " + Game_manager.game_playing);
		Console.WriteLine ("animal " + Game_manager.player_select_name + " num " + Game_manager.player_select_name_num + " speed " + Game_manager.star_speed + " physical " + Game_manager.star_physical);
		Console.WriteLine ("data " + Game_manager.player_data_1 + " " + Game_manager.player_data_2 + " " + Game_manager.player_data_3);
		Console.WriteLine ("animals " + Game_manager.player_get_num + " owned " + owned);
		Console.WriteLine ("plays " + Game_manager.game_play_time);
		Console.WriteLine ("language " + Game_manager.sysLanguage);
		Console.WriteLine ("sound " + Game_manager.sound_on_off + " music " + Game_manager.music_on_off);
		Console.WriteLine ("timeScale " + Time.timeScale);
	}
}
