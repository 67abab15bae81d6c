/*
 * Checks the deck editor through host commands. Cards are added by clicking their art and removed
 * by clicking their button in the deck. A deck needs thirty cards, and Done writes the slot's
 * deckN.dat into the temporary data folder while Back writes nothing.
 */
using System.IO;
using Xunit;

public class DeckEditTests : GameTest {
	[Fact]
	public void DoneSavesThirtyCardsAndTheSlotLoadsThemAgain () {
		Do ("click Deck Builder", "click Deck Five/Edit");
		string screen = null;
		// Fifteen Daggers and fourteen Oak Staffs make 29, one short of thirty, so the screen
		// still asks for cards.
		for (int i = 0; i < 29; i++)
			screen = Do (i < 15 ? "click Dagger art" : "click Oak Staff art");
		Assert.Contains ("button: Add Cards\n", screen);
		// Removing one Dagger and adding two Fireballs gives 14 + 14 + 2 = 30.
		screen = Do ("click Dagger", "click Fireball art", "click Fireball art");
		Assert.Equal (new[] { 14, 14, 2 }, new[] { Count (screen, "button: Dagger"), Count (screen, "button: Oak Staff"), Count (screen, "button: Fireball") });
		Assert.StartsWith ("scene: Deck Select Menu\n", Do ("click Done"));
		Assert.True (File.Exists (Path.Combine (data, "deck5.dat")));
		// Reopening the slot reads the saved file back, and a full deck offers Done at once.
		screen = Do ("click Deck Five/Edit");
		Assert.Equal (14, Count (screen, "button: Oak Staff"));
		Assert.Contains ("button: Done\n", screen);
	}

	[Fact]
	public void BackLeavesWithoutSaving () {
		Do ("click Deck Builder", "click Deck Six/Edit", "click Dagger art");
		Assert.StartsWith ("scene: Deck Select Menu\n", Do ("click Back"));
		Assert.False (File.Exists (Path.Combine (data, "deck6.dat")));
		Assert.Equal (0, Count (Do ("click Deck Six/Edit"), "button: Dagger"));
	}

	[Fact]
	public void TheBinderShowsTheCollectionOnly () {
		string screen = Do ("click Deck Builder", "click Binder", "click Dagger art");
		// The binder shows the collection's 20 cards as art buttons, and clicking one adds nothing
		// to a deck.
		Assert.Equal (20, Count (screen, "button: .* art"));
		Assert.Equal (0, Count (screen, "button: Dagger"));
		Assert.DoesNotContain ("Add Cards", screen);
		Assert.Contains ("sound: click\n", screen);
	}

	[Fact]
	public void AThirtyFirstCardAsksForARemoval () {
		Do ("click Deck Builder", "click Deck Four/Edit");
		string screen = null;
		// After thirty Fireballs the deck is full, so the extra click asks for a removal instead
		// of raising an error.
		for (int i = 0; i < 31; i++)
			screen = Do ("click Fireball art");
		Assert.Contains ("button: Remove Cards\n", screen);
		Assert.DoesNotContain ("error:", screen);
		Assert.Contains ("button: Done\n", Do ("click Fireball"));
	}
}
