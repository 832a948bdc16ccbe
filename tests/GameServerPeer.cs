using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.Json.Nodes;

/// <summary>
/// Runs stubs/GameServer, as the README starts it, on free loopback ports for the tests that
/// need the game's servers as a peer; stopped when disposed.
/// </summary>
public sealed class GameServerPeer : IDisposable
{
    public readonly string ServerUrl;
    readonly Process process;

    public GameServerPeer(params string[] settings)
    {
        int http = FreePort(), tcp = FreePort();
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "GameServer.dll") + " --http " + http + " --tcp " + tcp)
        {
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        start.Environment["TRIX_STEP_MS"] = "50";
        for (int i = 0; i + 1 < settings.Length; i += 2) start.Environment[settings[i]] = settings[i + 1];
        process = Process.Start(start);
        string line;
        while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("TRIX_SERVER_URL=")) { }
        if (line == null) throw new InvalidOperationException("the game server stand-in did not start");
        ServerUrl = line.Substring("TRIX_SERVER_URL=".Length);
        new System.Threading.Thread(() => process.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
    }

    /// <summary>The server's JSON answer to a GET of the servlet and query, for a test's own look at its state.</summary>
    public static JsonNode Get(string serverUrl, string servletAndQuery)
    {
        using (var http = new HttpClient())
            return JsonNode.Parse(http.GetStringAsync(serverUrl + "/" + servletAndQuery).Result);
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        if (!process.HasExited) process.Kill();
        process.WaitForExit();
        process.Dispose();
    }
}
