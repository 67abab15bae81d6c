using UnityEngine;

public class Mob : BaseCharacter {

	public int health = 3;
	public int dmg = 10;

    
	void Start() {
		// The inspector's health becomes the base of Vitality, and Health is refreshed
		// afterwards.
		GetPrimaryAttribute((int)AttributeName.Vitality).BaseValue = health;
		GetVital ((int)VitalName.Health).Update ();
	}

	void Update() {

	}
}
