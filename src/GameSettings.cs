using UnityEngine;

/// <summary>
/// Keeps the hero made in CharacterGeneration for the scenes after it. Static, so it outlasts the
/// scene load, as DeckSelected and HUD keep theirs.
/// </summary>
public class GameSettings : MonoBehaviour {

	public static string heroName;
	public static int[] attributes;
	public static int[] vitals;

	// Saves the hero named "pc": name, attribute base values and current vitals
	public void saveCharacterData () {
		PlayerCharacter pc = GameObject.Find ("pc").GetComponent<PlayerCharacter> ();
		heroName = pc.Name;
		attributes = new int[System.Enum.GetValues (typeof(AttributeName)).Length];
		for (int i = 0; i < attributes.Length; i++)
			attributes[i] = pc.GetPrimaryAttribute (i).BaseValue;
		vitals = new int[System.Enum.GetValues (typeof(VitalName)).Length];
		for (int i = 0; i < vitals.Length; i++)
			vitals[i] = pc.GetVital (i).CurrentValue;
	}

	// Hands the saved hero to a level's player
	public static void loadCharacterData (PlayerCharacter pc) {
		pc.Name = heroName;
		for (int i = 0; i < attributes.Length; i++)
			pc.GetPrimaryAttribute (i).BaseValue = attributes[i];
		pc.Statupdate ();
		for (int i = 0; i < vitals.Length; i++)
			pc.GetVital (i).CurrentValue = vitals[i];
	}
}
