/*
 * Checks the two buttons on the Game Over screen. Try Again returns to hero creation with an empty
 * name field, and Main Menu goes to the start menu.
 */
using Xunit;

public class GameOverTests : GameTest {
	// The skeleton attacks the hero's 100 health away
	string Die () {
		string screen = Do ("enter skeleton pc", "move pc 0 0 9");
		// Each axe touch takes 10, so ten touches bring 100 health to 0.
		for (int i = 0; i < 10; i++)
			screen = Do ("exit axe pc", "enter axe pc");
		return screen;
	}

	[Fact]
	public void TryAgainMakesANewHeroAndMainMenuGoesToTheStart () {
		MakeHero ();
		Assert.StartsWith ("scene: Game Over\n", Die ());
		string screen = Do ("click Try Again");
		Assert.StartsWith ("scene: CharacterGeneration\n", screen);
		Assert.Contains ("field: \n", screen);
		Assert.Contains ("label: 100 / 100\n", MakeHero ("Bo"));
		Die ();
		Assert.StartsWith ("scene: Start Menu\n", Do ("click Main Menu"));
	}
}
