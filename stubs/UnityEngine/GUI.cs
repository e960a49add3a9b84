// Stand-in for the engine's immediate-mode GUI: it draws no pixels. Labels, boxes and buttons write
// their text into the frame's screen text, which the start prints; a button returns true in the
// frame after the start clicks its caption.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public struct Rect
	{
		public Rect(float x, float y, float width, float height) { }
	}

	public class GUIStyle { }

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		internal static StringBuilder text = new StringBuilder();
		internal static HashSet<string> clicks = new HashSet<string>();

		public static void Label(Rect position, string text) => Draw(text);

		public static void Label(Rect position, string text, GUIStyle style) => Draw(text);

		public static void Box(Rect position, string text) => Draw(text);

		public static bool Button(Rect position, string text)
		{
			Draw("[" + text + "]");
			return clicks.Contains(text);
		}

		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) => selected;

		public static void DragWindow() { }

		static void Draw(string line)
		{
			if (line != "") text.AppendLine(line);
		}
	}

	public static class GUILayout
	{
		public static bool Button(string text) => GUI.Button(new Rect(), text);
	}
}
