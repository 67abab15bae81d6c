using System.IO;
using Xunit;

// The deck file's rules that the editor's screens can't reach
public class DeckTests : GameTest {
	[Fact]
	public void APartialDeckIsNotSavedAndAMissingFileLeavesTheDeckEmpty () {
		DeckSelected.deckToEdit = 8;
		new Deck { numCards = 29 }.Save ();
		Assert.False (File.Exists (Path.Combine (data, "deck8.dat")));
		Deck deck = new Deck ();
		deck.Load ();
		Assert.Equal (0, deck.numCards);
		Assert.Equal ("default", deck.deckName);
	}
}
