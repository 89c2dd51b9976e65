// Starts the game as the engine would: opens scene 0, then reads one command a line from standard
// input and prints the open scene after each.
using System;

Player.Start();
Console.Write(Player.Describe());
string line;
while ((line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    if (!Player.Run(line))
    {
        break;
    }
    Console.Write(Player.Describe());
}
