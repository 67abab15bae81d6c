using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// The game keeps static state, so tests run one at a time
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts the game as the example does, with deck files in a temporary folder and an empty hand
public abstract class GameTest : IDisposable {
	protected readonly string data = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
	protected readonly Host host;

	protected GameTest () {
		Environment.SetEnvironmentVariable ("PERSISTENT_DATA_PATH", data);
		host = new Host ();
		Hand.EmptyHand ();
	}

	// Runs the commands and returns what the host printed after the last
	protected string Do (params string[] commands) {
		string screen = null;
		foreach (string command in commands)
			screen = host.Run (command);
		return screen;
	}

	// The lines of the screen that the pattern matches whole
	protected static int Count (string screen, string pattern) {
		return Regex.Matches (screen, "^" + pattern + "$", RegexOptions.Multiline).Count;
	}

	protected static Card Card (string name) {
		return Array.Find (Scenes.collection, c => c.cardName == name);
	}

	// Makes a hero with the five points on Vitality and the Warrior deck; the first level loads
	protected string MakeHero (string name = "Ada") {
		return Do ("click Play Game", "type " + name, "click + #4", "click + #4", "click + #4", "click + #4", "click + #4", "click Warrior/Choose", "click Create");
	}

	public void Dispose () {
		if (Directory.Exists (data))
			Directory.Delete (data, true);
	}
}
