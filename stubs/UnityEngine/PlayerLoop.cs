// Stand-in for the Unity engine's player loop: the loaded scene, its frames, and the messages
// (Start, Update, OnGUI, OnTriggerEnter) sent by name to the scripts of its active objects.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public static class PlayerLoop {
		// The scenes the host can build, by name.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string sceneName;
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Action> endOfFrame = new List<Action>();

		public static void Load(string name) {
			Console.WriteLine("load scene: " + name);
			objects.Clear();
			sceneName = name;
			scenes[name]();
		}

		public static void AtEndOfFrame(Action action) {
			endOfFrame.Add(action);
		}

		// One frame with the input the host set; the input is gone after it.
		public static void Frame() {
			foreach (MonoBehaviour script in Scripts()) {
				if (script.started) continue;
				script.started = true;
				Send(script, "Start");
			}
			SendMessage("Update");
			GUI.BeginFrame();
			SendMessage("OnGUI");
			Action[] actions = endOfFrame.ToArray();
			endOfFrame.Clear();
			foreach (Action action in actions) action();
			Input.keyDown = KeyCode.None;
			Input.mouseDown = false;
		}

		// Returns how many scripts had the method.
		public static int SendMessage(string method, params object[] args) {
			int count = 0;
			foreach (MonoBehaviour script in Scripts())
				if (Send(script, method, args)) count++;
			return count;
		}

		static List<MonoBehaviour> Scripts() {
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				if (o.active)
					foreach (Component c in o.components)
						if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) scripts.Add((MonoBehaviour)c);
			return scripts;
		}

		static bool Send(MonoBehaviour script, string method, params object[] args) {
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != args.Length) return false;
			Invoke(m, script, args);
			return true;
		}

		// Calls by reflection; what the method throws comes out as itself, not wrapped.
		internal static object Invoke(MethodInfo method, object target, object[] args) {
			try {
				return method.Invoke(target, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				return null;
			}
		}
	}
}
