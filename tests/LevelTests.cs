using UnityEngine;
using Xunit;

public class LevelTests : Play {
	[Fact]
	public void MenuLoadsALevelAndGameOverReloadsIt() {
		Host.Start("MenuEZ");
		Do("tap montanha");
		Assert.Equal("_1_planalto", PlayerLoop.sceneName);
		Do("touch nop");
		Assert.Equal(0, lhamatrig.A1);
		Do("touch pedra", "click 400 240");
		Assert.Equal(0, lhamatrig.A1);
		Assert.Equal(2, Printed().Split("load scene: _1_planalto").Length - 1);
	}
}
