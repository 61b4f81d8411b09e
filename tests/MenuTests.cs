/*
 * The tests start MenuEZ as Host.Menu builds it and drive it with taps by control name: a
 * change-panel button goes straight to UIPanelManager.BringIn, and any other name calls the
 * scripts' method of that name. They check saved prefs, SpriteText values, panel heights (0 on
 * screen, 1000 off), the banner, sound sources and button scale. A panel move lands at the end of
 * its frame, so scripts see it one frame later.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	static string OnScreen() {
		// The panel at y 0; with none there, Find gives null and reading its name throws.
		return Host.Find<UIPanelManager>().panels.Find(p => (int)p.transform.position.y == 0).name;
	}

	[Fact]
	public void FirstLaunchSavesTelaAndStartButtonFollowsIt() {
		Host.Start("MenuEZ");
		Assert.Equal(1, PlayerPrefs.GetInt("tela"));
		Assert.Equal(1, PlayerPrefs.GetInt("llhama"));
		Do("tap encaminha");
		Assert.Equal("3_1", OnScreen());
		Assert.Equal("5_1", Host.Find<UIBtnChangePanel>("lhamaminha").panel);
		string[] panels = { "3_2", "3_3", "3" };
		// Each frame's check shows encaminha's panel following tela after start: 2, 3 and 4 give
		// 3_2, 3_3 and 3.
		for (int tela = 2; tela <= 4; tela++) {
			PlayerPrefs.SetInt("tela", tela);
			Do("frames 1");
			Assert.Equal(panels[tela - 2], Host.Find<UIBtnChangePanel>("encaminha").panel);
		}
	}

	[Fact]
	public void BuyingTakesCoinsOnlyWhenTheyCover() {
		PlayerPrefs.SetInt("lhamoney", 45000);
		Host.Start("MenuEZ");
		Do("tap cadeado1");
		// 45000 falling to 15000 means a price of 30000, so 29999 below is one coin short: nothing
		// is bought and the offer wall opens instead.
		Assert.Equal(15000, PlayerPrefs.GetInt("lhamoney"));
		Assert.Equal("15000", Host.Find<SpriteText>("money").Text);
		Assert.Equal(1000, Host.Find<UIBtnChangePanel>("c1").transform.position.y);
		Assert.Equal(1, PlayerPrefs.GetInt("lhamaunlock1"));
		Assert.Contains("sound: me plays", Printed());
		PlayerPrefs.SetInt("lhamoney", 29999);
		Host.Start("MenuEZ");
		Do("tap cadeado2");
		Assert.Equal(29999, newintro.dindin);
		Assert.Equal(0, PlayerPrefs.GetInt("lhamaunlock2"));
		Assert.Contains("offer wall opened", Printed());
		PlayerPrefs.SetInt("lhamoney", 45000);
		Host.Start("MenuEZ");
		Do("tap getlhamoney");
		Assert.Contains("offer wall opened", Printed());
	}

	[Fact]
	public void StartShowsSavedCoinsAndHidesBoughtLocks() {
		PlayerPrefs.SetInt("lhamoney", 500);
		PlayerPrefs.SetInt("lhamaunlock2", 1);
		PlayerPrefs.SetInt("lhamaunlock4", 1);
		Host.Start("MenuEZ");
		Assert.Equal("500", Host.Find<SpriteText>("money").Text);
		// Only locks 2 and 4 were bought, so c2 and c4 sit at 1000 and c1 and c3 stay at 0.
		for (int i = 1; i <= 4; i++) Assert.Equal(i % 2 == 0 ? 1000 : 0, Host.Find<UIBtnChangePanel>("c" + i).transform.position.y);
	}

	[Fact]
	public void SoundChoiceIsSavedAndRestored() {
		Host.Start("MenuEZ");
		Do("tap semsom");
		// A disabled source prints nothing when played; the choice saved in soom is applied again
		// on each start, in the menu and in a level.
		Assert.False(Host.Find<AudioSource>("camer").enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("soom"));
		Host.Start("MenuEZ");
		Assert.False(Host.Find<AudioSource>("camer").enabled);
		Assert.False(Host.Find<AudioSource>("me").enabled);
		Do("tap montanha");
		Assert.False(Host.Find<AudioSource>("camer").enabled);
		Host.Start("MenuEZ");
		Do("tap semsom");
		Assert.True(Host.Find<AudioSource>("camer").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("soom"));
	}

	[Fact]
	public void ControlsLoadLevelsOpenPagesAndQuit() {
		string[,] levels = { { "montanha", "_1_planalto" }, { "gelo", "_3_gelo" }, { "vulcao", "_4_vulcao" }, { "maatrix", "_5_matrix" } };
		for (int i = 0; i < 4; i++) {
			Host.Start("MenuEZ");
			Do("tap " + levels[i, 0]);
			Assert.Equal(levels[i, 1], PlayerLoop.sceneName);
		}
		Host.Start("MenuEZ");
		Do("tap faceb", "tap twittr");
		string printed = Printed();
		Assert.Contains("open url: http://www.facebook.com/", printed);
		Assert.Contains("open url: http://www.twitter.com/", printed);
		Do("tap sair");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void ChosenLlamaMovesTheMarkerAndDressesTheLevel() {
		Host.Start("MenuEZ");
		Do("tap lhama3");
		Assert.Equal(3, movtex.numLhama);
		Assert.Equal(0.1899f, Host.Find<Transform>("lhamaselec").localPosition.x);
		Do("tap montanha");
		// Host names each texture after its field, so this name shows which llama texture the
		// choice put on the level's llama.
		Assert.Equal("lhama3", Host.Find<movtex>().renderer.material.mainTexture.name);
	}

	[Fact]
	public void BackKeyBringsInThePanelBehind() {
		Host.Start("MenuEZ");
		string[,] back = { { "2", "1" }, { "4", "1" }, { "9", "1" }, { "1", "9" }, { "3", "2" }, { "3_2", "2" }, { "5", "2" }, { "5_4", "2" } };
		for (int i = 0; i < back.GetLength(0); i++) {
			Host.Find<UIPanelManager>().BringIn(back[i, 0]);
			// BringIn only queues the move, so one frame puts the panel on screen before Escape;
			// the Escape frame's own move lands at its end, before OnScreen looks.
			Do("frames 1", "key Escape");
			Assert.Equal(back[i, 1], OnScreen());
		}
	}

	[Fact]
	public void BannerFollowsThePanelOnScreen() {
		Host.Start("MenuEZ");
		// 0 430 and 240 430 match the banner's 320×50 size on the 800×480 screen: 430 = 480 − 50
		// and 240 = (800 − 320) / 2.
		string[,] places = { { "1", "0 430" }, { "2", "240 430" }, { "8_1", "0 0" }, { "5_1", "hidden" }, { "3_3", "240 430" } };
		AdWhirlBanner banner = AdWhirlBanner.GetInstance();
		for (int i = 0; i < places.GetLength(0); i++) {
			Host.Find<UIPanelManager>().BringIn(places[i, 0]);
			// The first frame lands the panel; the second lets the scripts see it and place the
			// banner.
			Do("frames 2");
			Assert.Equal(places[i, 1], banner.visible ? banner.x + " " + banner.y : "hidden");
		}
	}

	[Fact]
	public void ButtonWidthsFollowTheAspectRatio() {
		Host.Start("MenuEZ");
		string[,] widths = { { "800 480", "1.1 1.52" }, { "480 320", "1 1.37" }, { "1280 720", "1.2 1.62" }, { "960 480", "1.3 1.82" }, { "640 480", "1 1" } };
		for (int i = 0; i < widths.GetLength(0); i++) {
			// Each size reloads the scene, so the scales come from a fresh start; the ratios run
			// from 4:3 to 2:1.
			Do("screen " + widths[i, 0]);
			Assert.Equal(widths[i, 1], Host.Find<UIButton>("b1").transform.localScale.x + " " + Host.Find<UIBtnChangePanel>("b6").transform.localScale.x);
		}
	}
}
