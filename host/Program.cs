// The start: loads the "Menu" scene, then runs one command a line from standard input until it ends.
using System;

var host = new SceneHost();
host.Start().ForEach(Console.WriteLine);
string line;
while ((line = Console.ReadLine()) != null)
{
    host.Run(line).ForEach(Console.WriteLine);
}
