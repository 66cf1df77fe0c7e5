using System;

/// <summary>
/// Runs the game on the engine stand-in: one command a line on standard input (press NAME,
/// release NAME, tilt X Y, wait SECONDS); after each, a line for each thing on screen that changed.
/// </summary>
static class Program
{
	static void Main()
	{
		Host.Launch();
		Host.Changes().ForEach(Console.WriteLine);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string error = Host.Do(line);
			if (error != null) Console.WriteLine(error);
			Host.Changes().ForEach(Console.WriteLine);
		}
	}
}
