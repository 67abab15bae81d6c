using Xunit;

public class StartMenuTests : GameTest {
	[Fact]
	public void PlayGameOpensTheHeroScreen () {
		string screen = Do ("click Play Game");
		Assert.StartsWith ("scene: CharacterGeneration\n", screen);
		Assert.Contains ("label: Points Left:  5\n", screen);
	}
}
