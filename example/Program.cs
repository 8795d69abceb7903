using System;
using UnityEngine;

// Does Unity's part: builds the scene, runs two seconds of frames and prints the screen, then
// passes each click read from standard input to its button, and runs and prints again.
Scene.Build();
PlayerLoop.Run(2);
Console.WriteLine(Scene.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
	Console.WriteLine("> " + line);
	Scene.Click(line);
	PlayerLoop.Run(2);
	Console.WriteLine(Scene.Screen());
}
