using UnityEngine;

public class Mob : BaseCharacter {

	public int health = 3;
	public int dmg = 10;

    
	void Start() {
		// The inspector's health becomes the base of primary attribute 3, and vital 0 is refreshed
		// afterwards.
		GetPrimaryAttribute(3).BaseValue = health;
		GetVital (0).Update ();
	}

	void Update() {

	}
}
