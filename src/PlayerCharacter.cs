/*
 * BaseCharacter subclass adding public integer stat fields; no method in this class reads them.
 */
using UnityEngine;

public class PlayerCharacter : BaseCharacter {

	public int vitality;
	public int concentration;
	public int strength, dexterity, intelegence;
	public int meleeDamage, rangedDamage, magicDamage;
	public int health,defence;
	public int cooldownReduction;
}
