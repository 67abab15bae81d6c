using UnityEngine;

/// <summary>
/// Static inventory shared across scenes. In cardsEquipped, slots 0-2 hold armour, 3-5 skills, 6-7
/// weapons and 8-12 enhancements, which is 13 slots in total.
/// </summary>
public class Hand : MonoBehaviour {
	//inventory card placeholder (size is max number of cards)
	static Card[] cardsInHand = new Card[30];
	//Equipped Card placeholder (size is max number of cards equipped at once)
	static Card[] cardsEquipped = new Card[13];
	//Variables for hand calculations
	static int numCards = 0;
	//Variables for armor
	static int numArmor = 0;
	static int armorEquipped = 0;
	//Variables for skills
	static int numSkills = 0;
	static int skillsEquipped = 0;
	//Variables for weapons
	static int numWeapons = 0;
	static int weaponsEquipped = 0;
	//Variable for enhancements
	static int numEnhancements =0; 
	static int enhanceEquipped = 0;

	//Equips a card based on type if it is not already equipped, attached to equip button
	public static void Equip(Card toEquip){
		//Card Equipping
		switch (toEquip.type) {
		// Card types are 1 skill, 2 weapon, 3 armour and 4 enhancement. Any other type is ignored.
		case (int)Card.TYPES.SKILLS:
			//Skill
			if(skillsEquipped < 3){
				for(int i = 0; i < numCards; i ++){
					if(cardsInHand[i] == toEquip){
						// Shifts the later cards left by one, within the hand.
						for(int j = i; j < numCards - 1; j++){
							cardsInHand[j] = cardsInHand[j+1];
						}
						numCards--;
						numSkills--;
						break;
					}
				}
				// The card is placed after the existing skills in slots 3 to 5. It is placed even
				// when it was not found in the hand.
				cardsEquipped[skillsEquipped+3] = toEquip;
				skillsEquipped++;
				// Each point of Vitality or Concentration adds 10 health, and both current and
				// maximum health rise. For example, Vitality 2 and Concentration 1 add 30 to each.
				// Strength, Dexterity and Intelligence each add 1 to damage per point.
				HUD.maxHealth+=toEquip.Vitality*10;
				HUD.currentHealth+=toEquip.Vitality*10;
				HUD.maxHealth+=toEquip.Concentration*10;
				HUD.currentHealth+=toEquip.Concentration*10;
				HUD.dmg+=toEquip.Strength;
				HUD.dmg+=toEquip.Dexterity;
				HUD.dmg+=toEquip.Intelligence;
			}
			break;
		case (int)Card.TYPES.WEAPONS:
			//Weapon
			if(weaponsEquipped < 2){
				for(int i = 0; i < numCards; i ++){
					if(cardsInHand[i] == toEquip){
						for(int j = i; j < numCards - 1; j++){
							cardsInHand[j] = cardsInHand[j+1];
						}
						numCards--;
						numWeapons--;
						break;
					}
				}
				cardsEquipped[weaponsEquipped+6] = toEquip;
				weaponsEquipped++;
				HUD.maxHealth+=toEquip.Vitality*10;
				HUD.currentHealth+=toEquip.Vitality*10;
				HUD.maxHealth+=toEquip.Concentration*10;
				HUD.currentHealth+=toEquip.Concentration*10;
				HUD.dmg+=toEquip.Strength;
				HUD.dmg+=toEquip.Dexterity;
				HUD.dmg+=toEquip.Intelligence;
			}
			break;
		case (int)Card.TYPES.ARMOR:
			//Armor
			if(armorEquipped < 3){
				for(int i = 0; i < numCards; i ++){
					if(cardsInHand[i] == toEquip){
						for(int j = i; j < numCards - 1; j++){
							cardsInHand[j] = cardsInHand[j+1];
						}
						numCards--;
						numArmor--;
						break;
					}
				}
			cardsEquipped[armorEquipped] = toEquip;
			armorEquipped++;
				HUD.maxHealth+=toEquip.Vitality*10;
				HUD.currentHealth+=toEquip.Vitality*10;
				HUD.maxHealth+=toEquip.Concentration*10;
				HUD.currentHealth+=toEquip.Concentration*10;
				HUD.dmg+=toEquip.Strength;
				HUD.dmg+=toEquip.Dexterity;
				HUD.dmg+=toEquip.Intelligence;
			}
			break;
		case (int)Card.TYPES.ENHANCEMENTS:
			//Enhancements
			if(enhanceEquipped < 5){
				for(int i = 0; i < numCards; i ++){
					if(cardsInHand[i] == toEquip){
						for(int j = i; j < numCards - 1; j++){
							cardsInHand[j] = cardsInHand[j+1];
						}
						numCards--;
						numEnhancements--;
						break;
					}
				}
				cardsEquipped[enhanceEquipped+8] = toEquip;
				enhanceEquipped++;
				HUD.maxHealth+=toEquip.Vitality*10;
				HUD.currentHealth+=toEquip.Vitality*10;
				HUD.maxHealth+=toEquip.Concentration*10;
				HUD.currentHealth+=toEquip.Concentration*10;
				HUD.dmg+=toEquip.Strength;
				HUD.dmg+=toEquip.Dexterity;
				HUD.dmg+=toEquip.Intelligence;
			}
			break;
		default:
			break;
		}
	}

	//Unequips a card based on type and removes it from the equipped index. Attached to unequip button
	//A full hand has no room for it, so the card stays equipped
	public static void Unequip(Card toUnequip){
		switch (toUnequip.type) {
		case (int)Card.TYPES.SKILLS:
			//Skills
			if(skillsEquipped != 0 && numCards < cardsInHand.Length){
				Debug.Log(skillsEquipped+3);
				// Shifts the following skill slots left and clears slot 5 so the group stays
				// packed. Getters rely on cards in a group having no gaps.
				for(int i = 3; i < 6; i ++){
					if(cardsEquipped[i] == toUnequip){
						Debug.Log(i);
						for(int j = i; j < 6; j++){
						cardsEquipped[j] = cardsEquipped[j+1];
						if(j == 5){
								cardsEquipped[j] = null; 
						}
					}
				skillsEquipped--;
				Debug.Log(skillsEquipped);
						break;
					}

				}
				
				// The card goes back to the end of the hand and its stat bonuses are subtracted,
				// even when it was not found in an equipped slot.
				cardsInHand[numCards] = toUnequip;
				numSkills++;
				numCards++;
				HUD.maxHealth-= toUnequip.Vitality*10;
				HUD.currentHealth-=toUnequip.Vitality*10;
				HUD.maxHealth-=toUnequip.Concentration*10;
				HUD.currentHealth-=toUnequip.Concentration*10;
				HUD.dmg-=toUnequip.Strength;
				HUD.dmg-=toUnequip.Dexterity;
				HUD.dmg-=toUnequip.Intelligence;
			}
			break;
		case (int)Card.TYPES.WEAPONS:
			//Weapons
			if(weaponsEquipped != 0 && numCards < cardsInHand.Length){
				for(int i = 6; i < 8; i ++){
					if(cardsEquipped[i] == toUnequip){
						for(int j = i; j < 8; j++){
							cardsEquipped[j] = cardsEquipped[j+1];
							if(j == 7){
								cardsEquipped[j] = null; 
							}
						}
						weaponsEquipped--;
						break;
					}
				}
				cardsInHand[numCards] = toUnequip;
				numWeapons++;
				numCards++;
				HUD.maxHealth-= toUnequip.Vitality*10;
				HUD.currentHealth-=toUnequip.Vitality*10;
				HUD.maxHealth-=toUnequip.Concentration*10;
				HUD.currentHealth-=toUnequip.Concentration*10;
				HUD.dmg-=toUnequip.Strength;
				HUD.dmg-=toUnequip.Dexterity;
				HUD.dmg-=toUnequip.Intelligence;
			}
			break;
		case (int)Card.TYPES.ARMOR:
			//Armor
			if(armorEquipped != 0 && numCards < cardsInHand.Length){
				for(int i = 0; i < 3; i ++){
					if(cardsEquipped[i] == toUnequip){
						for(int j = i; j < 3; j++){
							cardsEquipped[j] = cardsEquipped[j+1];
							if(j == 2){
								cardsEquipped[j] = null; 
							}
						}
						armorEquipped--;
						break;
					}
				}
				cardsInHand[numCards] = toUnequip;
				numArmor++;
				numCards++;
				HUD.maxHealth-= toUnequip.Vitality*10;
				HUD.currentHealth-=toUnequip.Vitality*10;
				HUD.maxHealth-=toUnequip.Concentration*10;
				HUD.currentHealth-=toUnequip.Concentration*10;
				HUD.dmg-=toUnequip.Strength;
				HUD.dmg-=toUnequip.Dexterity;
				HUD.dmg-=toUnequip.Intelligence;
			}
			break;
		case (int)Card.TYPES.ENHANCEMENTS:
			//Enhancements
			if(enhanceEquipped !=0 && numCards < cardsInHand.Length){
				for(int i = 8; i < 13; i ++){
					if(cardsEquipped[i] == toUnequip){
						for(int j = i; j < 13; j++){
							// Clears slot 12 before reading j+1, which would otherwise be index 13
							// and out of range.
							if(j == 12){
								cardsEquipped[j] = null; 
								break;
							}
							cardsEquipped[j] = cardsEquipped[j+1];
						}
						enhanceEquipped --;
						break;
					}
				}
				cardsInHand[numCards] = toUnequip;
				numEnhancements++;
				numCards++;
				HUD.maxHealth-= toUnequip.Vitality*10;
				HUD.currentHealth-=toUnequip.Vitality*10;
				HUD.maxHealth-=toUnequip.Concentration*10;
				HUD.currentHealth-=toUnequip.Concentration*10;
				HUD.dmg-=toUnequip.Strength;
				HUD.dmg-=toUnequip.Dexterity;
				HUD.dmg-=toUnequip.Intelligence;
			}
			break;
		default:
			break;
		}
	}

	//Gets the number of armor in the hand
	public static int ArmorNum(){
		return numArmor;
	}

	//Gets the number of cards in the hand
	public static int CardsNumTotal(){
		return numCards;
	}

	//Gets number of skills in the hand
	public static int SkillsNum(){
		return numSkills;
	}
	//Gets number of weapons in the hand
	public static int WeaponsNum(){
		return numWeapons;
	}

	//Gets number of enhancements in the hand
	public static int EnhanceNum(){
		return numEnhancements;
	}

	/// <summary>
	/// Returns a copy of the cards in the hand, numCards long.
	/// </summary>
	public static Card[] GetHand(){
		Card[] hand = new Card[numCards];
		System.Array.Copy(cardsInHand, hand, numCards);
		return hand;
	}

	//Gets the equipped armor card
	public static Card GetArmor(int i){
		// The index is 1-based. Armour accepts 1 to 3 and maps to slots 0 to 2. Any other value
		// returns null.
		if(i < 4 && i > 0)
			return cardsEquipped[i-1];
		return null;
	}

	//Gets the equipped weapon card
	public static Card GetWeapons(int i){
		// Weapons accept 1 or 2, which map to slots 6 and 7.
		if(i <3 && i > 0)
			return cardsEquipped[i-1+6];
		return null;
	}

	//Gets the equipped skill card
	public static Card GetSkills(int i){
		// Skills accept 1 to 3, which map to slots 3 to 5.
		if(i < 4 && i > 0)
			return cardsEquipped[i-1+3];
		return null;
	}

	//Gets the equipped enhancement card
	public static Card GetEnhancements(int i){
		// Enhancements accept 1 to 5, which map to slots 8 to 12.
		if(i < 6 && i > 0)
			return cardsEquipped[i-1+8];
		return null;
	}

	//Gets the inventory armor card
	public static Card[] GetInvArmor(){
		// The result is sized by the per-type counter, so that counter must match the number of
		// cards of this type in the hand. Otherwise entries stay null or the index goes out of
		// range.
		Card[] a = new Card[numArmor];
		int j =0;
		for (int i = 0; i <numCards; i++ ) {
			if(cardsInHand[i].type == (int)Card.TYPES.ARMOR){
				a[j] = cardsInHand[i];
				j++;
			}
		}
		return a;
	}

	//Gets Inventory Skills
	public static Card[] GetInvSkills(){
		Card[] a = new Card[numSkills];
		int j =0;
		for (int i = 0; i <numCards; i++ ) {
			if(cardsInHand[i].type == (int)Card.TYPES.SKILLS){
				a[j] = cardsInHand[i];
				j++;
			}
		}
		return a;
	}

	//Gets Inventory Enhancements
	public static Card[] GetInvEnhance(){
		Card[] a = new Card[numEnhancements];
		int j =0;
		for (int i = 0; i <numCards; i++ ) {
			if(cardsInHand[i].type == (int)Card.TYPES.ENHANCEMENTS){
				a[j] = cardsInHand[i];
				j++;
			}
		}
		return a;
	}
	
	//Gets Inventory Weapons
	public static Card[] GetInvWeapon(){
		Card[] a = new Card[numWeapons];
		int j =0;
		for (int i = 0; i <numCards; i++ ) {
			
			if(cardsInHand[i].type == (int)Card.TYPES.WEAPONS){
				a[j] = cardsInHand[i];
				j++;
			}
		}
		return a;
	}

	//Adds a card to the inventory
	public static void addToInventory(Card toAdd){
		// A 31st card throws an index out of range exception, because the hand holds 30 cards.
		// numCards is still counted even for unknown types.
		cardsInHand[numCards] = toAdd;
		numCards++;
		switch (toAdd.type) {
		case (int)Card.TYPES.SKILLS:
			numSkills++;
			break;
		case (int)Card.TYPES.WEAPONS:
			numWeapons++;
			break;
		case (int)Card.TYPES.ARMOR:
			numArmor++;
			break;
		case (int)Card.TYPES.ENHANCEMENTS:
			numEnhancements++;
			break;
		default:
			break;
		}
	}

	public static void EmptyHand(){
		// Replaces both arrays and resets every counter. The HUD totals are not changed here.
		cardsInHand = new Card[30];
		//Equipped Card placeholder (size is max number of cards equipped at once)
		cardsEquipped = new Card[13];
		//Variables for hand calculations
		numCards = 0;
		//Variables for armor
		numArmor = 0;
		armorEquipped = 0;
		//Variables for skills
		numSkills = 0;
		skillsEquipped = 0;
		//Variables for weapons
		numWeapons = 0;
		weaponsEquipped = 0;
		//Variable for enhancements
		numEnhancements =0; 
		enhanceEquipped = 0;
	}
}
