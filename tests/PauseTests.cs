/*
 * Checks the pause window opened by Escape. It sets Time.timeScale to 0, so the walking skeleton
 * stops, and hides the health label. Its hand lists cards by category, and equipping or
 * unequipping them changes health and damage.
 */
using UnityEngine;
using Xunit;

public class PauseTests : GameTest {
	[Fact]
	public void EscapeStopsTimeAndHidesTheHud () {
		MakeHero ();
		Transform enemy = GameObject.Find ("skeleton").transform;
		string screen = Do ("enter skeleton pc", "key escape");
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("window: PAUSED\n", screen);
		Assert.DoesNotContain ("100 / 100", screen);
		Vector3 before = enemy.position;
		Do ("wait 1");
		Assert.Equal (before, enemy.position);
		Assert.Contains ("label: 100 / 100\n", Do ("key escape"));
		Assert.Equal (1, Time.timeScale);
		// The window's own Return button closes it and restores time, as a second Escape does.
		Assert.DoesNotContain ("PAUSED", Do ("key escape", "click PAUSED/Return"));
		Assert.Equal (1, Time.timeScale);
		Assert.StartsWith ("scene: Start Menu\n", Do ("key escape", "click Main Menu"));
	}

	[Fact]
	public void HandCardsEquipByCategoryAndChangeHealthAndDamage () {
		MakeHero ();
		Hand.addToInventory (Card ("Iron Shield"));
		Hand.addToInventory (Card ("Mage Robe"));
		Hand.addToInventory (Card ("Fireball"));
		string screen = Do ("key escape", "hover Iron Shield");
		Assert.Contains ("Inventory/button: Iron Shield\n", screen);
		Assert.DoesNotContain ("Fireball", screen);
		Assert.Contains ("label: Blocks and bashes.\n", screen);
		screen = Do ("click Inventory/Iron Shield", "click Inventory/Mage Robe");
		// Iron Shield and Mage Robe together raise health from 100 to 120 and damage from 15 to
		// 17.
		Assert.Equal (new[] { 120, 120, 17 }, new[] { HUD.currentHealth, HUD.maxHealth, HUD.dmg });
		Assert.Contains ("Equipment/button: Iron Shield\n", screen);
		screen = Do ("click Equipment/Iron Shield");
		// Unequipping the shield takes 10 health and 1 damage back off and returns it to the
		// inventory.
		Assert.Equal (new[] { 110, 110, 16 }, new[] { HUD.currentHealth, HUD.maxHealth, HUD.dmg });
		Assert.Contains ("Inventory/button: Iron Shield\n", screen);
		// Fireball stays hidden until the Skills category is picked.
		Assert.Contains ("Inventory/button: Fireball\n", Do ("click Inventory/Skills"));
	}
}
