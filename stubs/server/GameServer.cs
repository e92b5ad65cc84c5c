// Stand-in for the game's server: a tiny HTTP program on 127.0.0.1 that takes requests as a proxy
// does (absolute URLs), whatever host they name. /home/servertime answers the time;
// /home/gitgud?code=... answers "true" for a code listed in the codes file given at its start,
// else "false". The game reaches it through http_proxy=http://127.0.0.1:PORT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public static class GameServer {
    /// <summary>dotnet run --project stubs/server -- [--port PORT] [--codes FILE]</summary>
    public static void Main(string[] args) {
        int port = 8085;
        string codes = null;
        for (int i = 0; i + 1 < args.Length; i += 2) {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            else if (args[i] == "--codes") codes = args[i + 1];
        }
        TcpListener listener = Start(port, codes);
        Console.WriteLine("Game server listening on http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Starts answering in the background; port 0 takes a free one.</summary>
    public static TcpListener Start(int port, string codesFile) {
        HashSet<string> codes = codesFile == null ? new HashSet<string>()
            : new HashSet<string>(File.ReadAllLines(codesFile).Select(l => l.Trim()).Where(l => l.Length > 0));
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Task.Run(async () => {
            while (true) {
                TcpClient client;
                try {
                    client = await listener.AcceptTcpClientAsync();
                } catch (Exception) {
                    return;
                }
                _ = Task.Run(() => Serve(client, codes));
            }
        });
        return listener;
    }

    static void Serve(TcpClient client, HashSet<string> codes) {
        using (client)
        using (NetworkStream stream = client.GetStream()) {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
            string target = request.Length > 1 ? request[1] : "/";
            Uri uri = new Uri(new Uri("http://localhost"), target);
            string body = null;
            if (uri.AbsolutePath == "/home/servertime") {
                body = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            } else if (uri.AbsolutePath == "/home/gitgud") {
                string code = uri.Query.TrimStart('?').Split('&')
                    .Where(p => p.StartsWith("code=")).Select(p => Uri.UnescapeDataString(p.Substring(5))).FirstOrDefault();
                body = code != null && codes.Contains(code) ? "true" : "false";
            }
            byte[] content = Encoding.UTF8.GetBytes(body ?? "not found");
            string head = (body != null ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") +
                "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n";
            stream.Write(Encoding.ASCII.GetBytes(head));
            stream.Write(content);
        }
    }
}
