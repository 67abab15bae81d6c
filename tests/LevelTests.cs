/*
 * Drives the first level with host commands and waits. It checks the skeleton's idle, walk and
 * attack animations, the chest that opens while F is held, and the level end, which offers deck
 * cards and then ends the game.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest {
	[Fact]
	public void TheSkeletonIdlesThenWalksAtThePlayerAndAttacks () {
		MakeHero ();
		GameObject enemy = GameObject.Find ("skeleton");
		Transform pc = GameObject.Find ("pc").transform;
		Animation animation = enemy.GetComponent<Animation> ();
		// With the hero moved aside and the skeleton not entered, the skeleton idles and stays at
		// z 10.
		Do ("move pc 3 0 0", "wait 1");
		Assert.True (animation.IsPlaying ("Idle1"));
		Assert.Equal (10f, enemy.transform.position.z);
		Do ("enter skeleton pc", "wait 1");
		Assert.True (animation.IsPlaying ("Walk"));
		// With the hero at (3, 0, 0) and the skeleton 10 along z, they start sqrt(9 + 100) =
		// sqrt(109) apart. The test expects that distance 21 × 0.1 = 2.1 shorter, to three
		// decimals.
		Assert.Equal (System.Math.Sqrt (109) - 21 * 0.1, Vector3.Distance (enemy.transform.position, pc.position), 3);
		Assert.True (enemy.transform.position.x > 0);
		Do ("wait 5");
		Assert.True (animation.IsPlaying ("Attack1h1"));
		Assert.True (Vector3.Distance (enemy.transform.position, pc.position) < 2);
		// A step back lets the attack finish once, then it walks up and attacks again
		Vector3 back = pc.position + (pc.position - enemy.transform.position) * 0.5f;
		Do (System.FormattableString.Invariant ($"move pc {back.x} {back.y} {back.z}"), "wait 2.2");
		Assert.True (animation.IsPlaying ("Walk"));
		Do ("wait 0.6");
		Assert.True (animation.IsPlaying ("Attack1h1"));
	}

	[Fact]
	public void TheChestOpensWhileFIsHeldAndGoesWhenLeftOpen () {
		MakeHero ();
		Animator chest = GameObject.Find ("chest").GetComponent<Animator> ();
		Do ("enter chest pc", "wait 1.5");
		Assert.False (chest.GetBool ("Open"));
		Assert.Contains ("log: in\n", Do ("hold f"));
		// Holding F starts the animation once
		Assert.DoesNotContain ("log: in", Do ("wait 0.5"));
		Assert.False (chest.GetBool ("Open"));
		Do ("exit chest pc");
		Assert.NotNull (GameObject.Find ("chest"));
		Do ("wait 1");
		Assert.True (chest.GetBool ("Open"));
		// The chest is already open, so entering and leaving it again removes it.
		Do ("enter chest pc", "exit chest pc");
		Assert.Null (GameObject.Find ("chest"));
	}

	[Fact]
	public void TheLevelEndGivesADeckCardThenTheLastOneEndsTheGame () {
		// Slot 1 gets a full deck of thirty entries, all holding 2. The level end then offers
		// three Fireball cards from it.
		DeckSelected.deckToEdit = 1;
		Deck deck = new Deck { numCards = 30 };
		for (int i = 0; i < 30; i++)
			deck.cards[i] = 2;
		deck.Save ();
		MakeHero ();
		Do ("enter skeleton pc", "move pc 0 0 9", "enter axe pc");
		Assert.Equal (90, HUD.currentHealth);
		Assert.Equal (3, Count (Do ("enter end pc"), "button: Fireball art"));
		string screen = Do ("click Fireball art");
		Assert.StartsWith ("scene: Enviro#2\n", screen);
		// The next level shows full health again, and the picked card is the only one in the hand.
		Assert.Contains ("label: 100 / 100\n", screen);
		Assert.Equal (new[] { Card ("Fireball") }, Hand.GetHand ());
		// Reaching the end of the second level goes to Game End.
		Assert.StartsWith ("scene: Game End\n", Do ("enter end pc"));
		Assert.StartsWith ("scene: Start Menu\n", Do ("click Uhm... Okay?"));
	}
}
