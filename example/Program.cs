using System;
using UnityEngine;

/// <summary>
/// The start: builds the scene, runs the game's first frames, then reads one command a line from
/// standard input (typed or piped) and prints what changed, until quit or the end of the input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Console.WriteLine("Data folder: " + Application.persistentDataPath + " (set " + Application.DataPathVariable + " to change it)");
        var commandLine = new CommandLine(Scene.Build());
        Engine.Frame();
        Engine.Frame();
        Console.WriteLine("Type help for the commands.");
        string line;
        while (!Engine.hasQuit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            string changes = commandLine.Execute(line);
            if (changes.Length > 0)
            {
                Console.WriteLine(changes);
            }
        }
        if (!Engine.hasQuit)
        {
            // The input ended: the user closes the app.
            Application.Quit();
            Engine.Frame();
        }
    }
}
