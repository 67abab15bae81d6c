// The host example: it does the host's part and no more. It builds each scene the scripts load
// (Scenes), starts on "Start Menu", runs frames and passes the user's commands in, one a line:
//   click <label> | click <window>/<label> (add " #N" for the Nth of that label)
//   type <text> | hover <label> | key <key> | hold <key> | release <key>
//   move <object> <x> <y> <z> | enter <object> <other> | exit <object> <other> | wait <seconds> | quit
// After each it prints the scene, what was drawn, one control a line, and the log and sounds.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public class Host {
	public Host () {
		Engine.Reset ();
		Engine.BuildScene = Scenes.Build;
		Scenes.MakeCollection ();
		Engine.Load ("Start Menu");
		Engine.Frame ();
	}

	public string Run (string command) {
		string[] words = command.Split (' ');
		string rest = command.Substring (words[0].Length).Trim ();
		string scene = Engine.Scene;
		int frames = 1;
		switch (words[0]) {
		case "click":
			int hash = rest.LastIndexOf (" #");
			Engine.Click = hash < 0 ? rest : rest.Substring (0, hash);
			Engine.ClickIndex = hash < 0 ? 1 : int.Parse (rest.Substring (hash + 2));
			break;
		case "type":
			Engine.Typed = rest;
			break;
		case "hover":
			Engine.Hover = rest;
			break;
		case "key":
			Engine.Pressed.Add (rest);
			break;
		case "hold":
			Engine.Held.Add (rest);
			break;
		case "release":
			Engine.Held.Remove (rest);
			break;
		case "move":
			GameObject moved = GameObject.Find (words[1]);
			if (moved == null)
				return "no object: " + words[1] + "\n";
			moved.transform.position = new Vector3 (Number (words[2]), Number (words[3]), Number (words[4]));
			break;
		case "enter":
		case "exit":
			GameObject a = GameObject.Find (words[1]), b = GameObject.Find (words[2]);
			if (a == null || b == null)
				return "no object: " + (a == null ? words[1] : words[2]) + "\n";
			Engine.Touch (a, b, words[0] == "enter");
			break;
		case "wait":
			frames = Math.Max (1, (int)Math.Round (Number (rest) / Engine.Step));
			break;
		case "quit":
			Engine.Quit = true;
			return "";
		default:
			return "unknown command: " + command + "\n";
		}
		for (int i = 0; i < frames; i++)
			Engine.Frame ();
		// A scene just loaded is drawn once before it is shown
		if (Engine.Scene != scene)
			Engine.Frame ();
		return Print ();
	}

	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	public string Print () {
		StringBuilder text = new StringBuilder ("scene: " + Engine.Scene + "\n");
		foreach (string line in Engine.Drawn)
			text.Append (line).Append ('\n');
		foreach (string line in Engine.Output)
			text.Append (line).Append ('\n');
		Engine.Output.Clear ();
		return text.ToString ();
	}

	static void Main () {
		Host host = new Host ();
		Console.Write (host.Print ());
		string line;
		while (!Engine.Quit && (line = Console.ReadLine ()) != null)
			Console.Write (host.Run (line));
	}
}
