/// <summary>
/// A stat made from primary attributes: ratio points for each point of its attributes. Update
/// recomputes it after the attributes change.
/// </summary>
public class ModifiedStat {
	private Attribute[] _mods = new Attribute[0];
	private int _ratio;
	private int _adjustedBaseValue;

	public void SetModifiers (int ratio, params Attribute[] mods) {
		_ratio = ratio;
		_mods = mods;
		Update ();
	}

	public int AdjustedBaseValue {
		get { return _adjustedBaseValue; }
	}

	public void Update () {
		_adjustedBaseValue = 0;
		foreach (Attribute mod in _mods)
			_adjustedBaseValue += mod.AdjustedBaseValue * _ratio;
	}
}
