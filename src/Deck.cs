/*
 * Keeps one deck as an array of card indices plus a count, and saves or loads it as a binary file
 * under the persistent data path, named after DeckSelected.deckToEdit. Save and Load therefore
 * touch whichever slot deckToEdit names at the moment of the call.
 */
using UnityEngine;
using System;
using System.IO;

public class Deck {
	public int numCards = 0;
	public string deckName = "default";
	public int[] cards = new int[30];	
	
	public void Save() {
		// Nothing is written unless the count is exactly 30, so with 29 or 31 cards any earlier
		// file stays as it was.
		if (numCards == 30){ //only save if the deck is properly compiled
			FileStream file = File.Open (Application.persistentDataPath + "/deck" + DeckSelected.deckToEdit.ToString() + ".dat", FileMode.Create);
			BinaryWriter writer = new BinaryWriter (file);
			DeckData data = new DeckData ();
			data.deckName = deckName;
			// The whole array is stored, not just the first numCards entries.
			data.cards = cards;
			data.numCards = numCards;
			data.Write (writer);
			writer.Close ();
			file.Close ();
		}
	}
	
	public void Load() {
		// Without a file the defaults stay: count 0, name "default" and a 30-slot array.
		if (File.Exists (Application.persistentDataPath + "/deck" + DeckSelected.deckToEdit.ToString() + ".dat")) {
			FileStream file = File.Open (Application.persistentDataPath + "/deck" + DeckSelected.deckToEdit.ToString() + ".dat", FileMode.Open);
			BinaryReader reader = new BinaryReader (file);
			DeckData data = DeckData.Read (reader);
			reader.Close ();
			file.Close ();
			
			deckName = data.deckName;
			// The array's length comes from the file, so it need not be 30.
			cards = data.cards;
			numCards = data.numCards;
		}
	}
}

[Serializable]
class DeckData {
	public string deckName;
	public int[] cards;
	public int numCards;

	/// <summary>
	/// Field order is name (length-prefixed by BinaryWriter), numCards, array length, then one
	/// Int32 per entry; Read must consume them in the same order. A null name is written as empty,
	/// and a null array as length 0.
	/// </summary>
	public void Write(BinaryWriter writer) {
		writer.Write (deckName ?? string.Empty);
		writer.Write (numCards);
		int length = cards == null ? 0 : cards.Length;
		writer.Write (length);
		for (int i = 0; i < length; i++){
			writer.Write (cards[i]);
		}
	}

	public static DeckData Read(BinaryReader reader) {
		DeckData data = new DeckData ();
		data.deckName = reader.ReadString ();
		data.numCards = reader.ReadInt32 ();
		// The count and the array length are stored separately and are not checked against each
		// other here.
		int length = reader.ReadInt32 ();
		data.cards = new int[length];
		for (int i = 0; i < length; i++){
			data.cards[i] = reader.ReadInt32 ();
		}
		return data;
	}
}
