// Stand-in for Unity 4's immediate-mode GUI and screen: each draw is recorded for the host, and a
// button reports the pending click that falls inside it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width => 800;
		public static int height => 480;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		static readonly Stack<Rect> groups = new Stack<Rect> ();
		public static GUISkin skin;

		internal static void Reset () => groups.Clear ();

		/// <summary>The rect moved by the open group.</summary>
		static Rect Place (Rect rect) => groups.Count == 0 ? rect : new Rect (rect.x + groups.Peek ().x, rect.y + groups.Peek ().y, rect.width, rect.height);

		public static void DrawTexture (Rect position, Texture image) => Engine.Draw ("texture", image?.name, Place (position));

		public static void Box (Rect position, string text, GUIStyle style) => Engine.Draw ("box", style.name, Place (position));

		/// <summary>True for the first button under a pending click.</summary>
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect rect = Place (position);
			Engine.Draw ("button", style.name, rect);
			return Engine.Clicked (rect);
		}

		public static void BeginGroup (Rect position) => groups.Push (Place (position));

		public static void EndGroup () => groups.Pop ();
	}
}
