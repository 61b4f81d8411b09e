// Each test starts from clean statics and preferences, plays scenes through the host as the
// start does, and reads what was printed. The scripts share statics, so tests run one at a time.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable {
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play() {
		score.posi = score.PASSAPONTO = 0;
		score.gobonus = score.pause = false;
		lhamatrig.A1 = lhamatrig.liber = 0;
		movtex.vaivolta = 0;
		movtex.numLhama = 1;
		newintro.dindin = 0;
		ForgetTapjoy();
		Time.timeScale = 1;
		Time.unscaledDeltaTime = 0.02f;
		Screen.width = 800;
		Screen.height = 480;
		Application.platform = RuntimePlatform.Android;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Application.hasQuit = false;
		PlayerPrefs.Open(null);
		Console.SetOut(output);
	}

	// The next GetInstance makes a new manager, which asks the plug-in for a new handler.
	protected static void ForgetTapjoy() {
		typeof(TapjoyManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	public void Dispose() {
		Console.SetOut(console);
	}

	protected static void Do(params string[] commands) {
		foreach (string command in commands) Host.Command(command);
	}

	// What was printed since the last call.
	protected string Printed() {
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}
}
