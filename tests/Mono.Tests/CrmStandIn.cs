/*
 * Gives tests a CRM server: it reuses one already listening on the configured URL's port, or else
 * starts the server from the solution's build output and waits for its port to open. The URL and
 * the API key come from environment variables, with local defaults. Dispose kills only a process
 * that this instance started.
 */
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;

namespace Mono.Tests;

/// <summary>
/// The CRM stand-in the BrateRio tests talk to: ENTERPRISE_CRM_URL/KEY when scripts/stubs.sh
/// started one, else one started here on 127.0.0.1:5091.
/// </summary>
public sealed class CrmStandIn : IDisposable
{
    private readonly Process? _own;
    public string Url { get; } = Environment.GetEnvironmentVariable("ENTERPRISE_CRM_URL") ?? "http://127.0.0.1:5091/";
    public string Key { get; } = Environment.GetEnvironmentVariable("ENTERPRISE_CRM_KEY") ?? "local-crm-key";

    public CrmStandIn()
    {
        var uri = new Uri(Url);
        if (Open(uri.Port)) return;
        // Walks up from the test binaries until the folder holding the solution file is found; the
        // dll path below is relative to that folder.
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Enterprise.sln"))) root = Path.GetDirectoryName(root)!;
        _own = Process.Start(new ProcessStartInfo("dotnet",
            $"stubs/CrmServer/bin/Debug/net10.0/CrmServer.dll --urls http://127.0.0.1:{uri.Port} --api-key {Key}")
            { WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true });
        // Polls up to 100 times at 200 ms, about 20 seconds in all, and then returns whether or
        // not the port has opened.
        for (var i = 0; i < 100 && !Open(uri.Port); i++) Thread.Sleep(200);
    }

    private static bool Open(int port)
    {
        // A completed TCP connect counts as the server being up; a refused connect surfaces as
        // SocketException.
        try { using var c = new TcpClient("127.0.0.1", port); return true; }
        catch (SocketException) { return false; }
    }

    public void Dispose()
    {
        // _own is null when an existing server was reused, so that server is left running.
        if (_own is { HasExited: false }) _own.Kill();
    }
}
