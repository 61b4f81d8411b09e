// Stand-in for the Unity engine (UnityEngine): screen, time, input, immediate-mode GUI,
// application and saved preferences. The host sets the screen and a frame's input.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public enum KeyCode { None, Escape }

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Screen {
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time {
		public static float timeScale = 1;
		// The real time of one host frame; deltaTime scales it, so it is 0 while paused.
		public static float unscaledDeltaTime = 0.02f;
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public static class Input {
		// Set by the host for one frame; mousePosition counts y from the bottom, as in Unity.
		public static KeyCode keyDown;
		public static bool mouseDown;
		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode key) {
			return key != KeyCode.None && key == keyDown;
		}

		public static bool GetMouseButton(int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}
	}

	public static class GUI {
		public static GUISkin skin;
		public static Color color;
		// What the last frame drew, for the host to show: textures by name, text as it is.
		public static readonly List<string> drawn = new List<string>();
		static bool touchUsed;

		internal static void BeginFrame() {
			drawn.Clear();
			touchUsed = false;
		}

		public static void Label(Rect position, Texture image) {
			drawn.Add("label " + (image ? image.name : ""));
		}

		public static void Label(Rect position, string text) {
			drawn.Add("label " + text);
		}

		public static bool Button(Rect position, Texture image) {
			drawn.Add("button " + (image ? image.name : ""));
			return Pressed(position);
		}

		public static bool Button(Rect position, string text) {
			drawn.Add("button " + text);
			return Pressed(position);
		}

		// The first button under this frame's touch takes it, so overlapping buttons drawn later
		// do not see it.
		static bool Pressed(Rect position) {
			if (touchUsed || !Input.GetMouseButtonDown(0)) return false;
			touchUsed = position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
			return touchUsed;
		}
	}

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// Set by Quit; the host ends the run.
		public static bool hasQuit;

		// The scene is swapped at the end of the frame, as in Unity.
		public static void LoadLevel(string name) {
			if (PlayerLoop.scenes.ContainsKey(name)) PlayerLoop.AtEndOfFrame(() => PlayerLoop.Load(name));
			else Console.WriteLine("error: no scene named " + name + "; the scene stays");
		}

		public static void Quit() {
			Console.WriteLine("quit");
			hasQuit = true;
		}

		public static void OpenURL(string url) {
			Console.WriteLine("open url: " + url);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		// Kept in memory; with a file named, loaded from it now and saved to it at each change.
		public static void Open(string path) {
			values.Clear();
			file = path;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] pair = line.Split('=');
				values[pair[0]] = int.Parse(pair[1]);
			}
		}

		public static int GetInt(string key) {
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
			if (file == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}
}
