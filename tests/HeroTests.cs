using UnityEngine;
using Xunit;

public class HeroTests : GameTest {
	[Fact]
	public void TheMadeHeroPlaysTheLevel () {
		string screen = MakeHero ("Ada");
		Assert.StartsWith ("scene: Enviro#1\n", screen);
		Assert.Contains ("label: 100 / 100\n", screen);
		Assert.DoesNotContain ("error:", screen);
		Assert.Equal (15, HUD.dmg);
		Assert.Equal ("Ada", GameObject.Find ("pc").GetComponent<PlayerCharacter> ().Name);
	}
}
