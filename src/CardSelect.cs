using UnityEngine;

/// <summary>
/// Runs in edit mode too, so OnGUI draws in the editor and Start loads the deck file for whatever
/// deckToEdit currently holds.
/// </summary>
[ExecuteInEditMode]
public class CardSelect : MonoBehaviour {

	public CardManager manager = new CardManager();
	public Vector2 scrollPosition = Vector2.zero;
	public Vector2 scrollPosition2 = Vector2.zero;
	public Deck deck = new Deck();
	public GUISkin skin;
	public GUISkin deckButtons;
	public int buttonFontScale = 20;
	public int titleFontScale = 20;
	public Color primaryColor;
	public Color secondaryColor;
	private bool hasUpdatedGui = false;
	public bool showUI = false;
	public AudioClip buttonSound;
    
    // Use this for initialization
    void Start () {
		switch (DeckSelected.deckToEdit){
		case 1: Debug.Log ("Deck one is selected");
			break;
		case 2: Debug.Log ("Deck two is selected");
			break;
		case 3: Debug.Log ("Deck three is selected");
			break;
		case 4: Debug.Log ("Deck four is selected");
			break;
		case 5: Debug.Log ("Deck five is selected");
			break;
		case 6: Debug.Log ("Deck six is selected");
			break;
		case 7: Debug.Log ("Deck seven is selected");
			break;
		case 8: Debug.Log ("Deck eight is selected");
			break;
        default: break;
		}
		deck.Load ();
	}

	// Update is called once per frame
	void Update () {
	}



	/// <summary>
	/// deckToEdit 0 means the binder: only the full collection grid is drawn and clicks add
	/// nothing.
	/// </summary>
	void OnGUI() {
		//VERY IMPORTANT!!!! Level 0 is the binder menu
		if (showUI){
			if(!hasUpdatedGui) {
				ColoredGUISkin.Instance.UpdateGuiColors(primaryColor, secondaryColor, buttonFontScale, titleFontScale, 10); 
				hasUpdatedGui = true;
			}
			GUI.skin = skin;
			if (DeckSelected.deckToEdit != 0){ //if not the binder, we need to draw the deck
				// Column count uses the first card's art width for every card, so all card art is
				// assumed to share one size; an empty allCards would fail here. Art wider than the
				// space still gets one column.
				int cardsPerColumn = Mathf.Max(1, Mathf.FloorToInt(((Screen.width*0.75f)/(manager.allCards[0].art.width))));
				
				// Integer division happens before CeilToInt, so this is a floor; e.g. 25 cards at
				// 4 per column gives 6, not 7.
				int rows = Mathf.CeilToInt((manager.allCards.Length/cardsPerColumn));
				GUI.skin = ColoredGUISkin.Skin;
				// Content height uses a float ceiling instead of rows, so a partly filled last row
				// still gets scroll space.
				scrollPosition = GUI.BeginScrollView(new Rect(Screen.width*0.02f, Screen.height*0.15f, Screen.width*0.75f, Screen.height*0.75f), 
                    scrollPosition, new Rect(0, 0, ((manager.allCards[0].art.width+5) * cardsPerColumn), ((manager.allCards[0].art.height+5) * Mathf.Ceil(((float)manager.allCards.Length/cardsPerColumn)))), false, false, deckButtons.horizontalScrollbar, deckButtons.verticalScrollbar);
				GUI.skin = skin;
				int row = 0;
				for (int i=0; i< manager.allCards.Length;i++){
					row = i/cardsPerColumn;
					if (GUI.Button(new Rect(((manager.allCards[i].art.width+5)*(i%cardsPerColumn)), ((manager.allCards[i].art.height+5)*row), manager.allCards[i].art.width, manager.allCards[i].art.height), manager.allCards[i].art)){
						Debug.Log(manager.allCards[i].cardName+" Clicked!");
						GetComponent<AudioSource>().PlayOneShot(buttonSound);
						// A full array grows by one, so a deck can hold more than 30 and
						// DeckBuilderUI asks for cards to be removed.
						if (deck.numCards == deck.cards.Length)
							System.Array.Resize (ref deck.cards, deck.numCards + 1);
						deck.cards[deck.numCards] = i;
						deck.numCards++;
						Update ();
					}
				}
				GUI.EndScrollView();
				GUI.skin = ColoredGUISkin.Skin;
				scrollPosition2 = GUI.BeginScrollView(new Rect(Screen.width*0.77f, Screen.height*0.15f, Screen.width*0.22f, Screen.height*0.75f), 
				scrollPosition2, new Rect(0, 0, Screen.width*0.2f, deck.numCards * Screen.height*0.08f), false, false, deckButtons.horizontalScrollbar, deckButtons.verticalScrollbar);
				// Each deck entry is a button; clicking one removes it by shifting later entries
				// down one place, keeping cards[0..numCards) packed and in order.
				for (int i=0; i < deck.numCards; i++){
					if (GUI.Button (new Rect(0,Screen.height*0.08f*i,Screen.width*0.19f,Screen.height*0.08f), manager.allCards[deck.cards[i]].cardName)){
						Debug.Log(manager.allCards[deck.cards[i]].cardName);
						GetComponent<AudioSource>().PlayOneShot(buttonSound);
						// numCards is decremented before shifting so the loop stops at the new
						// last slot; j+1 then stays inside the old count.
						deck.numCards--;
						for (int j = i;j<deck.numCards;j++){
							deck.cards[j] = deck.cards[j+1];
						}
						Update();
					}
				}
				GUI.EndScrollView();
			} else { //if binder, we just need to draw all the cards
				int cardsPerColumn = Mathf.Max(1, Mathf.FloorToInt(((Screen.width*0.98f)/(manager.allCards[0].art.width))));
				int rows = Mathf.CeilToInt((manager.allCards.Length/cardsPerColumn));
				GUI.skin = ColoredGUISkin.Skin;
				// Height uses rows+1 because rows is floored, giving room for a partial last row.
				scrollPosition = GUI.BeginScrollView(new Rect(Screen.width*0.02f, Screen.height*0.15f, Screen.width*0.95f, Screen.height*0.75f), scrollPosition, new Rect(0, 0, ((manager.allCards[0].art.width+5) * cardsPerColumn), (((manager.allCards[0].art.height+5) * (rows+1)))), false, false, deckButtons.horizontalScrollbar, deckButtons.verticalScrollbar);
				GUI.skin = skin;
				int row = 0;
				for (int i=0; i < manager.allCards.Length;i++){
					row = i/cardsPerColumn;
					if (GUI.Button(new Rect(((manager.allCards[i].art.width+5)*(i%cardsPerColumn)), ((manager.allCards[i].art.height+5)*row), manager.allCards[i].art.width, manager.allCards[i].art.height), manager.allCards[i].art)){
						Debug.Log(manager.allCards[i].cardName+" Clicked!");
						GetComponent<AudioSource>().PlayOneShot(buttonSound);
					}
				}
				GUI.EndScrollView();
			}
		}
	}
}
