// Stand-in for the game engine's (UnityEngine 3.x) immediate-mode GUI. Nothing is drawn: each
// control is recorded with its absolute rectangle, text and background for the host to print,
// and a click from the host goes to the first enabled control drawn under it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public enum EventType { Repaint }

	/// <summary>The GUI event being handled: the host's one GUI pass a frame is its repaint.</summary>
	public class Event
	{
		public static Event current = new Event { type = EventType.Repaint };
		public EventType type;
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState
	{
		public Texture background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState onNormal = new GUIStyleState();
		public Font font;
		public TextAnchor alignment;
		public float fixedWidth;
		public float fixedHeight;
	}

	/// <summary>One control drawn in the last frame.</summary>
	public class GUIControl
	{
		public string kind;
		public Rect rect;
		public string text;
		public string background;
		public bool disabled;
		public bool on;

		public override string ToString()
		{
			CultureInfo c = CultureInfo.InvariantCulture;
			string line = kind + " " + string.Format(c, "{0},{1},{2},{3}", rect.x, rect.y, rect.width, rect.height);
			if (!string.IsNullOrEmpty(text)) line += " \"" + text + "\"";
			if (background != null) line += " [" + background + "]";
			if (on) line += " on";
			if (disabled) line += " disabled";
			return line;
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static bool enabled = true;
		internal static Vector2? click;
		internal static string typed = "";
		static Rect? focus;
		static Vector2 offset;
		static Stack<Vector2> groups = new Stack<Vector2>();
		static List<GUIControl> drawing = new List<GUIControl>();

		/// <summary>The controls of the last frame, in the order they were drawn.</summary>
		public static List<GUIControl> Controls = new List<GUIControl>();

		internal static void Reset()
		{
			enabled = true;
			click = null;
			typed = "";
			focus = null;
			Controls = new List<GUIControl>();
		}

		internal static void BeginFrame()
		{
			drawing = new List<GUIControl>();
			groups.Clear();
			offset = new Vector2(0, 0);
		}

		internal static void EndFrame()
		{
			Controls = drawing;
			click = null;
			typed = "";
		}

		static GUIControl Draw(string kind, Rect position, string text, Texture background)
		{
			GUIControl c = new GUIControl
			{
				kind = kind,
				rect = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height),
				text = text,
				background = background == null ? null : background.name,
				disabled = !enabled
			};
			drawing.Add(c);
			return c;
		}

		static Texture Background(GUIStyle style) { return style == null ? null : style.normal.background; }

		/// <summary>Takes the frame's click if the control is enabled and holds it.</summary>
		static bool Hit(GUIControl c)
		{
			if (!enabled || click == null || !c.rect.Contains(click.Value)) return false;
			click = null;
			return true;
		}

		public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", position, text, Background(style)); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text, Background(style)); }
		public static string TextArea(Rect position, string text, GUIStyle style) { Draw("TextArea", position, text, Background(style)); return text; }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Hit(Draw("Button", position, text, Background(style)));
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			GUIControl c = Draw("Toggle", position, text, value ? style.onNormal.background : style.normal.background);
			if (Hit(c)) value = !value;
			c.on = value;
			return value;
		}

		/// <summary>A click gives it the keyboard focus; typed text goes in, up to maxLength.</summary>
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			GUIControl c = Draw("TextField", position, text, Background(style));
			if (Hit(c)) focus = c.rect;
			if (focus.HasValue && focus.Value.Equals(c.rect) && typed.Length > 0)
			{
				text = (text ?? "") + typed;
				if (text.Length > maxLength) text = text.Substring(0, maxLength);
				typed = "";
				c.text = text;
			}
			return text;
		}

		/// <summary>A click sets the value at the click's x.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			GUIControl c = Draw("Slider", position, null, null);
			Vector2 at = click ?? default(Vector2);
			if (Hit(c)) value = leftValue + Mathf.Clamp((at.x - c.rect.x) / c.rect.width, 0, 1) * (rightValue - leftValue);
			c.text = value.ToString("0.00", CultureInfo.InvariantCulture);
			return value;
		}

		/// <summary>Cells inside the rectangle, xCount to a row; a click selects one.</summary>
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount, GUIStyle style)
		{
			int rows = (texts.Length + xCount - 1) / xCount;
			float width = style.fixedWidth > 0 ? style.fixedWidth : position.width / xCount;
			float height = style.fixedHeight > 0 ? style.fixedHeight : position.height / rows;
			int chosen = selected;
			for (int i = 0; i < texts.Length; i++)
			{
				Rect cell = new Rect(position.x + i % xCount * width, position.y + i / xCount * height, width, height);
				GUIControl c = Draw("Cell", cell, texts[i], i == selected ? style.onNormal.background : style.normal.background);
				c.on = i == selected;
				if (Hit(c)) chosen = i;
			}
			return chosen;
		}

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void BeginGroup(Rect position, string text) { BeginGroup(position, text, null); }

		public static void BeginGroup(Rect position, string text, GUIStyle style)
		{
			Draw("Group", position, text, Background(style));
			BeginGroup(position);
		}

		public static void EndGroup() { offset = groups.Pop(); }

		/// <summary>Draws the window and calls its function at once, inside its rectangle.</summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Draw("Window", clientRect, text, Background(style));
			BeginGroup(clientRect);
			func(id);
			EndGroup();
			return clientRect;
		}

		public static void FocusWindow(int windowID) { }
		public static void BringWindowToFront(int windowID) { }
	}
}
