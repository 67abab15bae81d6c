/*
 * Calls the static Hand class directly to check the hand of up to thirty cards and the equip slots
 * of each card type. Equipping moves a card out of the hand and shifts the rest left. Unequipping
 * puts it back, unless the hand is full.
 */
using Xunit;

public class HandTests : GameTest {
	[Fact]
	public void GetHandReturnsTheCardsInTheHand () {
		Hand.addToInventory (Card ("Fireball"));
		Hand.addToInventory (Card ("Dagger"));
		Assert.Equal (new[] { Card ("Fireball"), Card ("Dagger") }, Hand.GetHand ());
	}

	[Fact]
	public void EquippingFromAFullHandShiftsTheRestLeft () {
		// Cycling over the collection's 20 cards fills all 30 places, with collection[i % 20] at
		// index i.
		for (int i = 0; i < 30; i++)
			Hand.addToInventory (Scenes.collection[i % 20]);
		Hand.Equip (Scenes.collection[0]);
		Assert.Equal (29, Hand.CardsNumTotal ());
		// Removing index 0 moves each card down one, so the old index 29, collection[9], ends at
		// 28.
		Assert.Equal (Scenes.collection[1], Hand.GetHand ()[0]);
		Assert.Equal (Scenes.collection[9], Hand.GetHand ()[28]);
		// Slots are numbered from 1.
		Assert.Equal (Scenes.collection[0], Hand.GetSkills (1));
	}

	[Fact]
	public void EachTypeEquipsUpToItsSlots () {
		foreach (Card card in Scenes.collection)
			Hand.addToInventory (card);
		foreach (Card card in Scenes.collection)
			Hand.Equip (card);
		// Of the 20 cards, two skills, three weapons and two armour pieces find slots. The rest,
		// such as Meditate, stay in the hand.
		Assert.Equal (new[] { 2, 3, 2, 0 }, new[] { Hand.SkillsNum (), Hand.WeaponsNum (), Hand.ArmorNum (), Hand.EnhanceNum () });
		Assert.Equal (Card ("Meditate"), Hand.GetHand ()[1]);
		Assert.Equal (Card ("Meditate"), Hand.GetInvSkills ()[1]);
		Assert.Equal (Card ("Fireball"), Hand.GetSkills (3));
		Assert.Equal (Card ("War Axe"), Hand.GetWeapons (2));
		Assert.Equal (Card ("Chain Mail"), Hand.GetArmor (2));
		Assert.Equal (Card ("Prayer Beads"), Hand.GetEnhancements (5));
		Assert.Null (Hand.GetSkills (4));
	}

	[Fact]
	public void UnequippingShiftsTheSlotsAndReturnsTheCard () {
		foreach (string name in new[] { "Leather Cap", "Chain Mail", "Iron Shield" }) {
			Hand.addToInventory (Card (name));
			Hand.Equip (Card (name));
		}
		Hand.Unequip (Card ("Leather Cap"));
		Assert.Equal (Card ("Chain Mail"), Hand.GetArmor (1));
		Assert.Equal (Card ("Iron Shield"), Hand.GetArmor (2));
		Assert.Null (Hand.GetArmor (3));
		Assert.Equal (new[] { Card ("Leather Cap") }, Hand.GetInvArmor ());
		// A full hand has no room, so the card stays equipped
		for (int i = 1; i < 30; i++)
			Hand.addToInventory (Scenes.collection[i % 20]);
		// One card is left in the hand and 29 were added, so the hand holds 30.
		Hand.Unequip (Card ("Chain Mail"));
		Assert.Equal (Card ("Chain Mail"), Hand.GetArmor (1));
		Assert.Equal (30, Hand.CardsNumTotal ());
	}
}
