using Xunit;

public class DeckEditTests : GameTest {
	[Fact]
	public void AThirtyFirstCardAsksForARemoval () {
		Do ("click Deck Builder", "click Deck Four/Edit");
		string screen = null;
		for (int i = 0; i < 31; i++)
			screen = Do ("click Fireball art");
		Assert.Contains ("button: Remove Cards\n", screen);
		Assert.DoesNotContain ("error:", screen);
		Assert.Contains ("button: Done\n", Do ("click Fireball"));
	}
}
