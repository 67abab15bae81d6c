// The vital and skill numbers the HUD reads, in the order of VitalName and SkillName
namespace GameSystem {
	public enum PlayerVitals {
		VIT_HEALTH
	}

	public enum PlayerSkills {
		SKL_BASIC_STRIKE
	}
}
