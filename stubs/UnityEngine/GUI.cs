// Stand-in for Unity's immediate-mode GUI (IMGUI), not Unity's code: each call records what it
// draws, with its rect on screen, for the host to list, and answers the frame's input.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode
	{
		StretchToFill,
		ScaleToFit
	}

	public enum TextClipping
	{
		Overflow,
		Clip
	}

	public class RectOffset
	{
		public int left;
		public int right;
		public int top;
		public int bottom;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public TextClipping clipping;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset margin = new RectOffset();

		public static GUIStyle none
		{
			get { return new GUIStyle(); }
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
	}

	public static class GUI
	{
		struct View
		{
			public Rect clip;
			public Vector2 offset;
		}

		static List<View> views = new List<View>();
		static List<Rect> viewsThisFrame = new List<Rect>();
		static List<Rect> viewsLastFrame = new List<Rect>();
		static int wheelTarget = -1;
		static Rect? focus;
		internal static float layoutY;

		public static GUISkin skin { get; set; } = new GUISkin();

		internal static void Reset()
		{
			viewsThisFrame.Clear();
			focus = null;
		}

		internal static void BeginFrame()
		{
			Host.drawn.Clear();
			viewsLastFrame = viewsThisFrame;
			viewsThisFrame = new List<Rect>();
			// The wheel scrolls the topmost view under the mouse, as the last frame laid them out.
			wheelTarget = -1;
			for (int i = 0; i < viewsLastFrame.Count; i++)
			{
				if (viewsLastFrame[i].Contains(Host.mousePosition))
					wheelTarget = i;
			}
		}

		internal static void BeginCall()
		{
			views.Clear();
			layoutY = 0;
		}

		static Vector2 Offset
		{
			get { return views.Count == 0 ? new Vector2(0, 0) : views[views.Count - 1].offset; }
		}

		internal static Vector2 ToContent(Vector2 screenPoint)
		{
			return screenPoint - Offset;
		}

		static Rect ToScreen(Rect rect)
		{
			Vector2 offset = Offset;
			return new Rect(rect.x + offset.x, rect.y + offset.y, rect.width, rect.height);
		}

		static bool Tapped(Rect rect)
		{
			return Host.mouseUp && rect.Contains(Event.current.mousePosition);
		}

		static void Record(string kind, string what, Rect rect)
		{
			Rect screen = ToScreen(rect);
			Rect clip = views.Count == 0 ? new Rect(0, 0, Screen.width, Screen.height) : views[views.Count - 1].clip;
			if (clip.Overlaps(screen))
				Host.drawn.Add(new Drawn { kind = kind, what = what, rect = screen });
		}

		/// <summary>
		/// scaleMode and alphaBlend are ignored, while Unity uses them to fit and blend the image.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill, bool alphaBlend = true)
		{
			if (image == null)
			{
				Host.Write("Warning: DrawTexture at " + ToScreen(position) + " has no texture");
				return;
			}
			Record("texture", image.name, position);
		}

		/// <summary>
		/// The style is ignored, so font, size, color and clipping change nothing here; only the
		/// text and its rect are recorded.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style = null)
		{
			Record("text", text, position);
		}

		/// <summary>
		/// True on any frame whose mouse-up falls inside the rect, while Unity's Button also needs
		/// the press to have started on it.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			Record("button", text, position);
			return Tapped(position);
		}

		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			return Field(position, text, maxLength);
		}

		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style)
		{
			return Field(position, text, maxLength);
		}

		/// <summary>
		/// A tap gives the field the keyboard; typed text then replaces its text, as a phone's
		/// keyboard hands back the edited text, cut at maxLength.
		/// </summary>
		static string Field(Rect position, string text, int maxLength)
		{
			Rect screen = ToScreen(position);
			if ((Host.mouseDown || Host.mouseUp) && position.Contains(Event.current.mousePosition))
				focus = screen;
			if (Host.typed != null && focus.Equals(screen))
			{
				text = Host.typed.Length > maxLength ? Host.typed.Substring(0, maxLength) : Host.typed;
				Host.typed = null;
			}
			Record("field", text, position);
			return text;
		}

		/// <summary>
		/// The scrollbar styles are ignored, and no scrollbars are recorded.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
		{
			Rect screen = ToScreen(position);
			if (viewsThisFrame.Count == wheelTarget)
				scrollPosition.y += Host.wheel;
			viewsThisFrame.Add(screen);
			scrollPosition.x = Math.Clamp(scrollPosition.x, 0, Math.Max(0, viewRect.width - position.width));
			scrollPosition.y = Math.Clamp(scrollPosition.y, 0, Math.Max(0, viewRect.height - position.height));
			views.Add(new View
			{
				clip = screen,
				offset = new Vector2(screen.x - viewRect.x - scrollPosition.x, screen.y - viewRect.y - scrollPosition.y)
			});
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			if (views.Count > 0)
				views.RemoveAt(views.Count - 1);
		}
	}

	public class GUILayoutOption
	{
		internal float width = -1;
		internal float height = -1;
	}

	/// <summary>
	/// Automatic layout, stacked top to bottom from the top of the screen. Rows are 20 pixels high
	/// unless given a height; FlexibleSpace takes no room here.
	/// </summary>
	public static class GUILayout
	{
		public static GUILayoutOption Width(float width)
		{
			return new GUILayoutOption { width = width };
		}

		public static GUILayoutOption Height(float height)
		{
			return new GUILayoutOption { height = height };
		}

		static Rect Next(float defaultHeight, GUILayoutOption[] options)
		{
			RectOffset margin = GUI.skin.button.margin;
			float width = Screen.width - margin.left - margin.right;
			float height = defaultHeight;
			foreach (GUILayoutOption option in options)
			{
				if (option.width >= 0)
					width = option.width;
				if (option.height >= 0)
					height = option.height;
			}
			Rect rect = new Rect(margin.left, GUI.layoutY + margin.top, width, height);
			GUI.layoutY += margin.top + height + margin.bottom;
			return rect;
		}

		public static bool Button(string text, params GUILayoutOption[] options)
		{
			return GUI.Button(Next(20, options), text);
		}

		public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options)
		{
			int rows = (texts.Length + xCount - 1) / xCount;
			Rect rect = Next(20 * rows, options);
			float cellWidth = rect.width / xCount;
			float cellHeight = rect.height / rows;
			int result = selected;
			for (int i = 0; i < texts.Length; i++)
			{
				Rect cell = new Rect(rect.x + (i % xCount) * cellWidth, rect.y + (i / xCount) * cellHeight, cellWidth, cellHeight);
				if (GUI.Button(cell, (i == selected ? "[x] " : "[ ] ") + texts[i]))
					result = i;
			}
			return result;
		}

		public static void Space(float pixels)
		{
			GUI.layoutY += pixels;
		}

		public static void FlexibleSpace()
		{
		}
	}
}
