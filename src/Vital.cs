public enum VitalName {
	Health
}

// A vital also has a current value, which the maximum (AdjustedBaseValue) bounds
public class Vital : ModifiedStat {
	public int CurrentValue;
}
