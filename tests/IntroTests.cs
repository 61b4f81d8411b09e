/*
 * The tests put introo on a screen through controlador, then click and check controlador, RUN, the
 * loaded scene, the print-out or GUI.drawn. A click's y counts from the top: Host stores
 * Screen.height minus it and GUI.Pressed subtracts it again, so the numbers are GUI coordinates on
 * the default 800×480 screen. Each click is a frame of its own, and input is cleared after it, so
 * it presses at most one button.
 */
using UnityEngine;
using Xunit;

// introo's date check in Start stays in force; each test sets controlador after it.
public class IntroTests : Play {
	/// <summary>
	/// Host.Start returns after the intro's first frame, so introo's Start has already set
	/// controlador to 10; the screen chosen here shows from the next frame.
	/// </summary>
	static introo Intro(int controlador) {
		Host.Start("intro");
		Assert.Equal(10, Host.Find<introo>().controlador);
		Host.Find<introo>().controlador = controlador;
		return Host.Find<introo>();
	}

	[Fact]
	public void MainScreenButtonsAndQuitPrompt() {
		introo intro = Intro(0);
		Do("click 20 15", "click 430 200", "click 600 300");
		Assert.Equal(2, intro.RUN);
		Assert.Equal(0, intro.controlador);
		Assert.DoesNotContain("creditz", Printed());
		Do("click 420 390");
		Assert.Equal(0, intro.RUN);
		Do("click 430 200");
		Assert.Equal(1, intro.controlador);
		intro.controlador = 0;
		Do("click 300 340");
		Assert.Equal(3, intro.controlador);
		intro.controlador = 0;
		Do("click 750 450");
		string opened = Printed();
		Host.Start("MenuEZ");
		Do("tap faceb");
		Assert.Contains(opened.Substring(opened.IndexOf("open url:")), Printed());
		Host.Start("intro");
		Host.Find<introo>().controlador = 0;
		Do("click 20 15", "click 200 370");
		Assert.True(Application.hasQuit);
		Do("click 650 450");
		Assert.Equal("twitt", PlayerLoop.sceneName);
	}

	[Fact]
	public void ModeScreenGoesOnOrBack() {
		introo intro = Intro(1);
		Do("click 100 100", "click 600 400");
		Assert.Equal(1, intro.controlador);
		Do("click 100 400");
		Assert.Equal(0, intro.controlador);
		intro.controlador = 1;
		Do("click 600 100");
		Assert.Equal(2, intro.controlador);
		Assert.Equal("intro", PlayerLoop.sceneName);
	}

	[Fact]
	public void LevelSelectLoadsEachColumn() {
		string[] levels = { "_1_planalto", "_2_montanha", "_3_gelo", "_4_vulcao", "_5_matrix" };
		for (int column = 0; column < 5; column++) {
			Intro(2);
			// x = 100, 260, 420, 580 and 740 puts one click in each 160-pixel fifth of the
			// 800-wide screen; the level's first frame runs in the same command, so sceneName is
			// already set.
			Do("click " + (100 + 160 * column) + " 200");
			Assert.Equal(levels[column], PlayerLoop.sceneName);
		}
		introo intro = Intro(2);
		Do("click 50 450");
		Assert.Equal(1, intro.controlador);
	}

	[Fact]
	public void ScoreScreenShowsSavedScores() {
		for (int i = 1; i <= 10; i++) PlayerPrefs.SetInt("pont" + i, 110 - 10 * i);
		PlayerPrefs.SetInt("lastpoint", 42);
		introo intro = Intro(3);
		// The screen was set after the intro's first frame, so GUI.drawn holds screen 0's drawing
		// until this frame draws screen 3.
		Do("frames 1");
		Assert.Contains("label 1 - 100", GUI.drawn);
		Assert.Contains("label 10- 10", GUI.drawn);
		Assert.Contains("label 42", GUI.drawn);
		Do("click 50 450");
		Assert.Equal(0, intro.controlador);
	}

	[Fact]
	public void EachScreenDrawsOneBackgroundAtEveryRatio() {
		string[] backgrounds = { "label ss", "label menu_2", "label lvselec", "label Scoore" };
		Host.Start("intro");
		foreach (string size in new[] { "1920 1080", "800 500", "720 480", "700 500", "640 480" }) {
			Do("screen " + size);
			for (int controlador = 0; controlador < 4; controlador++) {
				// Each screen command rebuilds the scene and its new introo starts at 10 again, so
				// it is found and set anew.
				Host.Find<introo>().controlador = controlador;
				Do("frames 1");
				// Assert.Single with a value counts only the entries equal to it, so other
				// drawings may come too, but the background exactly once.
				Assert.Single(GUI.drawn, backgrounds[controlador]);
			}
		}
	}
}
