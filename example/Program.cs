using System;
using System.IO;

/// <summary>
/// dotnet run --project example [-- --data DIR] [--scene NAME] [--no-signin]
/// Starts at SplashScreen (or NAME) and reads a player's commands from standard input, one a line.
/// </summary>
static class Program {
    static void Main(string[] args) {
        string data = UnityEngine.Application.persistentDataPath;
        string scene = "SplashScreen";
        bool signIn = true;
        for (int i = 0; i < args.Length; i++) {
            if (args[i] == "--data") data = Path.GetFullPath(args[++i]);
            else if (args[i] == "--scene") scene = args[++i];
            else if (args[i] == "--no-signin") signIn = false;
        }
        using (Host host = new Host(data, signIn)) {
            host.Start(scene);
            string line;
            while ((line = Console.ReadLine()) != null) {
                Console.WriteLine("> " + line);
                if (!host.Run(line)) break;
            }
        }
    }
}
