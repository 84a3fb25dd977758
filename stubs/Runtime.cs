// Stand-in for the Unity engine (UnityEngine): time, input, screen, camera, PlayerPrefs, Application,
// Debug, WWW and the yield instructions, written from what the game's scripts call. It is not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>
		/// Each frame counts as a fixed 1/60 second scaled by timeScale, unlike Unity, which
		/// measures the time the frame really took. For example, a timeScale of 0.5 gives 0.5 / 60
		/// ≈ 0.0083.
		/// </summary>
		public static float deltaTime { get { return timeScale / 60f; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition = new Vector3 (Screen.width / 2, Screen.height / 2, 0);
		internal static HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();

		// The host's side: the key is seen by GetKeyDown in the next frame.
		public static void PressKey (KeyCode key) { pressed.Add (key); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
	}

	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main {
			get {
				return Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
			}
		}
	}

	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static Dictionary<string, string> keys;

		// The prefs file, one key a line: KEY <tab> value.
		public static IReadOnlyDictionary<string, string> All { get { Load (); return keys; } }

		static void Load ()
		{
			if (keys != null)
				return;
			keys = new Dictionary<string, string> ();
			if (File.Exists (file))
				foreach (string line in File.ReadAllLines (file)) {
					string[] parts = line.Split ('\t');
					if (parts.Length == 2)
						keys [parts [0]] = parts [1];
				}
		}

		static void Set (string key, string value)
		{
			Load ();
			keys [key] = value;
			File.WriteAllLines (file, keys.Select (k => k.Key + "\t" + k.Value));
		}

		public static int GetInt (string key) { Load (); return keys.TryGetValue (key, out string v) && int.TryParse (v, out int i) ? i : 0; }
		public static float GetFloat (string key) { Load (); return keys.TryGetValue (key, out string v) && float.TryParse (v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f; }
		public static void SetInt (string key, int value) { Set (key, value.ToString (CultureInfo.InvariantCulture)); }
		public static void SetFloat (string key, float value) { Set (key, value.ToString (CultureInfo.InvariantCulture)); }
	}

	public enum SystemLanguage { English, Korean, Japanese, ChineseSimplified, ChineseTraditional, Russian }

	public static class Application
	{
		public static bool runInBackground;
		public static bool isEditor { get { return false; } }

		public static SystemLanguage systemLanguage {
			get {
				// The language comes from the LANG environment variable, not from the device. A
				// value such as "zh_HK" falls through to English.
				string lang = Environment.GetEnvironmentVariable ("LANG") ?? "";
				if (lang.StartsWith ("ko")) return SystemLanguage.Korean;
				if (lang.StartsWith ("ja")) return SystemLanguage.Japanese;
				if (lang.StartsWith ("zh_CN")) return SystemLanguage.ChineseSimplified;
				if (lang.StartsWith ("zh_TW")) return SystemLanguage.ChineseTraditional;
				if (lang.StartsWith ("ru")) return SystemLanguage.Russian;
				return SystemLanguage.English;
			}
		}

		public static void OpenURL (string url) { Engine.Log ("open url: " + url); }

		public static void Quit ()
		{
			Engine.Log ("application quit");
			Engine.quit = true;
		}

		public static AsyncOperation LoadLevelAsync (string name) { return Engine.LoadScene (name); }
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Log (message?.ToString ()); }
		public static void LogError (object message) { Engine.Log ("error: " + message); }
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
		/// <summary>
		/// Progress jumps from 0 to 1 when loading ends, unlike Unity, which also reports values in
		/// between while loading.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame
	{
	}

	public sealed class WWW
	{
		readonly Task<string> fetch;

		public WWW (string url) { fetch = Fetch (url); }

		static async Task<string> Fetch (string url)
		{
			using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) })
				return await client.GetStringAsync (url);
		}

		internal void Wait () { ((IAsyncResult)fetch).AsyncWaitHandle.WaitOne (); }
		public bool isDone { get { return fetch.IsCompleted; } }
		public string text { get { return fetch.IsCompletedSuccessfully ? fetch.Result : ""; } }
		public string error { get { return fetch.IsFaulted ? fetch.Exception.GetBaseException ().Message : fetch.IsCanceled ? "timed out" : null; } }
	}
}
