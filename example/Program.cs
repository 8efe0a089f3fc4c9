// Starts the game in the example host: the saved prefs (a file, playerprefs.txt unless named),
// the garage's first frame, then one command a line from standard input.
using System;
using UnityEngine;

PlayerPrefs.Use(args.Length > 0 ? args[0] : "playerprefs.txt");
var host = new Host();
Console.Write(host.Run("wait 0.02"));
for (string line; (line = Console.ReadLine()) != null;)
	if (line.Trim().Length > 0)
		Console.Write(host.Run(line));
