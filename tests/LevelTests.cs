/*
 * The tests run level scenes as Host.Level builds them and drive the llama by setting score.posi,
 * keys, clicks and touches, then check the scripts' static state, saved prefs and the loaded
 * scene. A touch command adds an object named and tagged as given and sends OnTriggerEnter to
 * every enabled script on an active object.
 */
using UnityEngine;
using Xunit;

// score.posi is the llama's input, set by a part of the game that this code does not hold; the
// tests set it as that part would.
public class LevelTests : Play {
	/// <summary>
	/// One frame per position; the score is found after the frames, so after a reload it is the new
	/// scene's.
	/// </summary>
	static score Walk(params int[] positions) {
		foreach (int position in positions) {
			score.posi = position;
			Do("frames 1");
		}
		return Host.Find<score>();
	}

	[Fact]
	public void ScoringStepsBonusesAndRest() {
		Host.Start("_1_planalto");
		Assert.Equal(5, Walk(1).ponto);
		Assert.Equal(15, Walk(2).ponto);
		Assert.Equal(225, Walk(3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14).ponto);
		// A point a second of scaled time, at any frame rate, and none while paused.
		Time.unscaledDeltaTime = 0.25f;
		// Four frames of 0.25 s make one second of scaled time, and ponto drops from 225 to 224.
		Do("frames 4");
		Assert.Equal(224, Host.Find<score>().ponto);
		// Escape sets timeScale to 0, so the 60 frames get deltaTime 0 and cost no points.
		Do("key Escape", "frames 60", "key Escape");
		Assert.Equal(224, Host.Find<score>().ponto);
		Assert.Equal(234, Walk(13, 14).ponto);
		Walk(13);
		score.gobonus = true;
		Assert.Equal(268, Walk(14).ponto);
		Assert.False(score.gobonus);
		Assert.Equal(273, Walk(13).ponto);
		Assert.Equal(273, score.PASSAPONTO);
	}

	[Fact]
	public void PauseByEscapeTopTouchAndButtons() {
		Host.Start("_1_planalto");
		foreach (string pauseAndResume in new[] { "key Escape", "click 400 50" }) {
			Do(pauseAndResume);
			Assert.True(score.pause);
			Assert.Equal(0, Time.timeScale);
			Do(pauseAndResume);
			Assert.False(score.pause);
			Assert.Equal(1, Time.timeScale);
		}
		Do("key Escape", "click 300 300");
		Assert.Equal(1, Time.timeScale);
		Do("key Escape", "click 520 300");
		Assert.Equal("MenuEZ", PlayerLoop.sceneName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void GameOverSavesTheScoreAndReloads() {
		PlayerPrefs.SetInt("pont1", 100);
		PlayerPrefs.SetInt("pont2", 50);
		PlayerPrefs.SetInt("pont3", 20);
		Host.Start("MenuEZ");
		Do("tap montanha");
		Assert.Equal("_1_planalto", PlayerLoop.sceneName);
		Walk(1, 2, 3, 4, 5, 6);
		Do("touch nop");
		Assert.Equal(0, lhamatrig.A1);
		Do("touch pedra", "click 400 240");
		Assert.Equal(0, lhamatrig.A1);
		Assert.Equal(2, Printed().Split("load scene: _1_planalto").Length - 1);
		Assert.Equal(55, PlayerPrefs.GetInt("lastpoint"));
		// The run's 55 goes in by size between 100 and 50, pushing 50 and 20 down; pont5 was never
		// set and GetInt gives 0.
		int[] top = { 100, 55, 50, 20, 0 };
		for (int i = 1; i <= 5; i++) Assert.Equal(top[i - 1], PlayerPrefs.GetInt("pont" + i));
		Host.Start("MenuEZ");
		for (int i = 1; i <= 10; i++) Assert.Equal(PlayerPrefs.GetInt("pont" + i).ToString(), Host.Find<SpriteText>("sc" + i).Text);
	}

	[Fact]
	public void KillZoneAndUnlockScreenBeforeTheReload() {
		Host.Start("_4_vulcao");
		lhamatrig trig = Host.Find<lhamatrig>();
		// A disabled script gets no messages, so pedra goes unseen while matalhama still sets A1
		// through another of the scene's scripts.
		trig.enabled = false;
		Do("touch pedra");
		Assert.Equal(0, lhamatrig.A1);
		Do("touch matalhama");
		Assert.Equal(2, lhamatrig.A1);
		trig.enabled = true;
		lhamatrig.liber = 20;
		Printed();
		Do("click 400 240", "frames 1");
		Assert.Contains("label UNLOCKED \n\n VULCAN LEVEL \n\n NEW OUTFIT", GUI.drawn);
		Assert.DoesNotContain("load scene", Printed());
		Do("click 10 10");
		Assert.Equal(0, lhamatrig.liber);
		Assert.Equal(0, lhamatrig.A1);
		Assert.Contains("load scene: _4_vulcao", Printed());
	}

	[Fact]
	public void LlamaFramesAdvanceEveryThreeTenthsAndTouchJumps() {
		Host.Start("_1_planalto");
		movtex llama = Host.Find<movtex>();
		// At Time's default 0.02 s, the scene's first frame and these 13 make 0.28 s, short of 0.3
		// s; two more reach 0.32 s.
		Do("frames 13");
		Assert.Equal(0, llama.curFrame);
		Do("frames 2");
		Assert.Equal(1, llama.curFrame);
		movtex.vaivolta = 1;
		llama.curFrame = 3;
		Do("click 400 300");
		Assert.Equal(0, llama.pulo);
		llama.curFrame = 4;
		Do("click 400 300");
		Assert.Equal(2, llama.pulo);
		Assert.Equal(0.75f, llama.renderer.material.mainTextureOffset.y);
		llama.curFrame = 4;
		Do("frames 1");
		Assert.Equal(0, llama.pulo);
		Assert.Equal(0.25f, llama.renderer.material.mainTextureOffset.y);
	}

	[Fact]
	public void BackgroundAdvancesWhileScaledTimeIsOdd() {
		Host.Start("_1_planalto");
		movertex strip = Host.Find<movertex>();
		strip.tiime = 0.99f;
		// From 0.99, two 0.02 s frames carry tiime past 1 and curFrame reads 2, offset 0.5 with
		// numFrame 4; from 1.99, one frame carries it past 2 and curFrame stays.
		Do("frames 2");
		Assert.Equal(2, strip.curFrame);
		Assert.Equal(0.5f, strip.renderer.material.mainTextureOffset.x);
		strip.tiime = 1.99f;
		Do("frames 1");
		Assert.Equal(2, strip.curFrame);
	}
}
