// The four primary attributes; Mob puts its health into 3, Vitality
public enum AttributeName {
	Strength,
	Dexterity,
	Intelligence,
	Vitality
}

public class Attribute {
	public int BaseValue;

	public int AdjustedBaseValue {
		get { return BaseValue; }
	}
}
