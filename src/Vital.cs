public enum VitalName {
	Health
}

// A vital has a current value beside its maximum, AdjustedBaseValue
public class Vital : ModifiedStat {
	public int CurrentValue;
}
