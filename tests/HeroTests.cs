/*
 * Checks hero creation through host commands. It covers how the five points spread over the stats,
 * the create slot's prompts for name, points and deck, and that the finished hero starts the first
 * level with full health, 15 damage and an emptied hand.
 */
using UnityEngine;
using Xunit;

public class HeroTests : GameTest {
	[Fact]
	public void TheMadeHeroPlaysTheLevel () {
		// A card put in the hand beforehand must be gone once the hero is made.
		Hand.addToInventory (Scenes.collection[0]);
		string screen = MakeHero ("Ada");
		Assert.StartsWith ("scene: Enviro#1\n", screen);
		Assert.Contains ("label: 100 / 100\n", screen);
		Assert.DoesNotContain ("error:", screen);
		Assert.Equal (15, HUD.dmg);
		Assert.Equal ("Ada", GameObject.Find ("pc").GetComponent<PlayerCharacter> ().Name);
		Assert.Equal (0, Hand.CardsNumTotal ());
	}

	[Fact]
	public void PointsStayBetweenTheMinimumAndThePool () {
		// Minus on a stat at its minimum of 5 changes nothing and plays no click.
		string screen = Do ("click Play Game", "click - #1");
		Assert.Contains ("label: Strength:  5\n", screen);
		Assert.Contains ("label: Points Left:  5\n", screen);
		Assert.DoesNotContain ("sound:", screen);
		for (int i = 0; i < 5; i++)
			screen = Do ("click + #1");
		Assert.Contains ("label: Strength:  10\n", screen);
		// At strength 10 the strike label reads 20.
		Assert.Contains ("label: Basic_Strike:  20\n", screen);
		screen = Do ("click + #4");
		Assert.Contains ("label: Vitality:  5\n", screen);
		Assert.Contains ("label: Points Left:  0\n", screen);
		// Minus hands a point back to the pool, so another plus is allowed again.
		screen = Do ("click - #1");
		Assert.Contains ("label: Strength:  9\n", screen);
		Assert.Contains ("label: Points Left:  1\n", screen);
		screen = Do ("click + #4", "click Reset");
		Assert.Contains ("label: Points Left:  5\n", screen);
		// Reset returns every point, and with Vitality back at 5 health reads 50.
		Assert.Contains ("label: Health:  50\n", screen);
		Assert.Contains ("label: Strength:  5\n", screen);
	}

	[Fact]
	public void TheCreateSlotWaitsForNamePointsAndDeck () {
		string screen = Do ("click Play Game");
		Assert.Contains ("label: Enter Name\n", screen);
		Assert.Contains ("label: No Deck Selected\n", screen);
		screen = Do ("click Mage/Choose");
		Assert.Contains ("label: Mage Selected\n", screen);
		Assert.Contains ("label: Enter Name\n", screen);
		Assert.Contains ("label: Set Points\n", Do ("type Bo"));
		for (int i = 0; i < 5; i++)
			screen = Do ("click + #2");
		Assert.Contains ("button: Create\n", screen);
		// Choosing the Mage deck stores slot 2, as the deck select menu's Mage button does.
		Assert.Equal (2, DeckSelected.deckToEdit);
		Assert.StartsWith ("scene: Start Menu\n", Do ("click Return"));
	}

	[Fact]
	public void TheCreateSlotAsksForADeckLast () {
		// Five points spent on Strength, a name and no deck leave the deck prompt as the last one.
		string screen = Do ("click Play Game", "type Bo", "click + #1", "click + #1", "click + #1", "click + #1", "click + #1");
		Assert.Contains ("label: Choose Deck\n", screen);
		// Create does nothing while no deck is chosen.
		Assert.DoesNotContain ("button: Create\n", Do ("click Create"));
	}
}
