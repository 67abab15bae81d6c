/*
 * Component holding one card's display data, its rarity and type, and its stat, damage, cooldown,
 * slot and speed modifiers, all as public fields.
 */
using UnityEngine;

public class Card : MonoBehaviour {

    public string cardName = "Name";
    public Texture art;
    public string Description = "Every card has a description";
	/// <summary>
	/// type defaults to 1, which is SKILLS in TYPES; no TYPES member has the value 0.
	/// </summary>
	public int rarity = 1, type = 1;
	public int Strength = 0;
	public int Dexterity = 0;
	public int Intelligence = 0;
	public int Vitality = 0;
	public int Concentration = 0;
	public int Damage = 0;
	public int DmgBonus = 0;
	public int Cooldown = 0;
	public int numSlots = 1;
	public int SpeedMod = 0;

	// The card types, numbered as type is
	public enum TYPES {
		/// <summary>
		/// Members after SKILLS count up from 1, so WEAPONS is 2, ARMOR 3 and ENHANCEMENTS 4.
		/// </summary>
		SKILLS = 1,
		WEAPONS,
		ARMOR,
		ENHANCEMENTS
	}

}
