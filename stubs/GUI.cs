// Stand-in for Unity's immediate-mode GUI (Unity can't run here): nothing is drawn; each control
// is recorded for the host to print, and buttons, text fields and tooltips answer the host's
// click, typed text and hover.
namespace UnityEngine {
	public static class GUI {
		static readonly GUISkin defaultSkin = new GUISkin ();
		static GUISkin _skin = defaultSkin;
		public static string tooltip = "";

		public delegate void WindowFunction (int id);

		// Setting null gives back the default skin
		public static GUISkin skin {
			get { return _skin; }
			set { _skin = value ?? defaultSkin; }
		}

		public static bool Button (Rect position, string text) {
			return Engine.Control ("button", text);
		}

		public static bool Button (Rect position, Texture image) {
			return Engine.Control ("button", image.name);
		}

		public static bool Button (Rect position, GUIContent content) {
			if (content.text == Engine.Hover)
				tooltip = content.tooltip;
			return Engine.Control ("button", content.text);
		}

		public static void Label (Rect position, string text) {
			Engine.Control ("label", text);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Engine.Control ("label", text);
		}

		public static string TextField (Rect position, string text) {
			text = Engine.Typed ?? text;
			Engine.Control ("field", text);
			return text;
		}

		public static bool Toggle (Rect position, bool value, string text) {
			return Engine.Control ("button", text) ? !value : value;
		}

		public static void DrawTexture (Rect position, Texture image) {
			Engine.Control ("texture", image == null ? "" : image.name);
		}

		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) {
			Engine.InWindow (text, func, id);
			return clientRect;
		}

		public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) {
			// The scroll position always comes back unchanged, where Unity returns it moved by the
			// user's scrolling.
			return scrollPosition;
		}

		public static void EndScrollView () {
		}
	}

	// Layout records nothing more
	public static class GUILayout {
		public static Rect Window (int id, Rect screenRect, GUI.WindowFunction func, string text, params GUILayoutOption[] options) {
			return GUI.Window (id, screenRect, func, text, null);
		}

		public static void Space (float pixels) {
		}

		public static void FlexibleSpace () {
		}

		public static void BeginHorizontal (params GUILayoutOption[] options) {
		}

		public static void EndHorizontal () {
		}

		public static void Box (string text, GUIStyle style, params GUILayoutOption[] options) {
		}

		/// <summary>
		/// The option carries no size here, where Unity's sets the control's width.
		/// </summary>
		public static GUILayoutOption Width (float width) {
			return new GUILayoutOption ();
		}

		public static GUILayoutOption Height (float height) {
			return new GUILayoutOption ();
		}
	}

	public class GUILayoutOption {
	}

	public static class GUILayoutUtility {
		public static Rect GetLastRect () {
			// This is always an empty rectangle, unlike Unity, which gives the rectangle of the
			// last laid-out control.
			return new Rect ();
		}
	}

	public class GUIContent {
		public string text, tooltip;

		public GUIContent (string text, string tooltip) {
			this.text = text;
			this.tooltip = tooltip;
		}
	}

	public class GUIStyle {
		public string name = "";
		public GUIStyleState normal = new GUIStyleState ();
		public RectOffset padding = new RectOffset ();
		public TextAnchor alignment;
		public int fontSize;
		public Font font;
		public float fixedWidth, fixedHeight;

		// A style named by a string is the current skin's style of that name
		public static implicit operator GUIStyle (string str) {
			return GUI.skin.GetStyle (str);
		}
	}

	public class GUIStyleState {
		public Texture2D background;
		public Color textColor;
	}

	public class RectOffset {
		public int left, right, top, bottom;
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle { name = "label" }, button = new GUIStyle { name = "button" };
		public GUIStyle textField = new GUIStyle { name = "textfield" }, toggle = new GUIStyle { name = "toggle" };
		public GUIStyle horizontalScrollbar = new GUIStyle (), verticalScrollbar = new GUIStyle ();
		public GUIStyle[] customStyles = new GUIStyle[0];

		public GUIStyle GetStyle (string styleName) {
			foreach (GUIStyle style in new[] { label, button, textField, toggle })
				if (style.name == styleName.ToLower ())
					return style;
			return System.Array.Find (customStyles, style => style.name == styleName);
		}
	}

	public enum TextAnchor {
		UpperCenter,
		MiddleCenter,
		MiddleRight
	}

	public enum EventType {
		Repaint
	}

	// There is no input event loop here: every pass is a repaint
	public class Event {
		public static readonly Event current = new Event ();
		public EventType type = EventType.Repaint;
	}
}
