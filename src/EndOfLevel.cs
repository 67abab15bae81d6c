/*
 * Runs the card pick at the end of a level. When Player enters the trigger, three random positions
 * in the loaded deck are drawn and their art is shown as three buttons. Picking one adds that card
 * to Hand's inventory, removes it from this deck copy and sets done, which stops further draws. If
 * levelEnd is set, the pick also refills health and loads nextLevel. Leaving the trigger hides the
 * buttons without setting done.
 */
using UnityEngine;

public class EndOfLevel : MonoBehaviour {

	public bool ShowScry = false;
	SphereCollider endArea;
	public GUISkin skin;
	public Texture[] cards = new Texture[3];
	public bool done;
	int[] toDraw = new int[3];
	public CardManager manager = new CardManager();
	private Deck deck = new Deck();
	public bool levelEnd;
	public bool lastLevel;
	public string nextLevel;
	public Color primaryColor;
	public Color secondaryColor;
	private bool hasUpdatedGui = false;
	public float titleOffset = 0.05f;
	public string titleValue = "TITLE";
	public int titleFontScale = 20;

	// Use this for initialization
	void Start () {
		endArea = GetComponent<SphereCollider>();
		// Loads the file for whichever slot DeckSelected.deckToEdit names when this starts.
		deck.Load();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		if (!done){
			Debug.Log ("Player has reached end of the level.");
			if (other.gameObject.tag == "Player"){
				// The Game End scene is requested, but the draw below still runs in this same
				// call.
				if (lastLevel){
					UnityEngine.SceneManagement.SceneManager.LoadScene("Game End");
				}
					for (int i=0;i<3;i++){
						// The upper bound is exclusive, so each position falls in 0 to numCards-1.
						// The three draws are independent and can repeat; with a count of 0, each
						// returns 0.
						toDraw[i] = Random.Range(0,deck.numCards);
						Debug.Log (toDraw[i]);
					}
				
				ShowScry = true;
			}
		}
	}
	
	void OnTriggerExit(Collider other){
		Debug.Log ("Player has left end of the level.");
		if (other.gameObject.tag == "Player"){
			ShowScry = false;
		}
	}
	
	void OnGUI(){
        if (!hasUpdatedGui)
        {
            ColoredGUISkin.Instance.UpdateGuiColors(primaryColor, secondaryColor, 10, titleFontScale, 10);
            hasUpdatedGui = true;
        }
        GUI.skin = ColoredGUISkin.Skin;
		if (ShowScry){
            //add title
            GUIStyle centered = GUI.skin.GetStyle("Label");
            // GetStyle returns the skin's own label style, so this alignment stays set for other
            // labels using it.
            centered.alignment = TextAnchor.UpperCenter;
            GUI.Label(new Rect(0, Screen.height * titleOffset, Screen.width, Screen.height), titleValue, centered);
            GUI.skin = skin;
		// The drawn position is mapped through deck.cards to an index into manager.allCards, and
		// that card's art becomes the button image.
		if (GUI.Button (new Rect(Screen.width*0.05f,Screen.height*0.2f,Screen.width*0.25f,Screen.height*0.25f*2.5f),manager.allCards[deck.cards[toDraw[0]]].art)){
				Debug.Log ("Button one pressed!");
					ShowScry = false;
					Hand.addToInventory(manager.allCards[deck.cards[toDraw[0]]]);
					deck.numCards--;
					// Shifting left closes the gap. Picking position 2 of [4,7,9,1] with 4 cards
					// leaves [4,7,1] and a count of 3, while the last slot keeps its old value.
					for (int i = toDraw[0];i<deck.numCards;i++){
						deck.cards[i] = deck.cards[i+1];
					}
				done = true;
				if (levelEnd){
                    // Health is refilled before the next scene is requested.
                    HUD.currentHealth = HUD.maxHealth;
					UnityEngine.SceneManagement.SceneManager.LoadScene(nextLevel);
				}
			}
			// Columns start after a 5% margin, are 25% wide and have 5% gaps, so they sit at 5%,
			// 35% and 65% of the width. Each is 62.5% of the screen tall.
			if (GUI.Button (new Rect((Screen.width*0.25f) + (Screen.width*0.05f*2),Screen.height*0.2f,Screen.width*0.25f,Screen.height*0.25f*2.5f), manager.allCards[deck.cards[toDraw[1]]].art)){
				Debug.Log ("Button two pressed!");
				ShowScry = false;
					Hand.addToInventory(manager.allCards[deck.cards[toDraw[1]]]);
				deck.numCards--;
					for (int i = toDraw[1];i<deck.numCards;i++){
						deck.cards[i] = deck.cards[i+1];
					}
				done = true;
				if (levelEnd){	
                    HUD.currentHealth = HUD.maxHealth;
					UnityEngine.SceneManagement.SceneManager.LoadScene(nextLevel);
				}
			}
			if (GUI.Button (new Rect((Screen.width*0.25f)*2 + (Screen.width*0.05f*3),Screen.height*0.2f,Screen.width*0.25f,Screen.height*0.25f*2.5f), manager.allCards[deck.cards[toDraw[2]]].art)){
				Debug.Log ("Button three pressed!");
				ShowScry = false;
					Hand.addToInventory(manager.allCards[deck.cards[toDraw[2]]]);
				deck.numCards--;
				for (int i = toDraw[2];i<deck.numCards;i++){
					deck.cards[i] = deck.cards[i+1];
				}
				done = true;
				if (levelEnd){
                    HUD.currentHealth = HUD.maxHealth;
					UnityEngine.SceneManagement.SceneManager.LoadScene(nextLevel);
				}
			}
		} 
	}
}
