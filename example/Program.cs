// Starts the game as Unity would: loads Main, then plays the commands read from standard input.
using System;
using UnityEngine;

PlayerPrefs.Keep("playerprefs.txt");
Commands.Start();
for (string line; (line = Console.ReadLine()) != null;) Commands.Do(line);
