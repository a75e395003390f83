// The host: builds the game scene, then runs one command a line from standard input until it ends.
// Option --testchip adds the language screenshot tool to the scene.
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        Scene.Build();
        if (Array.IndexOf(args, "--testchip") >= 0) Scene.AddTestChip();
        Commands commands = new Commands();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string output = commands.Run(line);
            if (output.Length > 0) Console.WriteLine(output);
        }
        return 0;
    }
}
