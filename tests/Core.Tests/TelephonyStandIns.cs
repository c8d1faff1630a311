/*
 * Shared helpers for the telephony tests. Engine builds an AgentEngine whose ports, URLs and keys
 * can be overridden from the environment, and NewNumber gives each test its own external number.
 * Ended completes on that number's call_ended event, and PlayCall logs in over raw AMI and
 * originates a call. CrmEvents and CrmPanel read and write the CRM's public VoIP API with the API
 * key, and InstallBridge copies the bridge build beside the test binaries. Tests call Ended before
 * PlayCall, because the handler only sees events raised after it is attached.
 */
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Text.Json;
using EvroNex.Core.Http;
using EvroNex.Core.Settings;
using EvroNex.Core.Voip;
using EvroNex.Core.Voip.Models;

namespace Core.Tests;

/// <summary>
/// The PBX (AMI), CRM and caller-ID bridge stand-ins the telephony tests use, at the addresses scripts/stubs.sh
/// gives them (ENTERPRISE_AMI_PORT, ENTERPRISE_CRM_URL/KEY), and the engine built as App.cs builds it.
/// </summary>
internal static class TelephonyStandIns
{
    /// <summary>
    /// Each value falls back to a local default when its environment variable is unset; int.Parse
    /// throws if the port variable holds something that is not a number.
    /// </summary>
    public static readonly int AmiPort = int.Parse(Environment.GetEnvironmentVariable("ENTERPRISE_AMI_PORT") ?? "5038");
    public const string AmiSecret = "local-ami-secret";
    public static readonly string CrmUrl = Environment.GetEnvironmentVariable("ENTERPRISE_CRM_URL") ?? "http://127.0.0.1:5080/";
    public static readonly string CrmKey = Environment.GetEnvironmentVariable("ENTERPRISE_CRM_KEY") ?? "local-crm-key";

    /// <summary>
    /// The change callback runs after every default is set, so a test can override any of them,
    /// such as a wrong AMI password or tenant token. The HTTP client is built afterwards, so a
    /// changed Crm.BaseUrl is the one used.
    /// </summary>
    public static AgentEngine Engine(string mode, Action<AppSettings>? change = null)
    {
        var settings = new AppSettings();
        settings.CallTelephony.Mode = mode;
        settings.Crm.BaseUrl = CrmUrl;
        settings.Crm.TenantToken = "local-tenant-token";
        settings.Issabel = new IssabelSection { Host = "127.0.0.1", Port = AmiPort, UserName = "admin", AmiPassword = AmiSecret };
        change?.Invoke(settings);
        return new AgentEngine(settings, new BrateRioHttpClient(settings.Crm.BaseUrl));
    }

    /// <summary>
    /// Random.Shared.Next excludes its upper bound, so the result is the prefix plus seven digits
    /// from 1000000 to 9999998. Separate tests therefore rarely share a number, which keeps the
    /// filters by number apart.
    /// </summary>
    public static string NewNumber() => "0912" + Random.Shared.Next(1000000, 9999999);

    /// <summary>The engine's call_ended event for a call with this external number.</summary>
    public static Task<CallEvent> Ended(AgentEngine engine, string number)
    {
        // RunContinuationsAsynchronously stops the awaiting test from resuming inline on the
        // thread that raises the engine event.
        var ended = new TaskCompletionSource<CallEvent>(TaskCreationOptions.RunContinuationsAsynchronously);
        // The handler stays attached for the engine's whole life; TrySetResult makes any later
        // matching event a no-op. The number may be on either side, because incoming calls carry
        // it as caller and outgoing ones as destination.
        engine.CallEventReceived += (_, e) =>
        {
            if (e.EventType == CallEventTypes.Ended && (e.CallerNumber == number || e.DestinationNumber == number)) ended.TrySetResult(e);
        };
        // The task faults with TimeoutException if no matching event arrives within 30 seconds.
        return ended.Task.WaitAsync(TimeSpan.FromSeconds(30));
    }

    /// <summary>Asks the PBX stand-in to play a call, as a person would over AMI.</summary>
    public static async Task PlayCall(string context, string exten, string callerId, bool answer = true)
    {
        using var tcp = new TcpClient();
        await tcp.ConnectAsync("127.0.0.1", AmiPort);
        var stream = tcp.GetStream();
        var reader = new StreamReader(stream);
        // Reads and discards the greeting line that arrives on connect, before any action is
        // written.
        await reader.ReadLineAsync();
        // Login and Originate go out in one write, each action ending with a blank line; the
        // ANSWER variable tells the server whether to answer the call.
        await new StreamWriter(stream) { AutoFlush = true }.WriteAsync(
            $"Action: Login\r\nUsername: admin\r\nSecret: {AmiSecret}\r\n\r\n" +
            $"Action: Originate\r\nContext: {context}\r\nExten: {exten}\r\nCallerID: {callerId}\r\nVariable: ANSWER={(answer ? "yes" : "no")}\r\n\r\n");
        // Reads until the Originate response or the end of the stream, so the socket is disposed
        // only after the originate has been acknowledged.
        while (await reader.ReadLineAsync() is { } line && !line.StartsWith("Message: Originate")) { }
    }

    /// <summary>The call events the CRM stand-in received for a number, read as its panel does (API key).</summary>
    public static async Task<List<JsonElement>> CrmEvents(string number, int atLeast)
    {
        using var http = new HttpClient { BaseAddress = new Uri(CrmUrl) };
        http.DefaultRequestHeaders.Add("X-API-Key", CrmKey);
        // Events reach the CRM asynchronously, so this polls up to 51 times, 100 ms apart (about 5
        // seconds). After the last try it returns whatever matched, even if that is fewer than
        // atLeast.
        for (var i = 0; ; i++)
        {
            // The Data array holds events for every number, so it is filtered here by caller or
            // destination.
            var all = await http.GetFromJsonAsync<JsonElement>("api/public/v1/voip/events");
            var mine = all.GetProperty("Data").EnumerateArray()
                .Where(e => e.GetProperty("CallerNumber").GetString() == number || e.GetProperty("DestinationNumber").GetString() == number).ToList();
            if (mine.Count >= atLeast || i == 50) return mine;
            await Task.Delay(100);
        }
    }

    /// <summary>
    /// Sends an optional JSON body with the API key and returns the response body as JSON, whatever
    /// the status code.
    /// </summary>
    public static async Task<JsonElement> CrmPanel(HttpMethod method, string path, object? body = null)
    {
        using var http = new HttpClient { BaseAddress = new Uri(CrmUrl) };
        using var request = new HttpRequestMessage(method, path) { Content = body is null ? null : JsonContent.Create(body) };
        request.Headers.Add("X-API-Key", CrmKey);
        using var response = await http.SendAsync(request);
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    /// <summary>
    /// Puts the bridge stand-in's build (stubs/CallerIdBridge) where CallerIdProvider looks for it:
    /// &lt;app&gt;/CallerIdBridge/EvroNex.CallerIdBridge.exe.
    /// </summary>
    public static void InstallBridge()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Enterprise.sln"))) root = Path.GetDirectoryName(root)!;
        var target = Path.Combine(AppContext.BaseDirectory, "CallerIdBridge");
        Directory.CreateDirectory(target);
        // Overwrite is true, so a rerun replaces copies left by an earlier run.
        foreach (var file in Directory.GetFiles(Path.Combine(root, "stubs", "CallerIdBridge", "bin", "Debug", "net10.0")))
            File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
    }
}
