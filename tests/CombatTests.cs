/*
 * Checks combat through host commands. The sword hurts the skeleton only while mouse0 is held, and
 * its hits empty the skeleton's health bar. The skeleton's axe lowers the hero's health until the
 * Game Over scene shows.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CombatTests : GameTest {
	[Fact]
	public void TheSwordHurtsTheSkeletonOnlyWhileTheButtonIsHeld () {
		MakeHero ();
		Image bar = GameObject.Find ("skeleton").GetComponentInChildren<Image> ();
		Do ("enter sword skeleton", "exit sword skeleton");
		Assert.Equal (1f, bar.fillAmount);
		Do ("hold mouse0", "enter sword skeleton");
		// One hit of 15 from 50 health leaves 1 - 15/50 = 0.7 of the bar, compared to four
		// decimals.
		Assert.Equal (1f - 15f / 50, bar.fillAmount, 4);
		Do ("exit sword skeleton", "enter sword skeleton", "exit sword skeleton", "enter sword skeleton");
		Assert.NotNull (GameObject.Find ("skeleton"));
		// Three hits left 50 - 45 = 5 health, so this fourth one removes the skeleton.
		Do ("exit sword skeleton", "enter sword skeleton");
		Assert.Null (GameObject.Find ("skeleton"));
	}

	[Fact]
	public void TheSkeletonsAttackHurtsThePlayerUntilGameOver () {
		MakeHero ();
		// An axe touch alone, before the skeleton has been entered and the hero moved up to it,
		// costs no health.
		Do ("enter axe pc", "exit axe pc");
		Assert.Equal (100, HUD.currentHealth);
		string screen = Do ("enter skeleton pc", "move pc 0 0 9", "enter axe pc");
		Assert.Contains ("label: 90 / 100\n", screen);
		// The first hit took 10, so nine more bring the 90 left to 0.
		for (int i = 0; i < 9; i++)
			screen = Do ("exit axe pc", "enter axe pc");
		Assert.StartsWith ("scene: Game Over\n", screen);
	}
}
