// The start: builds the scene, then runs frames on the commands typed one a line (see README).
using System;

Scene.Build();
string line;
while ((line = Console.ReadLine()) != null)
    Scene.Run(line);
