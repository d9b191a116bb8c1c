// The start: builds the game's scenes, loads the main menu and plays the typed commands of
// standard input, one a line, until the input ends or the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Commands
{
	static float Number (string word) => float.Parse (word, CultureInfo.InvariantCulture);

	/// <summary>Runs one command; each input command runs one frame.</summary>
	public static void Run (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault ()) {
		case null:
			return;
		case "wait":
			for (int frames = (int)Math.Round (Number (words [1]) * 30); frames > 0 && !Engine.quit; frames--) {
				Engine.Step ();
			}
			return;
		case "gui":
			Engine.Draws.ForEach (Engine.Output);
			return;
		case "scene":
			foreach (GameObject g in Engine.Live ()) {
				Engine.Output (g.name + " " + g.tag + " " + g.transform.position + " " + g.GetComponent<Animation> ()?.playing);
			}
			return;
		case "key":
			Engine.Press (Enum.Parse<KeyCode> (words [1], true));
			break;
		case "fire":
			Engine.PressButton ("Fire1");
			break;
		case "click":
			Engine.Click (Number (words [1]), Number (words [2]));
			break;
		case "move":
		case "look":
			GameObject player = GameObject.Find ("Player");
			var point = new Vector3 (Number (words [1]), Number (words [2]), Number (words [3]));
			if (player?.GetComponent<FPSInputController> ().enabled == true) {
				if (words [0] == "move") {
					player.transform.position = point;
				} else {
					player.transform.forward = point - player.transform.position;
				}
			}
			break;
		case "press":
			Press (words [1], words.Skip (2).Select (int.Parse).FirstOrDefault ());
			break;
		default:
			Engine.Output ("unknown command: " + line);
			return;
		}
		Engine.Step ();
	}

	/// <summary>A button of a shown panel, or the Demo button's click event.</summary>
	static void Press (string panel, int id)
	{
		MainGame game = GameObject.Find ("MainGame")?.GetComponent<MainGame> ();
		if (panel == "demo") {
			GameObject.Find ("Demo")?.GetComponent<DemoClick> ().Click ();
		} else if (game == null || GameObject.Find (panel) == null) {
			Engine.Output (panel + " is not shown");
		} else if (panel == "pn_pause") {
			game.clickPause (id);
		} else if (panel == "pn_died") {
			game.clickDead (id);
		} else if (panel == "pn_next") {
			game.clickSucess (id);
		}
	}

	/// <summary>Prints each command's lines once, in order, a repeated one with its count.</summary>
	static void Main ()
	{
		var lines = new List<string> ();
		Engine.Output = lines.Add;
		Scenes.Start ();
		string line = "";
		while (!Engine.quit && line != null) {
			try {
				Commands.Run (line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				lines.Add ("bad command: " + line);
			}
			foreach (var same in lines.GroupBy (l => l)) {
				Console.WriteLine (same.Count () > 1 ? same.Key + " (x" + same.Count () + ")" : same.Key);
			}
			lines.Clear ();
			line = Console.ReadLine ();
		}
	}
}
