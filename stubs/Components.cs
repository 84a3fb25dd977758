// Stand-in for the Unity engine (UnityEngine): sprites, colliders, sound, animation, textures and the
// phone's Android calls, written from what the game's scripts call. It is not Unity's code.
using System.IO;
using System.Linq;
using StbImageWriteSharp;

namespace UnityEngine
{
	// A blank placeholder image with a name.
	public sealed class Sprite : Object
	{
		public Sprite (string name) { this.name = name; }
	}

	public sealed class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Collider2D : Behaviour
	{
	}

	public sealed class BoxCollider2D : Collider2D
	{
	}

	public sealed class CircleCollider2D : Collider2D
	{
	}

	public sealed class PolygonCollider2D : Collider2D
	{
	}

	// A blank placeholder sound with a name.
	public sealed class AudioClip : Object
	{
		public AudioClip (string name) { this.name = name; }
	}

	public sealed class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
			if (enabled && gameObject.activeInHierarchy)
				Engine.Log ("sound: " + clip?.name);
		}
	}

	public sealed class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play only sets the flag and returns true; Unity starts the clip, returns false when
		/// there is none, and clears isPlaying when the clip ends.
		/// </summary>
		public bool Play () { isPlaying = true; return true; }
		public void Stop () { isPlaying = false; }
	}

	public sealed class ParticleSystem : Component
	{
	}

	public enum TextureFormat { RGB24 }

	public sealed class Texture2D : Object
	{
		readonly int width, height;
		readonly byte[] pixels;

		public Texture2D (int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		// No renderer here: the screen reads as blank pixels.
		public void ReadPixels (Rect source, int destX, int destY) { System.Array.Clear (pixels); }
		public void Apply () { }

		public byte[] EncodeToPNG ()
		{
			using (var stream = new MemoryStream ()) {
				new ImageWriter ().WritePng (pixels, width, height, ColorComponents.RedGreenBlue, stream);
				return stream.ToArray ();
			}
		}
	}

	// The phone's Android: each call is printed.
	public class AndroidJavaObject
	{
		readonly string class_name;

		public AndroidJavaObject (string className, params object[] args)
		{
			class_name = className;
			Engine.Log ("android: new " + className + "(" + Args (args) + ")");
		}

		AndroidJavaObject (string className, bool quiet) { class_name = className; }

		public override string ToString () { return class_name; }

		public void Call (string methodName, params object[] args) { Print (methodName, args); }
		public T Call<T> (string methodName, params object[] args) { Print (methodName, args); return Result<T> (methodName); }
		public T CallStatic<T> (string methodName, params object[] args) { Print (methodName, args); return Result<T> (methodName); }
		public T GetStatic<T> (string fieldName) { return Result<T> (fieldName); }

		void Print (string method, object[] args) { Engine.Log ("android: " + class_name + "." + method + "(" + Args (args) + ")"); }
		static string Args (object[] args) { return string.Join (", ", args.Select (a => a?.ToString ())); }

		/// <summary>
		/// Unity returns what the Java call gives back; here a string result is the method or field
		/// name itself, and otherwise a new silent object named after it.
		/// </summary>
		static T Result<T> (string name)
		{
			if (typeof(T) == typeof(string))
				return (T)(object)name;
			return (T)(object)new AndroidJavaObject (name, true);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }
	}
}
