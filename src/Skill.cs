/// <summary>
/// Its member names appear as they are in the character screen's labels.
/// </summary>
public enum SkillName {
	Basic_Strike
}

public class Skill : ModifiedStat {
}
