using System;
using System.IO;

/// <summary>
/// The start: plays the game (its first scene, then GamePlay) from typed commands (see Session),
/// one per line on standard input. Argument 1 names the progress file (default play.prefs in the
/// working folder).
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        TextWriter output = Console.Out;
        Console.SetOut(Console.Error); // the game's own log lines go to standard error
        Session session = new Session(args.Length > 0 ? args[0] : "play.prefs");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "" || line.StartsWith("#")) continue;
            if (Console.IsInputRedirected) output.WriteLine("> " + line);
            output.WriteLine(session.Do(line));
            if (line == "quit") return;
        }
        output.WriteLine(session.Do("quit"));
    }
}
