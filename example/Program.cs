using System;

// One run is one launch of the game; each line typed after it is an event that the engine delivers.
Scene scene = new Scene();
string line;
while ((line = Console.ReadLine()) != null)
    scene.Handle(line);
