using System;
using UnityEngine;

// Reads one command a line until the input ends or the game quits.
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null) {
	try {
		Host.Command(line);
	} catch (Exception e) {
		Console.WriteLine("error: " + (e.InnerException ?? e).Message);
	}
}
