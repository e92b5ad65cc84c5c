using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in and the scripts keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test's game: a temp data folder, the scripts' static state as a new process has it, the
/// example's host, a seeded Random, and the log. A script exception fails the test.
/// </summary>
sealed class Play : IDisposable {
    /// <summary>The scripts' static fields as they were before the first test ran.</summary>
    static readonly (FieldInfo, object)[] initial = typeof(PlayerData).Assembly.GetTypes()
        .Where(t => !t.ContainsGenericParameters && !t.Name.StartsWith("<"))
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToArray();

    public readonly string data = Path.Combine(Path.GetTempPath(), "cats-" + Guid.NewGuid().ToString("N"));
    public readonly Host host;
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    public Play(string scene = null, PlayerSaveData save = null, bool signIn = true, int seed = 1) {
        foreach ((FieldInfo field, object value) in initial) field.SetValue(null, value);
        Console.SetOut(log);
        host = new Host(data, signIn);
        UnityEngine.Random.InitState(seed);
        if (save != null) SaveData.SavePData(save);
        if (scene != null) host.Start(scene);
    }

    public string Log { get { return log.ToString(); } }

    public void Run(params string[] commands) {
        foreach (string command in commands) host.Run(command);
    }

    public GameObject Find(string path) { return Host.Find(path); }
    public string Text(string path) { return Find(path).GetComponent<Text>().text; }
    public string Sprite(string path) { return Find(path).GetComponent<Image>().sprite?.name; }
    public PlayerData Player { get { return PlayerData.Instance; } }
    public string SaveFile { get { return Path.Combine(data, SaveData.fileName); } }

    /// <summary>A save whose cats (ids from the catalogue) are all in the room.</summary>
    public static PlayerSaveData Save(params int[] cats) {
        PlayerSaveData save = new PlayerSaveData();
        foreach (int id in cats) {
            PlayerCat cat = new PlayerCat(id, 0, id, "Cat" + id);
            save.pPlayerAllCats.Add(cat);
            save.pPlayerActiveCats.Add(id, cat);
        }
        return save;
    }

    /// <summary>The room's cat objects.</summary>
    public GameObject[] Cats() {
        return GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.GetComponent<CatVar>() != null).ToArray();
    }

    public GameObject Cat(int id) { return Cats().Single(g => g.GetComponent<CatVar>().catId == id); }

    /// <summary>The game-server stand-in on a free port, reached through the proxy setting.</summary>
    public static void UseServer(params string[] codes) {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, codes);
        TcpListener server = GameServer.Start(0, file);
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
    }

    /// <summary>A proxy setting that points at a closed port of this machine.</summary>
    public static void UseNoServer() {
        TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
    }

    public void Dispose() {
        host.Dispose();
        Console.SetOut(console);
        if (Directory.Exists(data)) Directory.Delete(data, true);
        Assert.DoesNotContain("Exception:", Log);
    }
}
