// The host: builds the game scene (or, with the argument curvedworld, the Curved World example
// scene), reads one command a line from standard input, and prints the screen after each.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Scene scene = args.Length > 0 && args[0] == "curvedworld" ? CurvedWorldScene.Build() : GameScene.Build();
        Engine.Frame(1f / Application.targetFrameRate);
        Console.WriteLine(scene.Print());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line);
            string refused = scene.Command(words);
            if (refused != null) Console.WriteLine("refused: " + refused);
            Console.WriteLine(scene.Print());
        }
    }
}
