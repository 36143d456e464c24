// The start: loads the splash, then reads the player's moves, one a line:
//   wait SECONDS | tap OBJECT [MESSAGE] | aim OBJECT
// and after each prints which panels show and the labels' text.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// The animal, saved as the game's menu would.
PlayerPrefs.SetString ("ChallangeModeAnimal", args.Length > 0 ? args[0] : "Crocodile");
Scenes.Register ();
Engine.Load (0);
Report ("start");
for (string line; (line = Console.ReadLine ()) != null;) {
	var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length < 2) continue;
	var target = GameObject.Find (words[1]);
	if (words[0] == "wait")
		Engine.Run (float.Parse (words[1], CultureInfo.InvariantCulture));
	else if (target == null || words[0] != "tap" && words[0] != "aim") {
		Console.WriteLine ("can't " + line + ": no such move or no such object showing");
		continue;
	}
	else if (words[0] == "tap")
		target.SendMessage (words.Length > 2 ? words[2] : "OnClick");
	else
		Camera.main.transform.LookAt (target.transform.position);
	Report (line);
}

static void Report (string move)
{
	var shows = Scenes.Shown.Where (name => GameObject.Find (name) != null);
	var labels = UnityEngine.Object.FindObjectsOfType<UILabel> ().Select (label => label.gameObject.name + " \"" + label.text + "\"");
	Console.WriteLine ($"== {move} | time {Time.time:0.00} x{Time.timeScale} | deer {GameObject.FindGameObjectsWithTag ("Deer").Length}" +
		$", crocodiles {GameObject.FindGameObjectsWithTag ("Croco").Length}\n   shows: {string.Join (", ", shows)}\n   labels: {string.Join (", ", labels)}");
}
