using UnityEngine;

/// <summary>
/// Shows current and maximum health. The totals are held in static fields, so Hand can change them
/// directly when cards are equipped.
/// </summary>
public class HUD : MonoBehaviour {

	// Health bubble image
	public Texture healthBubble;
	// Current health of the player
	public static int currentHealth = 0;
	//Determines if the hud has updated.
	public bool hasUpdatedHealthText = false;
	public int titleFontScale = 20;

	public Color fontColor;
	public Font healthFont;
	public PlayerCharacter pc = new PlayerCharacter();

	public Pause paused = new Pause();

	public static int maxHealth;
	public static int dmg;

	public static bool hasUpdatedHealth = false;
	// Use this for initialization
	void Start () {
		// The level's player is the hero made in CharacterGeneration
		GameSettings.loadCharacterData (pc);
		Debug.Log ("Current Val: " + pc.GetVital ((int)GameSystem.PlayerVitals.VIT_HEALTH).CurrentValue);
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (currentHealth);
		Debug.Log(pc.GetVital ((int)GameSystem.PlayerVitals.VIT_HEALTH).CurrentValue);
		// The static flag is set only once, so later scenes keep the totals already adjusted by
		// equipped cards rather than reading them again from pc.
		if (!hasUpdatedHealth){
			currentHealth = pc.GetVital ((int)GameSystem.PlayerVitals.VIT_HEALTH).CurrentValue;
			maxHealth = pc.GetVital ((int)GameSystem.PlayerVitals.VIT_HEALTH).AdjustedBaseValue;
			dmg = pc.GetSkill ((int)GameSystem.PlayerSkills.SKL_BASIC_STRIKE).AdjustedBaseValue;
			hasUpdatedHealth = true;
		}
	}
	
	//Draw hp bubble on the screen
	void OnGUI () {
		if (!paused.isPaused) {
			GUI.skin.label.font = healthFont;
			GUI.skin.label.normal.textColor = fontColor;
			GUIStyle centered = GUI.skin.GetStyle("Label");
			centered.alignment = TextAnchor.MiddleCenter;
			// The font size is a fraction of screen height. For example, with titleFontScale 20 on
			// a 600 pixel screen the font is 30.
			GUI.skin.label.fontSize = Screen.height / titleFontScale;
			GUI.DrawTexture (new Rect (Screen.width * .4f, Screen.height * .7f, Screen.width * .2f, Screen.height * .3f), healthBubble);
			GUI.Label (new Rect (Screen.width * .4f, Screen.height * .7f, Screen.width * .2f, Screen.height * .3f), currentHealth + " / " + maxHealth, centered);
		}
	}
}
