// Stand-in for the rest of the Unity engine the scripts use (Unity can't run here): the
// application, screen, time, input, log, scene loading and the UI image.
using System;
using System.IO;

namespace UnityEngine {
	public static class Application {
		// PERSISTENT_DATA_PATH when set, else a folder under the user's home
		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable ("PERSISTENT_DATA_PATH")
					?? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".local", "share", "unity-standin");
				Directory.CreateDirectory (path);
				return path;
			}
		}

		public static void Quit () {
			Engine.Quit = true;
		}
	}

	public static class Screen {
		public const int width = 1280, height = 720;
	}

	// Game time goes on by a fixed step times timeScale each frame
	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	// Keys by name: "f", "escape", "mouse0"
	public static class Input {
		public static bool GetKey (string name) {
			return Engine.Held.Contains (name) || Engine.Pressed.Contains (name);
		}

		public static bool GetKeyDown (KeyCode key) {
			return Engine.Pressed.Contains (key.ToString ().ToLower ());
		}

		public static bool GetMouseButton (int button) {
			return GetKey ("mouse" + button);
		}
	}

	public enum KeyCode {
		Escape
	}

	public static class Debug {
		public static void Log (object message) {
			Engine.Output.Add ("log: " + (message ?? "Null"));
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class ExecuteInEditMode : Attribute {
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string sceneName) {
			Engine.LoadAtEndOfFrame (sceneName);
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public float fillAmount = 1;
	}
}
