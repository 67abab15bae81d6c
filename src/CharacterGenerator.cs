/*
 * Runs the character-creation screen with Unity's immediate-mode GUI. Start spawns the player
 * prefab, takes its PlayerCharacter, sets every primary attribute to the minimum and grants the
 * starting points. Each OnGUI pass redraws the name field, points, attributes with +/- buttons,
 * vitals, skills, eight deck windows and a Return button. It then shows one prompt chosen in
 * order: name, points, deck, or the Create button. DoWindow records the chosen deck, and Create
 * fills the vitals, saves through GameSettings and loads the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CharacterGenerator : MonoBehaviour
{
    /// <summary>
    /// Set in Start and read or written by every display method, so Start must run before the first
    /// OnGUI pass uses it.
    /// </summary>
    PlayerCharacter _toon;
    /// <summary>
    /// Unspent points; together with each attribute's BaseValue above 5 it always totals
    /// STARTING_POINTS, since +, - and Reset change both sides together.
    /// </summary>
    int pointsLeft;
    /// <summary>
    /// Becomes true only through a Choose button in DoWindow, and it is what unlocks the Create
    /// button.
    /// </summary>
    bool selectedDeck;
    string deckName = "No Deck";

    // This is a instance of the prefab of the PC
    public GameObject playerPrefab;

    /// <summary>
    /// Once true, the skin colors are not rebuilt on later GUI passes.
    /// </summary>
    public bool hasUpdatedGui;

    public Color primaryColor;
    public Color secondaryColor;

    public int buttonFontScale = 20;
    public int titleFontScale = 20;
    public int textFieldFontScale = 20;
    public int windowFontScale = 20;

    public AudioClip buttonSound;


    const int STARTING_POINTS = 5;
    const int MIN_STARTING_ATTRIBUTE_VALUE = 5;

    // Use this for initialization
    void Start()
    {
        GameObject toon = (GameObject)Instantiate (playerPrefab, Vector3.zero, Quaternion.identity);
        toon.name = "pc";
        // GameObject.Find returns the first active object named "pc", which is the new instance
        // unless another object already has that name; its scale is set to a thousandth.
        GameObject.Find ("pc").transform.localScale = new Vector3 (0.001f, 0.001f, 0.001f);
        _toon = toon.GetComponent<PlayerCharacter>();
        _toon.Awake ();

        pointsLeft = STARTING_POINTS;

        // The enum's member count drives the loop, so GetPrimaryAttribute indices 0 to n-1 must
        // follow AttributeName's order.
        for (int i = 0; i < System.Enum.GetValues (typeof(AttributeName)).Length; i++) {
            _toon.GetPrimaryAttribute (i).BaseValue = MIN_STARTING_ATTRIBUTE_VALUE;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnGUI()
    {
        // OnGUI runs once per GUI event, often several times a frame, and this flag keeps the
        // recoloring to the first pass.
        if (!hasUpdatedGui)
        {
            ColoredGUISkin.Instance.UpdateGuiColors(primaryColor, secondaryColor, buttonFontScale, titleFontScale, 10);
            hasUpdatedGui = true;
        }

        // The skin is assigned on every pass so all controls drawn below use the recolored skin.
        GUI.skin = ColoredGUISkin.Skin;

        DisplayName();
        DisplayPointsLeft();
        DisplayAttributes();
        DisplayVitals();
        DisplaySkills();
        DisplayDecks();
        DisplayReturn();
        DisplayDeckChoice();
        // All four prompts share one rectangle, and only the first unmet step is shown: with a
        // name entered and 2 points left, "Set Points" appears even if a deck is already chosen.
        if (_toon.Name == string.Empty)
            DisplayEnterNameLabel();
        else if (pointsLeft > 0)
            DisplayPointsLeftLabel();
        else if (selectedDeck == false)
            DisplaySelectDeckLabel();
        else
            DisplayCreateButton();

    }

    void DisplayDeckChoice()
    {
        // GetStyle returns the skin's shared Label style, so changing its alignment affects every
        // later label drawn with that skin. The label sits at row 4 of rows each one twelfth of
        // the screen height.
        GUIStyle style = GUI.skin.GetStyle("Label");
        style.alignment = TextAnchor.MiddleRight;

        // Attributes
        GUI.Label(new Rect(Screen.width * 0.5f, Screen.height * 0.5f/6 * 4, Screen.width * 0.25f, Screen.height * 0.5f/6), deckName + " Selected", style);
    }

    void DisplaySelectDeckLabel()
    {
        // Drawn as a label in the Button style, so it looks like the Create button but does
        // nothing when clicked.
        GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.5f/6 * 5, Screen.width * 0.15f, Screen.height * 0.5f/6), "Choose Deck", "Button");
    }

    void DisplayReturn()
    {
        if (GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.5f/6 * 5, Screen.width * 0.15f, Screen.height * 0.5f/6), "Return"))
        {
            GetComponent<AudioSource>().PlayOneShot(buttonSound);
            // Leaves for the start menu without saving anything from this screen.
            SceneManager.LoadScene("Start Menu");
        }
    }

    void DisplayName()
    {
        GUIStyle style = GUI.skin.GetStyle("Label");
        style.alignment = TextAnchor.MiddleRight;

        // Attributes
        GUI.Label (new Rect (Screen.width *0.5f, Screen.height * 0f, Screen.width * 0.25f, Screen.height * 0.5f / 6), "Name:  ", style);
        // Font size comes from integer division: a 720-pixel-high screen with scale 20 gives 36.
        ColoredGUISkin.Skin.textField.fontSize = Screen.height/textFieldFontScale;
        // TextField returns the edited text on each pass, and assigning it back is what stores the
        // player's typing.
        _toon.Name = GUI.TextField (new Rect (Screen.width * 0.75f, Screen.height * 0f, Screen.width * 0.23f, Screen.height * 0.5f / 6), _toon.Name);

    }

    void DisplayAttributes()
    {
        // Refreshed before the labels so the AdjustedBaseValue shown reflects changes from the
        // previous pass, including a Reset, which does not call Statupdate itself.
        _toon.Statupdate ();
        GUIStyle style = GUI.skin.GetStyle("Label");
        style.alignment = TextAnchor.MiddleRight;

        // Attributes
        for (int i = 0; i < System.Enum.GetValues (typeof(AttributeName)).Length; i++) {
            // Row i+1 of height Screen.height/12: on a 720-pixel screen attribute 0 sits at y=60,
            // just below the Points Left row at y=0.
            GUI.Label (new Rect (Screen.width * 0.01f, Screen.height * 0.5f / 6 * (i + 1), Screen.width * 0.3f, Screen.height * 0.5f / 6), ((AttributeName)i).ToString () + ":  " + _toon.GetPrimaryAttribute (i).AdjustedBaseValue.ToString (), style);
            if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.5f / 6 * (i + 1), Screen.width * 0.05f, Screen.height * 0.5f / 6), "-")) {
                // The floor checks BaseValue, so the minus button can only take back points that
                // were spent, never drop an attribute below 5.
                if (_toon.GetPrimaryAttribute (i).BaseValue > MIN_STARTING_ATTRIBUTE_VALUE)
                {
                    GetComponent<AudioSource>().PlayOneShot(buttonSound);
                    _toon.GetPrimaryAttribute (i).BaseValue--;
                    pointsLeft++;
                    _toon.Statupdate ();
                }
            }
            if (GUI.Button (new Rect (Screen.width * 0.45f, Screen.height * 0.5f / 6 * (i + 1), Screen.width * 0.05f, Screen.height * 0.5f / 6), "+")) {
                // Spending stops at zero: with 5 starting points, five + clicks in total across
                // all attributes use them up.
                if (pointsLeft > 0)
                {
                    GetComponent<AudioSource>().PlayOneShot(buttonSound);
                    _toon.GetPrimaryAttribute (i).BaseValue++;
                    pointsLeft--;
                    _toon.Statupdate ();
                }
            }
            // This rectangle does not depend on i, so every iteration draws it in the same place
            // at row 4. A click puts each attribute back to 5 and restores all starting points.
            if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.5f / 6 * (4), Screen.width * 0.15f, Screen.height * 0.5f / 6), "Reset")) {
                GetComponent<AudioSource>().PlayOneShot(buttonSound);
                for (int j = 0; j < System.Enum.GetValues (typeof(AttributeName)).Length; j++)
                {
                    _toon.GetPrimaryAttribute (j).BaseValue = MIN_STARTING_ATTRIBUTE_VALUE;
                }
                pointsLeft = STARTING_POINTS;
            }

            
        }
    }

    void DisplayVitals()
    {
        GUIStyle style = GUI.skin.GetStyle("Label");
        style.alignment = TextAnchor.MiddleRight;

        // Vitals
        for (int i = 0; i < System.Enum.GetValues (typeof(VitalName)).Length; i++)
        {
            // Shows the full AdjustedBaseValue; CurrentValue is only filled from it when Create is
            // pressed.
            GUI.Label (new Rect (Screen.width * 0.75f, Screen.height * 0.5f / 6 * (i + 1), Screen.width * 0.23f, Screen.height * 0.5f / 6), ((VitalName)i).ToString () + ":  " + _toon.GetVital (i).AdjustedBaseValue.ToString (), style);
        }
    }

    void DisplaySkills()
    {
        GUIStyle style = GUI.skin.GetStyle("Label");
        style.alignment = TextAnchor.MiddleRight;

        // Skills
        for (int i = 0; i < System.Enum.GetValues (typeof(SkillName)).Length; i++) 
        {
            GUI.Label (new Rect (Screen.width * 0.5f, Screen.height * 0.5f / 6 * (i + 1), Screen.width * 0.25f, Screen.height * 0.5f / 6), ((SkillName)i).ToString () + ":  " + _toon.GetSkill (i).AdjustedBaseValue.ToString (), style);
        }
    }

    void DisplayPointsLeft()
    {
        GUIStyle style = GUI.skin.GetStyle("Label");
        style.alignment = TextAnchor.MiddleRight;

        // Top-left row, above the first attribute.
        GUI.Label(new Rect(Screen.width * 0.01f, Screen.height * 0f, Screen.width * 0.3f, Screen.height * 0.5f/6), "Points Left:  " + pointsLeft.ToString(), style);
    }

    void DisplayEnterNameLabel()
    {
        GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.5f/6 * 5, Screen.width * 0.15f, Screen.height * 0.5f/6), "Enter Name", "Button");
    }

    void DisplayPointsLeftLabel()
    {
        GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.5f/6 * 5, Screen.width * 0.15f, Screen.height * 0.5f/6), "Set Points", "Button");
    }

    void DisplayCreateButton()
    {
        // Reachable only once the name is non-empty, no points remain and a deck has been chosen.
        if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.5f/6 * 5, Screen.width * 0.15f, Screen.height * 0.5f/6), "Create"))
        {
            GetComponent<AudioSource>().PlayOneShot(buttonSound);
            // Should update the GameSettings object for use in future scenes
            GameObject gameSettings = GameObject.Find ("GameSettings");
            // If no object named "GameSettings" exists, gameSettings is null and this GetComponent
            // call throws a NullReferenceException.
            GameSettings gameSettingsInstance = gameSettings.GetComponent<GameSettings> ();
            // Takes current vitals and updates them so they are the full value
            UpdateCurVitalValues ();
            gameSettingsInstance.saveCharacterData ();
            // The static HUD flag is cleared and the static Hand emptied before the next scene
            // loads.
            HUD.hasUpdatedHealth = false;
            Hand.EmptyHand ();
            SceneManager.LoadScene ("Enviro#1");
        }
    }

    // Updates the vitals so that they are the full value
    void UpdateCurVitalValues()
    {
        for (int i = 0; i < System.Enum.GetValues (typeof(VitalName)).Length; i++)
        {
            // Each vital starts full: its current value is copied from its adjusted base.
            _toon.GetVital(i).CurrentValue = _toon.GetVital(i).AdjustedBaseValue;
        }
    }

    void DisplayDecks() 
    {
        // Screen.width/4 is integer division. On a 1280-wide screen, windows are 288 wide and
        // start at x=64, giving columns at 64, 352, 640 and 928. The last ends at 1216, leaving 64
        // pixels on each side.
        float windowWidth = Screen.width/4 * 0.9f;
		float windowHeight = (Screen.height * 0.5f) / 2 * 0.9f;
        float xWindowPosition = Screen.width/20;
		float yWindowPosition = Screen.height * 0.5f;

        // For reference, the dividor between first and second window is:
		// Screen.width/4 + Screen.width/20 = 6*Screen.width/20

        //Margin between the windows
        float width_mod = Screen.width * 0.0f;
		// Pixel gap between the two rows. On a 720-high screen the first row starts at y=360 with
		// height 162, and the second row starts at 527.
		int height_mod = 5;
        // The window title font scales with screen height through integer division, like the text
        // field.
        ColoredGUISkin.Skin.customStyles[4].fontSize = Screen.height/windowFontScale;

        // Window IDs 1 to 8 double as deck numbers, since DoWindow stores the ID it receives as
        // the chosen deck.
        GUI.Window(1, new Rect(xWindowPosition, yWindowPosition, windowWidth, windowHeight), DoWindow, "Warrior", ColoredGUISkin.Skin.customStyles[4]);
		GUI.Window(2, new Rect(xWindowPosition + windowWidth + width_mod, yWindowPosition, windowWidth, windowHeight), DoWindow, "Mage", ColoredGUISkin.Skin.customStyles[4]);
		GUI.Window(3, new Rect(xWindowPosition + windowWidth*2 + width_mod*2, yWindowPosition, windowWidth, windowHeight), DoWindow, "Rogue", ColoredGUISkin.Skin.customStyles[4]);
        GUI.Window(4, new Rect(xWindowPosition + windowWidth*3 + width_mod*3, yWindowPosition, windowWidth, windowHeight), DoWindow, "Deck Four", ColoredGUISkin.Skin.customStyles[4]);

        GUI.Window(5, new Rect(xWindowPosition, yWindowPosition + windowHeight + height_mod, windowWidth, windowHeight), DoWindow, "Deck Five", ColoredGUISkin.Skin.customStyles[4]);
        GUI.Window(6, new Rect(xWindowPosition + windowWidth + width_mod, yWindowPosition + windowHeight + height_mod, windowWidth, windowHeight), DoWindow, "Deck Six", ColoredGUISkin.Skin.customStyles[4]);
        GUI.Window(7, new Rect(xWindowPosition + windowWidth*2 + width_mod*2, yWindowPosition + windowHeight + height_mod, windowWidth, windowHeight), DoWindow, "Deck Seven", ColoredGUISkin.Skin.customStyles[4]);
        GUI.Window(8, new Rect(xWindowPosition + windowWidth*3 + width_mod*3, yWindowPosition + windowHeight + height_mod, windowWidth, windowHeight), DoWindow, "Deck Eight", ColoredGUISkin.Skin.customStyles[4]);
    }
	
	void DoWindow(int windowID)
	{
		float windowWidth = Screen.width/4 * 0.9f;
		// Uses 0.75 of the screen height rather than the 0.5 in DisplayDecks, so on a 720-high
		// screen the bar and button are placed from 243 instead of 162.
		float windowHeight = (Screen.height * 0.75f) / 2 * 0.9f;

        // Draws the bar under the title of the window:
		GUI.DrawTexture(new Rect(windowWidth*0.25f, windowHeight*0.2f, windowWidth*0.5f, 8), ColoredGUISkin.Skin.customStyles[1].normal.background);

		GUILayout.Space(windowHeight * 0.2f+2);
		
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
        // Coordinates are relative to the window, and the button spans from 20% to 80% of its
        // width.
        if (GUI.Button(new Rect(windowWidth/5, windowHeight*0.25f, windowWidth*0.6f, windowHeight/3), "Choose")) {
            Debug.Log ("Edit button has been pushed.");
            GetComponent<AudioSource>().PlayOneShot(buttonSound);
            // Stored in DeckSelected.deckToEdit, so the chosen deck number outlives this scene.
            DeckSelected.deckToEdit = windowID;
            selectedDeck = true;
            // Each case sets deckName to the matching window title, so the "Selected" label names
            // the clicked window.
            switch (DeckSelected.deckToEdit)
            {
            case 1:
                Debug.Log ("Deck one is selected");
                deckName = "Warrior";
                break;
            case 2:
                Debug.Log ("Deck two is selected");
                deckName = "Mage";
                break;
            case 3:
                Debug.Log ("Deck three is selected");
                deckName = "Rogue";
                break;
            case 4:
                Debug.Log ("Deck four is selected");
                deckName = "Deck Four";
                break;
            case 5:
                Debug.Log ("Deck five is selected");
                deckName = "Deck Five";
                break;
            case 6:
                Debug.Log ("Deck six is selected");
                deckName = "Deck Six";
                break;
            case 7:
                Debug.Log ("Deck seven is selected");
                deckName = "Deck Seven";
                break;
            case 8:
                Debug.Log ("Deck eight is selected");
                deckName = "Deck Eight";
                break;
            }
        }
		
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
	}
}
