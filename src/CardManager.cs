/*
 * Component exposing a twenty-slot public Card array named allCards.
 */
using UnityEngine;

public class CardManager : MonoBehaviour{ 
	public Card[] allCards = new Card[20];
}
