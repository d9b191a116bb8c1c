// Stand-in for the rest of Unity 4 that the scripts call: time, input, assets, animation, sound,
// saved preferences, the application, the phone's spinner and the editor's debug drawing. What a
// phone would show or play becomes a console line.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime;
	}

	public enum KeyCode
	{
		Escape, F1, F2, F3
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		internal static readonly HashSet<string> buttons = new HashSet<string> ();

		public static bool GetKeyDown (KeyCode key) => keys.Contains (key);

		public static bool GetButtonDown (string buttonName) => buttons.Contains (buttonName);
	}

	public class Material : Object
	{
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class Resources
	{
		/// <summary>A texture for a file of that name under Resources/ beside the build, else null.</summary>
		public static Object Load (string path)
		{
			string folder = Path.Combine (System.AppContext.BaseDirectory, "Resources");
			bool found = Directory.Exists (folder) && Directory.GetFiles (folder, path + ".*").Length > 0;
			return found ? new Texture2D { name = path } : null;
		}
	}

	public class AnimationClip : Object
	{
	}

	public enum PlayMode
	{
		StopSameLayer, StopAll
	}

	public class Animation : Behaviour
	{
		/// <summary>The clip last played, for the host's scene listing.</summary>
		public string playing { get; private set; }

		public bool Play (string animation, PlayMode mode)
		{
			playing = animation;
			return true;
		}

		public void CrossFade (string animation, float fadeLength, PlayMode mode) => playing = animation;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play () => Engine.Output ("sound " + clip?.name);

		public void PlayOneShot (AudioClip clip, float volumeScale) => Engine.Output ("sound " + clip?.name);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>Kept in a file in the working directory, written by Save.</summary>
	public static class PlayerPrefs
	{
		static string file = "playerprefs.txt";
		static Dictionary<string, string> values;

		/// <summary>The host's: where the preferences live; setting it reads them anew.</summary>
		public static string path {
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, string> Values => values ??= File.Exists (file)
			? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (p => p [0], p => p [1])
			: new Dictionary<string, string> ();

		public static int GetInt (string key, int defaultValue = 0) => Values.TryGetValue (key, out string v) && int.TryParse (v, out int i) ? i : defaultValue;

		public static void SetInt (string key, int value) => Values [key] = value.ToString ();

		public static string GetString (string key, string defaultValue = "") => Values.TryGetValue (key, out string v) ? v : defaultValue;

		public static void Save () => File.WriteAllLines (file, Values.Select (p => p.Key + "\t" + p.Value));
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel (int index) => Engine.pendingLevel = index;

		public static void LoadLevel (string name)
		{
			int index = Engine.IndexOf (name);
			if (index < 0) {
				Engine.Output ("error: no scene named '" + name + "' in the build");
			} else {
				LoadLevel (index);
			}
		}

		public static void OpenURL (string url) => Engine.Output ("url " + url);

		public static void Quit ()
		{
			Engine.Output ("quit");
			Engine.quit = true;
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator () => Engine.Output ("spinner");
	}

	public class AndroidJavaObject
	{
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
	}

	/// <summary>Editor aids: they draw nothing here.</summary>
	public static class Debug
	{
		public static void DrawLine (Vector3 start, Vector3 end, Color color, float duration)
		{
		}
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawWireSphere (Vector3 center, float radius)
		{
		}
	}
}
