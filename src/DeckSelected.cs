/*
 * Shares the chosen deck slot across scenes; 0 means the binder.
 */
using UnityEngine;


public class DeckSelected : MonoBehaviour {
	public static int deckToEdit = 0;
    public static Deck[] decks = new Deck[8];

}
