/*
 * Draws the deck editor's frame: the title, the deck's name, a status button and Back to the deck
 * menu. The status button offers Done only once cardSel.deck holds exactly 30 cards, and Done
 * saves that deck before loading the menu. Slot 0, the binder, gets only a full-width title and
 * Back. The colours and font scales are pushed to ColoredGUISkin once, on the first OnGUI.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[ExecuteInEditMode]
public class DeckBuilderUI : MonoBehaviour {
    public CardSelect cardSel;
	public int buttonFontScale = 20;
	public Color primaryColor;
	public Color secondaryColor;
	public float titleOffset = 0.05f;
	public string titleValue = "TITLE";
	public int titleFontScale = 20;
    public int deckNameScale = 20;
    private bool hasUpdatedGui = false;
	public AudioClip buttonSound;
    private float deckScrollValue;
    private string deckName = "No Deck Selected";
	
	// Use this for initialization
	void Start () {
        // Slot numbers match the window IDs used in DeckSelectUI. Any other value, including the
        // binder's 0, keeps "No Deck Selected".
        switch (DeckSelected.deckToEdit) {
            case 1: Debug.Log("Deck one is selected");
                deckName = "Warrior";
			break;
            case 2:
                Debug.Log("Deck two is selected");
                deckName = "Mage";
                break;
            case 3:
                Debug.Log("Deck three is selected");
                deckName = "Rogue";
                break;
            case 4:
                Debug.Log("Deck four is selected");
                deckName = "Deck Four";
                break;
            case 5:
                Debug.Log("Deck five is selected");
                deckName = "Deck Five";
                break;
            case 6:
                Debug.Log("Deck six is selected");
                deckName = "Deck Six";
                break;
            case 7:
                Debug.Log("Deck seven is selected");
                deckName = "Deck Seven";
                break;
            case 8:
                Debug.Log("Deck eight is selected");
                deckName = "Deck Eight";
                break;
        }
	}

	void OnGUI() {
        if (!hasUpdatedGui)
        {
            ColoredGUISkin.Instance.UpdateGuiColors(primaryColor, secondaryColor, buttonFontScale, titleFontScale, 10);
            hasUpdatedGui = true;
        }
        GUI.skin = ColoredGUISkin.Skin;
		float buttonw = Screen.width*0.15f;
		float buttonh = Screen.height*0.08f;
		// Integer division: on an 800-pixel-wide screen this gives 26, not 26.67.
		float buttonX = Screen.width/30;
		float buttonY = Screen.height*0.90f;
        if (DeckSelected.deckToEdit != 0){//if not binder
			GUI.Label(new Rect(0,Screen.height*titleOffset,Screen.width*0.75f,Screen.height), titleValue);
            //add deck name label
            ColoredGUISkin.Skin.customStyles[5].fontSize = Screen.width / deckNameScale;
            GUI.Label(new Rect(Screen.width * 0.75f, Screen.height * titleOffset, Screen.width * 0.25f, Screen.height * 0.1f), deckName,ColoredGUISkin.Skin.customStyles[5]);

            // "Add Cards" and "Remove Cards" only play the sound. Cards are added and removed by
            // clicking them in CardSelect.
            if (cardSel.deck.numCards < 30) { //deck not complete yet
                if (GUI.Button(new Rect(Screen.width * 0.80f, buttonY, buttonw, buttonh), "Add Cards")) {
                    Debug.Log("Done button has been pushed.");
                    GetComponent<AudioSource>().PlayOneShot(buttonSound);
                }
            }
            else if (cardSel.deck.numCards > 30)
            { //deck has too many cards
                if (GUI.Button(new Rect(Screen.width * 0.80f, buttonY, buttonw, buttonh), "Remove Cards")) {
                    Debug.Log("Done button has been pushed.");
                    GetComponent<AudioSource>().PlayOneShot(buttonSound);
                }
            }
			else if (GUI.Button (new Rect(Screen.width*0.80f, buttonY, buttonw, buttonh), "Done")){
				Debug.Log ("Done button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
                // Save checks for 30 cards as well, and this branch is reached only at exactly 30.
                // The scene is loaded after the file is written.
                cardSel.deck.Save();
				SceneManager.LoadScene ("Deck Select Menu");
			}
		} else {
			//draw title
			GUI.Label(new Rect(0,Screen.height*titleOffset,Screen.width,Screen.height), titleValue);
		}
		// Back loads the menu without calling Save.
		if (GUI.Button (new Rect(buttonX, buttonY, buttonw, buttonh), "Back")){
			Debug.Log ("Back button has been pushed.");
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			SceneManager.LoadScene ("Deck Select Menu");
		}
	}
    
}
