// The start: a console host that plays Unity's part for the scripts in src/. It builds the
// scenes in code, runs their frames on the engine stand-in (stubs/UnityEngine) and takes typed
// input, one command a line.
using System;
using System.Reflection;
using UnityEngine;

public static class Host {
	public const string prefsFile = "playerprefs.txt";
	static readonly string[] levels = { "_1_planalto", "_2_montanha", "_3_gelo", "_4_vulcao", "_5_matrix" };
	static bool loaded;

	public static void Main(string[] args) {
		Application.platform = RuntimePlatform.Android;
		PlayerPrefs.Open(prefsFile);
		Start(args.Length > 0 ? args[0] : "MenuEZ");
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) Command(line);
	}

	// Loads the named scene, as the engine does at the end of a frame, and shows its first frame.
	public static void Start(string scene) {
		Scene("MenuEZ", Menu);
		foreach (string level in levels) Scene(level, () => Level(level));
		Scene("twitt", () => Script<soci>());
		Scene("intro", () => Script<introo>());
		Application.LoadLevel(scene);
		Frame();
	}

	public static void Command(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0]) {
		case "click":
			Input.mouseDown = true;
			Input.mousePosition = new Vector3(float.Parse(words[1]), Screen.height - float.Parse(words[2]), 0);
			break;
		case "key":
			Input.keyDown = Enum.Parse<KeyCode>(words[1]);
			break;
		case "tap":
			Tap(words[1]);
			break;
		case "touch":
			GameObject other = new GameObject(words[1]);
			other.tag = words[1];
			PlayerLoop.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
			break;
		case "frames":
			for (int i = 0; i < int.Parse(words[1]); i++) Frame();
			return;
		case "screen":
			Screen.width = int.Parse(words[1]);
			Screen.height = int.Parse(words[2]);
			PlayerLoop.Load(PlayerLoop.sceneName);
			break;
		case "look":
			Look();
			return;
		default:
			Console.WriteLine("unknown command: " + line);
			return;
		}
		Frame();
	}

	// A frame that loads a scene is followed by the new scene's first frame, so it shows before
	// the next input.
	static void Frame() {
		do {
			loaded = false;
			PlayerLoop.Frame();
		} while (loaded);
	}

	static void Scene(string name, Action build) {
		PlayerLoop.scenes[name] = () => {
			build();
			loaded = true;
		};
	}

	// A change-panel button brings in its panel; any other control calls the scripts' method
	// of that name, as the scene's EZ GUI button would.
	static void Tap(string name) {
		foreach (GameObject o in PlayerLoop.objects) {
			UIBtnChangePanel button = o.GetComponent<UIBtnChangePanel>();
			if (button && o.name == name) {
				Find<UIPanelManager>().BringIn(button.panel);
				return;
			}
		}
		if (PlayerLoop.SendMessage(name) == 0) Console.WriteLine("no control named " + name);
	}

	static void Look() {
		Console.WriteLine("scene: " + PlayerLoop.sceneName);
		foreach (string drawn in GUI.drawn) Console.WriteLine(drawn);
		foreach (GameObject o in PlayerLoop.objects) {
			SpriteText text = o.GetComponent<SpriteText>();
			if (text) Console.WriteLine(o.name + " shows " + text.Text);
		}
		UIPanelManager manager = Find<UIPanelManager>();
		if (manager)
			foreach (GameObject p in manager.panels)
				if ((int)p.transform.position.y == 0) Console.WriteLine("panel on screen: " + p.name);
		AdWhirlBanner banner = AdWhirlBanner.GetInstance();
		Console.WriteLine(banner.visible ? "banner at (" + banner.x + ", " + banner.y + ")" : "banner hidden");
	}

	// The scene's first component of type T, on the object of that name when one is given.
	public static T Find<T>(string name = null) where T : Component {
		foreach (GameObject o in PlayerLoop.objects)
			if (o.GetComponent<T>() && (name == null || o.name == name)) return o.GetComponent<T>();
		return null;
	}

	static void Menu() {
		newintro menu = Script<newintro>();
		// The panels p1 … p10 are named by their panel names: p31 is "3_1"; p1 starts on screen.
		foreach (FieldInfo f in typeof(newintro).GetFields()) {
			if (f.FieldType != typeof(GameObject) || f.Name[0] != 'p' || !char.IsDigit(f.Name[1])) continue;
			GameObject p = (GameObject)f.GetValue(menu);
			string number = f.Name.Substring(1);
			p.name = number.Length == 2 && number != "10" ? number[0] + "_" + number[1] : number;
			p.transform.position = new Vector3(0, p.name == "1" ? 0 : UIPanelManager.offScreenY, 0);
			menu.panel.panels.Add(p);
		}
	}

	static void Level(string name) {
		GameObject llama = new GameObject("lhama");
		llama.AddComponent<Renderer>();
		Add<movtex>(llama).numFrame = 4;
		Add<lhamatrig>(llama).fase = name;
		Add<score>(llama);
		GameObject background = new GameObject("fundo");
		background.AddComponent<Renderer>();
		movertex strip = Add<movertex>(background);
		strip.numFrame = 4;
		strip.demora = 1;
		Script<mataacoitada>();
		Script<timeandgo>();
	}

	static T Script<T>() where T : MonoBehaviour {
		return Add<T>(new GameObject(typeof(T).Name));
	}

	// Each public field that holds an object gets a fresh one named after the field; textures
	// and skins are blank placeholders.
	static T Add<T>(GameObject o) where T : MonoBehaviour {
		T script = o.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			if (f.FieldType == typeof(GameObject)) {
				GameObject part = new GameObject(f.Name);
				if (f.Name == "camer") part.AddComponent<AudioSource>();
				f.SetValue(script, part);
			} else if (f.FieldType.IsSubclassOf(typeof(Component))) {
				f.SetValue(script, new GameObject(f.Name).AddComponent(f.FieldType));
			} else if (f.FieldType.IsSubclassOf(typeof(UnityEngine.Object))) {
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
				asset.name = f.Name;
				f.SetValue(script, asset);
			}
		}
		return script;
	}
}
