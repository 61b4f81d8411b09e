using UnityEngine;
using Xunit;

public class MenuTests : Play {
	static string OnScreen() {
		return Get<UIPanelManager>().panels.Find(p => (int)p.transform.position.y == 0).name;
	}

	[Fact]
	public void FirstLaunchSavesTelaAndStartButtonFollowsIt() {
		Host.Start("MenuEZ");
		Assert.Equal(1, PlayerPrefs.GetInt("tela"));
		Assert.Equal(1, PlayerPrefs.GetInt("llhama"));
		Do("tap encaminha");
		Assert.Equal("3_1", OnScreen());
		Assert.Equal("5_1", Get<UIBtnChangePanel>("lhamaminha").panel);
		string[] panels = { "3_2", "3_3", "3" };
		for (int tela = 2; tela <= 4; tela++) {
			PlayerPrefs.SetInt("tela", tela);
			Do("frames 1");
			Assert.Equal(panels[tela - 2], Get<UIBtnChangePanel>("encaminha").panel);
		}
	}

	[Fact]
	public void BuyingTakesCoinsOnlyWhenTheyCover() {
		PlayerPrefs.SetInt("lhamoney", 45000);
		Host.Start("MenuEZ");
		Do("tap cadeado1");
		Assert.Equal(15000, PlayerPrefs.GetInt("lhamoney"));
		Assert.Equal("15000", Get<SpriteText>("money").Text);
		Assert.Equal(1000, Get<UIBtnChangePanel>("c1").transform.position.y);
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
}
