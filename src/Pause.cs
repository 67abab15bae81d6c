/*
 * Toggles a pause screen with the Escape key by setting Time.timeScale to 0 and back to 1. While
 * paused, OnGUI draws three IMGUI windows, Equipment on the left, PAUSED in the middle and
 * Inventory on the right, which all run DoWindow and branch on the window ID, plus a fourth window
 * for a hovered card's description. The Equipment window lists the slots Hand reports for its
 * chosen category and unequips a card on click. The Inventory window scrolls through Hand's
 * unequipped cards of its own category and equips on click. Descriptions reach the fourth window
 * through the shared _tooltip field.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Pause : MonoBehaviour {
	/// <summary>
	/// Read by Update to choose between pausing and unpausing, and by OnGUI to draw the windows
	/// only while it is true.
	/// </summary>
	public bool isPaused;
	/// <summary>
	/// Makes OnGUI push the colors and font scales into ColoredGUISkin once; PauseGame clears it,
	/// so they are pushed again on every pause.
	/// </summary>
	public bool hasUpdatedGui = false;
	
	public Color primaryColor;
	public Color secondaryColor;
	public AudioClip buttonSound;

	 /// <summary>
	 /// Skin used for the tooltip window and for the scrollbars of the inventory scroll views.
	 /// </summary>
	 public GUISkin deckButtons;

	/// <summary>
	/// Text shown by TooltipWindow; emptied at the start of each Repaint and filled by the
	/// Equipment or Inventory window when one of its card buttons is hovered.
	/// </summary>
	private string _tooltip;

	public int buttonFontScale = 20;
	public int titleFontScale = 20;

	/// <summary>
	/// Shown under each window's category buttons and kept apart for the two windows, so each
	/// remembers its own category.
	/// </summary>
	private string equipCatLabel = "Armor";
	private string invCatLabel = "Armor";

	/// <summary>
	/// Categories are stored as ints cast from Card.TYPES and compared the same way in DoWindow;
	/// both windows start on armor.
	/// </summary>
	private int equipCat = (int)Card.TYPES.ARMOR;
	private int invCat = (int)Card.TYPES.ARMOR;

	public CardManager manager = new CardManager();

	/// <summary>
	/// One scroll offset shared by all four inventory categories, so switching category keeps the
	/// current offset.
	/// </summary>
	private Vector2 invScrollPos = Vector2.zero;

	//windows dimensions
	private float equipWidth = Screen.width*0.33f;
	/// <summary>
	/// Read once when the component is created, so later changes in screen size move the window
	/// rects, which use Screen each pass, but not these inner offsets. Equipment and Inventory
	/// share these sizes because both windows are a third of the width and full height.
	/// </summary>
	private float equipHeight = Screen.height;
	/// <summary>
	/// Match the PAUSED window's rect, a third of the width and half the height, and place its
	/// buttons.
	/// </summary>
	private float pauseWidth = Screen.width*0.33f;
	private float pauseHeight = Screen.height*0.5f;

	// Use this for initialization
	void Start () {
		// Time.timeScale is global and outlasts scene loads, so starting unpaused sets it back to
		// 1 even if the previous scene left it at 0.
		UnpauseGame ();
	}
	
	// Update is called once per frame
	void Update () {
		// Update keeps running at timeScale 0, so Escape still works while paused.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (isPaused == false) {
				PauseGame ();
			} else {
				UnpauseGame ();
			}
		}
	}

	void OnGUI(){

		if(!this.hasUpdatedGui){
			// Runs on the first OnGUI after the component starts and after each pause.
			ColoredGUISkin.Instance.UpdateGuiColors(this.primaryColor,this.secondaryColor,this.buttonFontScale,this.titleFontScale,10);
			this.hasUpdatedGui = true;
		}

		GUI.skin = ColoredGUISkin.Skin;

		if (isPaused == true) {
			// Each window copies only a tooltip of its own hovered card, so one window's empty
			// tooltip can't hide another's
			if (Event.current.type == EventType.Repaint)
				_tooltip = string.Empty;
			// All three windows call DoWindow, and the ID picks its branch: 1 Equipment, 2
			// Inventory, 3 PAUSED. Their rects start at 0, 0.33 and 0.67 of the screen width.
			GUI.Window (2, new Rect (Screen.width*0.67f, 0, Screen.width*0.33f, Screen.height), DoWindow, "Inventory", ColoredGUISkin.Skin.customStyles[4]);
			
			// Make a window between the equipment and inventory windows that has the options on it for controlling the in-game environment
			GUI.Window (3, new Rect (Screen.width*0.33f, Screen.height*0.25f, Screen.width*0.33f, Screen.height*0.5f), DoWindow, "PAUSED", ColoredGUISkin.Skin.customStyles[4]);
			
			// Make a window on the left that has the equipment information
			GUI.Window (1, new Rect (0, 0, Screen.width*0.33f, Screen.height), DoWindow, "Equipment", ColoredGUISkin.Skin.customStyles[4]);
			
			GUI.skin = deckButtons;
			// Sits over the lower middle column, starting at 0.76 of the height, just below the
			// PAUSED window, which ends at 0.25 + 0.5 = 0.75. It draws with the deckButtons skin,
			// and the main skin is restored right after.
			GUILayout.Window (4, new Rect (Screen.width * 0.35f, Screen.height * 0.76f, Screen.width * 0.3f, Screen.height * 0.23f), TooltipWindow, string.Empty);
			GUI.skin = ColoredGUISkin.Skin;

		}
	}

	void PauseGame(){
		hasUpdatedGui = false;
		isPaused = true;
		// A timeScale of 0 stops scaled time, so motion driven by Time.deltaTime and
		// WaitForSeconds coroutines halt until UnpauseGame.
		Time.timeScale = 0;

		Debug.Log ("Game Paused");
	}

	void UnpauseGame(){
		isPaused = false;
		Time.timeScale = 1;

		Debug.Log ("Game Upaused");
	}

	/// <summary>
	/// Shared callback for windows 1, 2 and 3. Controls inside use absolute Rects relative to the
	/// window, which the surrounding GUILayout space and horizontal group don't move.
	/// </summary>
	void DoWindow(int windowID){
		GUILayout.Space (equipHeight * 0.2f + 2);
		GUILayout.BeginHorizontal ();
		
		GUILayout.FlexibleSpace ();
		
		if (windowID == 1) {
			// line
			GUI.DrawTexture (new Rect(equipWidth*0.125f, equipHeight*0.13f, equipWidth *0.75f, 8), ColoredGUISkin.Skin.customStyles[1].normal.background);

			// The four category buttons form a two-by-two grid. At a screen width of 1200,
			// equipWidth is 396, so the left column starts at 39.6 and the right at 198, each
			// 158.4 wide. A click sets equipCat before the slot list below is chosen, so the new
			// category draws in the same pass.
			if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.15f, equipWidth*0.4f, equipHeight*0.075f), "Armor")) {
				Debug.Log("Armor button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				equipCat = (int)Card.TYPES.ARMOR;
				equipCatLabel = "Armor";
			}
			if (GUI.Button (new Rect(equipWidth*0.5f, equipHeight*0.15f, equipWidth*0.4f, equipHeight*0.075f), "Skills")) {
				Debug.Log("Skills button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				equipCat = (int)Card.TYPES.SKILLS;
				equipCatLabel = "Skills";
			}
			if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.14f+equipHeight*0.075f, equipWidth*0.4f, equipHeight*0.075f), "Weapons")) {
				Debug.Log("Weapons button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				equipCat =  (int)Card.TYPES.WEAPONS;
				equipCatLabel = "Weapons";
			}
			if (GUI.Button (new Rect(equipWidth*0.5f, equipHeight*0.14f+equipHeight*0.075f, equipWidth*0.4f, equipHeight*0.075f), "Enhance...")) {
				Debug.Log("Enhancements button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				equipCat =  (int)Card.TYPES.ENHANCEMENTS;
				equipCatLabel = "Enhancements";
			}
			
			// line under buttons
			GUI.DrawTexture (new Rect(equipWidth*0.125f, equipHeight*0.135f+equipHeight*0.075f*2, equipWidth *0.75f, 8), ColoredGUISkin.Skin.customStyles[1].normal.background);
			// GetStyle returns the skin's own Label style, so the centered alignment stays on that
			// style for later labels drawn with this skin.
			GUIStyle labelCentered = GUI.skin.GetStyle ("Label");
			labelCentered.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(equipWidth*0.1f, equipHeight*0.13f+equipHeight*0.075f*2, equipWidth*0.8f, equipHeight*0.075f), equipCatLabel, labelCentered);
			
			// line above equipped items
			GUI.DrawTexture (new Rect(equipWidth*0.25f, equipHeight*0.11f+equipHeight*0.075f*3, equipWidth *0.5f, 8), ColoredGUISkin.Skin.customStyles[1].normal.background);

			// Slots are requested by 1-based number, x + 1. Row y is 0.345 of the screen height
			// plus 0.07 per slot; at a height of 1000 the three armor rows start at 345, 415 and
			// 485. A filled slot shows the card name with its description as tooltip and unequips
			// on click; an empty one only plays the sound.
			if (equipCat == (int)Card.TYPES.ARMOR) {
				for( int x = 0; x < 3; x++ ) {
					if( Hand.GetArmor(x + 1) != null ) {
						if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3  + x * (equipHeight*0.07f), equipWidth*0.8f, equipHeight*0.075f),
						                new GUIContent(Hand.GetArmor(x + 1).cardName, Hand.GetArmor(x + 1).Description))) {
							GetComponent<AudioSource>().PlayOneShot(buttonSound);
							Hand.Unequip(Hand.GetArmor(x + 1));
						}
					} else if( Hand.GetArmor(x + 1) == null ) {
						if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3  + x * (equipHeight*0.07f), equipWidth*0.8f, equipHeight*0.075f),
						                "empty")) {
							GetComponent<AudioSource>().PlayOneShot(buttonSound);
						}
					}
				}
				// GUI.tooltip only holds the hovered content's tooltip after the Repaint event, so
				// it is copied then, when this window has one, and ignored for layout and input
				// events.
				if (Event.current.type == EventType.Repaint && GUI.tooltip != "")
				{
					_tooltip = GUI.tooltip;
				}
			} else if (equipCat == (int)Card.TYPES.SKILLS) {
				// Skills also have three slots, laid out like armor.
				for( int x = 0; x < 3; x++ ) {
					if( Hand.GetSkills(x + 1) != null ) {
						if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3  + x * (equipHeight*0.07f), equipWidth*0.8f, equipHeight*0.075f),
						                new GUIContent(Hand.GetSkills(x + 1).cardName, Hand.GetSkills(x + 1).Description))) {
							GetComponent<AudioSource>().PlayOneShot(buttonSound);
							Hand.Unequip(Hand.GetSkills(x + 1));
						}
					} else if( Hand.GetSkills(x + 1) == null ) {
						if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3 + x * (equipHeight*0.07f), equipWidth*0.8f, equipHeight*0.075f),
						                "empty")) {
							GetComponent<AudioSource>().PlayOneShot(buttonSound);
						}
					}
				}
				if (Event.current.type == EventType.Repaint && GUI.tooltip != "")
				{
					_tooltip = GUI.tooltip;
				}
			} else if (equipCat == (int)Card.TYPES.WEAPONS) {
				// Two weapon slots are shown.
				for( int x = 0; x < 2; x++ ) {
					if( Hand.GetWeapons(x + 1) != null ) {
						if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3  + x * (equipHeight*0.07f), equipWidth*0.8f, equipHeight*0.075f),
						                new GUIContent( Hand.GetWeapons(x + 1).cardName, Hand.GetWeapons(x + 1).Description))) {
							GetComponent<AudioSource>().PlayOneShot(buttonSound);
							Hand.Unequip(Hand.GetWeapons(x + 1));
						}
					} else if( Hand.GetWeapons(x + 1) == null ) {
						if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3  + x * (equipHeight*0.07f), equipWidth*0.8f, equipHeight*0.075f),
						                "empty")) {
							GetComponent<AudioSource>().PlayOneShot(buttonSound);
						}
					}
				}
				if (Event.current.type == EventType.Repaint && GUI.tooltip != "")
				{
					_tooltip = GUI.tooltip;
				}
			} else if (equipCat == (int)Card.TYPES.ENHANCEMENTS) {
				// Five enhancement slots; at a height of 1000 the last row starts at 625 and ends
				// at 700, above the closing line at 750.
				for( int x = 0; x < 5; x++ ) {
					if( Hand.GetEnhancements(x + 1) != null ) {
						if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3  + x * (equipHeight*0.07f), equipWidth*0.8f, equipHeight*0.075f),
						                new GUIContent(Hand.GetEnhancements(x + 1).cardName, Hand.GetEnhancements(x + 1).Description))) {
							GetComponent<AudioSource>().PlayOneShot(buttonSound);
							Hand.Unequip (Hand.GetEnhancements(x + 1));
						}
					} else if( Hand.GetEnhancements(x + 1) == null ) {
						if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3  + x * (equipHeight*0.07f), equipWidth*0.8f, equipHeight*0.075f),
						                "empty")) {
							GetComponent<AudioSource>().PlayOneShot(buttonSound);
						}
					}
				}
				if (Event.current.type == EventType.Repaint && GUI.tooltip != "")
				{
					_tooltip = GUI.tooltip;
				}
			}

			// line
			GUI.DrawTexture (new Rect(equipWidth*0.125f, equipHeight*0.75f, equipWidth *0.75f, 8), ColoredGUISkin.Skin.customStyles[1].normal.background);
		} 
		else if (windowID == 2) {
			// line
			GUI.DrawTexture (new Rect(equipWidth*0.125f, equipHeight*0.13f, equipWidth *0.75f, 8), ColoredGUISkin.Skin.customStyles[1].normal.background);
			
			// Same button grid and sizes as the Equipment window, but these set invCat, so the two
			// windows' categories change independently.
			if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.15f, equipWidth*0.4f, equipHeight*0.075f), "Armor")) {
				Debug.Log("Armor button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				invCat = (int)Card.TYPES.ARMOR;
				invCatLabel = "Armor";
			}
			if (GUI.Button (new Rect(equipWidth*0.5f, equipHeight*0.15f, equipWidth*0.4f, equipHeight*0.075f), "Skills")) {
				Debug.Log("Skills button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				invCat = (int)Card.TYPES.SKILLS;
				invCatLabel = "Skills";
			}
			if (GUI.Button (new Rect(equipWidth*0.1f, equipHeight*0.14f+equipHeight*0.075f, equipWidth*0.4f, equipHeight*0.075f), "Weapons")) {
				Debug.Log("Weapons button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				invCat = (int)Card.TYPES.WEAPONS;
				invCatLabel = "Weapons";
			}
			if (GUI.Button (new Rect(equipWidth*0.5f, equipHeight*0.14f+equipHeight*0.075f, equipWidth*0.4f, equipHeight*0.075f), "Enhance...")) {
				Debug.Log("Enhancements button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				invCat = (int)Card.TYPES.ENHANCEMENTS;
				invCatLabel = "Enhancements";
			}
			
			// line under buttons
			GUI.DrawTexture (new Rect(equipWidth*0.125f, equipHeight*0.135f+equipHeight*0.075f*2, equipWidth *0.75f, 8), ColoredGUISkin.Skin.customStyles[1].normal.background);
			GUIStyle labelCentered = GUI.skin.GetStyle ("Label");
			labelCentered.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(equipWidth*0.1f, equipHeight*0.13f+equipHeight*0.075f*2, equipWidth*0.8f, equipHeight*0.075f), invCatLabel, labelCentered);
			
			// line above inventory items
			GUI.DrawTexture (new Rect(equipWidth*0.25f, equipHeight*0.11f+equipHeight*0.075f*3, equipWidth *0.5f, 8), ColoredGUISkin.Skin.customStyles[1].normal.background);

			if (invCat == (int)Card.TYPES.ARMOR) {
				// Fetched once per window pass, then indexed by the loop below.
				Card[] armor = Hand.GetInvArmor ();
				GUI.skin = ColoredGUISkin.Skin;
				
				// The viewport starts under the line at 0.345 of the height and is 0.6 of it tall.
				// Content height grows by 0.08 of the screen height per card, so at a height of
				// 1000, ten cards give 800 of content against a 600 viewport, which then scrolls.
				// The returned offset is kept for the next pass.
				invScrollPos = GUI.BeginScrollView(new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3, equipWidth*0.8f, equipHeight*0.6f), invScrollPos , new Rect(0, 0, Screen.width*0.2f, (armor.Length * (Screen.height*0.08f)) ), false, false,deckButtons.horizontalScrollbar,deckButtons.verticalScrollbar);
				
				for (int x = 0; x < armor.Length; x++) {
					// Positions are inside the scroll content, starting at 0 and spaced 0.07 of
					// the height apart.
					if (GUI.Button (new Rect(0, x * (equipHeight*0.07f), equipWidth*0.74f, equipHeight*0.075f),new GUIContent(armor[x].cardName, armor[x].Description))) {
						Debug.Log (armor[x].cardName);
						// A clicked inventory card goes to Hand.Equip, then the sound plays.
						Hand.Equip(armor[x]);
						GetComponent<AudioSource>().PlayOneShot(buttonSound);
					}
				}
				
				GUI.EndScrollView ();

				if (Event.current.type == EventType.Repaint && GUI.tooltip != "")
				{
					_tooltip = GUI.tooltip;
				}
			}
			else if (invCat == (int)Card.TYPES.SKILLS) {
				// Same layout as armor, listing the inventory skills.
				Card[] skills = Hand.GetInvSkills ();
				GUI.skin = ColoredGUISkin.Skin;
				
				invScrollPos = GUI.BeginScrollView(new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3, equipWidth*0.8f, equipHeight*0.6f), invScrollPos , new Rect(0, 0, Screen.width*0.2f, (skills.Length * (Screen.height*0.08f)) ), false, false,deckButtons.horizontalScrollbar,deckButtons.verticalScrollbar);
				
				for (int x = 0; x < skills.Length; x++) {
					if (GUI.Button (new Rect(0, x * (equipHeight*0.07f), equipWidth*0.74f, equipHeight*0.075f),new GUIContent(skills[x].cardName, skills[x].Description))) {
						Debug.Log (skills[x].cardName);
						Hand.Equip(skills[x]);
						GetComponent<AudioSource>().PlayOneShot(buttonSound);
					}
				}
				
				GUI.EndScrollView ();

				if (Event.current.type == EventType.Repaint && GUI.tooltip != "")
				{
					_tooltip = GUI.tooltip;
				}
			}
			else if (invCat == (int)Card.TYPES.WEAPONS) {
				// Same layout as armor, listing the inventory weapons.
				Card[] weapons = Hand.GetInvWeapon ();
				GUI.skin = ColoredGUISkin.Skin;
				
				invScrollPos = GUI.BeginScrollView(new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3, equipWidth*0.8f, equipHeight*0.6f), invScrollPos , new Rect(0, 0, Screen.width*0.2f, (weapons.Length * (Screen.height*0.08f)) ), false, false,deckButtons.horizontalScrollbar,deckButtons.verticalScrollbar);
				
				for (int x = 0; x < weapons.Length; x++) {
					if (GUI.Button (new Rect(0, x * (equipHeight*0.07f), equipWidth*0.74f, equipHeight*0.075f),new GUIContent(weapons[x].cardName, weapons[x].Description))) {
						Debug.Log (weapons[x].cardName);
						Hand.Equip(weapons[x]);
						GetComponent<AudioSource>().PlayOneShot(buttonSound);
					}
				}
				
				GUI.EndScrollView ();

				if (Event.current.type == EventType.Repaint && GUI.tooltip != "")
				{
					_tooltip = GUI.tooltip;
				}
			}
			else if (invCat == (int)Card.TYPES.ENHANCEMENTS) {
				// Same layout as armor, listing the inventory enhancements.
				Card[] enhance = Hand.GetInvEnhance ();
				GUI.skin = ColoredGUISkin.Skin;
				
				invScrollPos = GUI.BeginScrollView(new Rect(equipWidth*0.1f, equipHeight*0.12f+equipHeight*0.075f*3, equipWidth*0.8f, equipHeight*0.6f), invScrollPos , new Rect(0, 0, Screen.width*0.2f, (enhance.Length * (Screen.height*0.08f)) ), false, false,deckButtons.horizontalScrollbar,deckButtons.verticalScrollbar);
				
				for (int x = 0; x < enhance.Length; x++) {
					if (GUI.Button (new Rect(0, x * (equipHeight*0.07f), equipWidth*0.74f, equipHeight*0.075f),new GUIContent(enhance[x].cardName, enhance[x].Description))) {
						Debug.Log (enhance[x].cardName);
						Hand.Equip(enhance[x]);
						GetComponent<AudioSource>().PlayOneShot(buttonSound);
					}
				}

				GUI.EndScrollView ();

				if (Event.current.type == EventType.Repaint && GUI.tooltip != "")
				{
					_tooltip = GUI.tooltip;
				}
			}
		}
		else if (windowID == 3) {
			// The pause buttons use pauseWidth and pauseHeight. With a pauseHeight of 500,
			// Options, Return and Main Menu start at 125, 235 and 345, each 120 tall.
			GUI.DrawTexture (new Rect(pauseWidth*0.125f, pauseHeight*0.22f, pauseWidth *0.75f, 8), ColoredGUISkin.Skin.customStyles[1].normal.background);

			// Options button
			if (GUI.Button (new Rect(pauseWidth*0.1f, pauseHeight*0.25f, pauseWidth*0.8f, pauseHeight*0.24f),"Options")) {
				// Options only logs and plays the sound.
				Debug.Log("Edit button has been pushed.");
				
				// Sound
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
			}
			// Return does the same as pressing Escape while paused.
			if (GUI.Button (new Rect(pauseWidth*0.1f, pauseHeight*0.235f*2, pauseWidth*0.8f, pauseHeight*0.24f),"Return")) {
				Debug.Log("Edit button has been pushed.");
				
				// Sound
				GetComponent<AudioSource>().PlayOneShot(buttonSound);

				// Unpause the game
				UnpauseGame();
			}
			if (GUI.Button (new Rect(pauseWidth*0.1f, pauseHeight*0.23f*3, pauseWidth*0.8f, pauseHeight*0.24f),"Main Menu")) {
				Debug.Log("Edit button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				// Loads the scene by name, so that name must be in the build's scene list.
				SceneManager.LoadScene("Start Menu");
			}
		}
		
		GUILayout.FlexibleSpace ();
		
		// Closes the group begun before the ID branches, on every path, so the layout begin and
		// end calls stay paired.
		GUILayout.EndHorizontal ();
		
		
	}

	/// <summary>
	/// Callback for window 4. It fills the window's 0.3 by 0.23 screen area with _tooltip centered,
	/// showing the description copied during this Repaint, or nothing.
	/// </summary>
	void TooltipWindow(int windowID)
	{
		GUILayout.BeginHorizontal ();
		
		GUIStyle labelCentered = GUI.skin.GetStyle("Label");
		labelCentered.alignment = TextAnchor.MiddleCenter;
		GUI.Label (new Rect (0, 0, Screen.width * 0.3f, Screen.height * 0.23f), _tooltip, labelCentered);
		
		GUILayout.EndHorizontal ();
	}
}
