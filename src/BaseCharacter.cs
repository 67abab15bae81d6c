using UnityEngine;

/// <summary>
/// The name, primary attributes, vitals and skills shared by PlayerCharacter and Mob. Health is
/// 10 per Vitality point and the basic strike is Strength + Dexterity + Intelligence, as Hand
/// counts card points.
/// </summary>
public class BaseCharacter : MonoBehaviour {

	public string Name = string.Empty;
	private Attribute[] _primaryAttribute;
	private Vital[] _vital;
	private Skill[] _skill;

	// Makes the stats; CharacterGenerator calls it again on its copy of the prefab
	public void Awake () {
		_primaryAttribute = new Attribute[System.Enum.GetValues (typeof(AttributeName)).Length];
		for (int i = 0; i < _primaryAttribute.Length; i++)
			_primaryAttribute[i] = new Attribute ();
		_vital = new Vital[System.Enum.GetValues (typeof(VitalName)).Length];
		for (int i = 0; i < _vital.Length; i++)
			_vital[i] = new Vital ();
		_skill = new Skill[System.Enum.GetValues (typeof(SkillName)).Length];
		for (int i = 0; i < _skill.Length; i++)
			_skill[i] = new Skill ();

		_vital[(int)VitalName.Health].SetModifiers (10, GetPrimaryAttribute ((int)AttributeName.Vitality));
		_skill[(int)SkillName.Basic_Strike].SetModifiers (1, GetPrimaryAttribute ((int)AttributeName.Strength), GetPrimaryAttribute ((int)AttributeName.Dexterity), GetPrimaryAttribute ((int)AttributeName.Intelligence));
	}

	public Attribute GetPrimaryAttribute (int index) {
		return _primaryAttribute[index];
	}

	public Vital GetVital (int index) {
		return _vital[index];
	}

	public Skill GetSkill (int index) {
		return _skill[index];
	}

	// Recomputes the vitals and skills from the attributes
	public void Statupdate () {
		foreach (Vital vital in _vital)
			vital.Update ();
		foreach (Skill skill in _skill)
			skill.Update ();
	}
}
