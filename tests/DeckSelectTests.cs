/*
 * Walks the deck select menu through host commands. It checks the slot number each button stores
 * in DeckSelected.deckToEdit (2 for Mage, 7 for Deck Seven, 0 for the binder) and where each Back
 * leads.
 */
using Xunit;

public class DeckSelectTests : GameTest {
	[Fact]
	public void EachButtonOpensItsSlotOrGoesBack () {
		Do ("click Deck Builder");
		Assert.Contains ("sound: click\n", Do ("click Deck Five/Rename"));
		string screen = Do ("click Mage/View");
		Assert.StartsWith ("scene: Deck Edit\n", screen);
		Assert.Contains ("label: Mage\n", screen);
		Assert.Equal (2, DeckSelected.deckToEdit);
		Do ("click Back", "click Deck Seven/Edit");
		Assert.Equal (7, DeckSelected.deckToEdit);
		Do ("click Back", "click Binder");
		Assert.Equal (0, DeckSelected.deckToEdit);
		Assert.StartsWith ("scene: Deck Select Menu\n", Do ("click Back"));
		Assert.StartsWith ("scene: Start Menu\n", Do ("click Back"));
	}
}
