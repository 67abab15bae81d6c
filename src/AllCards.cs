/*
 * Component holding a public array of twenty Card slots.
 */
using UnityEngine;

public class AllCards : MonoBehaviour {

	public Card[] cards = new Card[20];

}
