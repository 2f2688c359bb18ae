using System;
using System.Linq;

// Starts in the circuit builder; --func picks the function view for the visualization instead of
// the tree. Reads one command a line and runs a frame after each.
Scenes.start(args.Contains("--func"));
Console.WriteLine("Circuit builder ready. Commands: click NAME, enter NAME, exit NAME, key KEY, show [PREFIX]");
string line;
while ((line = Console.ReadLine()) != null)
{
    try
    {
        Console.Write(Scenes.run(line));
    }
    catch (Exception e)
    {
        // The engine logs an exception in a script and goes on.
        Console.WriteLine("error: " + e.Message);
    }
}
