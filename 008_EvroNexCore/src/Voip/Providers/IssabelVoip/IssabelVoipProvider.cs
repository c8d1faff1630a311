using System.Net.Sockets;
using System.Text;
using EvroNex.Core.Settings;
using EvroNex.Core.Voip.Abstractions;
using EvroNex.Core.Voip.Models;

namespace EvroNex.Core.Voip.Providers.IssabelVoip;

/// <summary>
/// ارائه‌دهندهٔ VoIP ایزابل: اتصال AMI (TCP) به سانترال با میزبان، پورت و کاربر <see cref="IssabelSection"/>،
/// فهرست داخلی‌ها و مسیرها، نگه‌داشتن رویدادهای خام و رهگیری تماس‌ها با <see cref="AmiCallTracker"/>.
/// </summary>
public sealed class IssabelVoipProvider : ITelephonyProvider
{
    /// <summary>
    /// Value of Name; it identifies this provider.
    /// </summary>
    public const string ProviderName = "IssabelVoip";
    /// <summary>
    /// Cap on kept raw events; once exceeded, the oldest entry is dropped.
    /// </summary>
    private const int MaxRawEvents = 5000;
    /// <summary>
    /// Limit on the banner read and on each action's reply.
    /// </summary>
    private static readonly TimeSpan ActionTimeout = TimeSpan.FromSeconds(10);

    private readonly IssabelSection _settings;
    private readonly List<string> _rawEvents = [];
    /// <summary>
    /// Actions awaiting a reply, keyed by ActionID; Messages gathers every reply message until Done
    /// completes.
    /// </summary>
    private readonly Dictionary<string, (List<Dictionary<string, string>> Messages, TaskCompletionSource<List<Dictionary<string, string>>> Done)> _pending = new();
    private TcpClient? _tcp;
    private StreamWriter? _writer;
    private CancellationTokenSource? _cts;
    /// <summary>
    /// Incremented atomically, so concurrent actions get distinct ids; the first id is "1".
    /// </summary>
    private long _actionId;
    private bool _connected;

    public IssabelVoipProvider(IssabelSection settings)
    {
        _settings = settings;
        Tracker = new AmiCallTracker();
        // Tracker events reach subscribers with this provider as sender.
        Tracker.CallEventRaised += e => CallEventReceived?.Invoke(this, e);
    }

    public string Name => ProviderName;
    public string DisplayName => "سانترال ایزابل (AMI)";
    public bool IsConnected => _connected;
    public AmiCallTracker? Tracker { get; }

    public event EventHandler<CallEvent>? CallEventReceived;
    public event EventHandler<bool>? ConnectionStateChanged;
    public event EventHandler<string>? Log;

    /// <summary>وصل می‌شود و وارد AMI می‌شود؛ نبودِ تنظیمات، نرسیدن به سانترال یا رد ورود InvalidOperationException است.</summary>
    public async Task StartAsync(CancellationToken cancellationToken)
    {
        // A second start while connected does nothing; it does not reconnect.
        if (_connected) return;
        if (string.IsNullOrWhiteSpace(_settings.Host) || string.IsNullOrWhiteSpace(_settings.UserName))
            throw new InvalidOperationException("نشانی سانترال یا نام کاربری AMI در تنظیمات VoIP وارد نشده است.");

        var tcp = new TcpClient();
        string? banner;
        try
        {
            // Connect failures and a missing banner within ActionTimeout both end up as
            // InvalidOperationException.
            await tcp.ConnectAsync(_settings.Host, _settings.Port, cancellationToken);
            var stream = tcp.GetStream();
            var reader = new StreamReader(stream, new UTF8Encoding(false));
            _writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
            banner = await reader.ReadLineAsync(cancellationToken).AsTask().WaitAsync(ActionTimeout, cancellationToken);
            // Kept only after the banner arrives; on failure the local client is disposed instead.
            _tcp = tcp;
            _cts = new CancellationTokenSource();
            // The read loop must run before Login, since SendAsync only completes when Dispatch
            // delivers the reply.
            _ = Task.Run(() => ReadLoopAsync(reader, _cts.Token));
        }
        catch (Exception ex) when (ex is SocketException or IOException or TimeoutException)
        {
            tcp.Dispose();
            throw new InvalidOperationException($"اتصال به سانترال {_settings.Host}:{_settings.Port} ممکن نشد: {ex.Message}", ex);
        }

        // Events "on" makes the PBX push the event stream that feeds the tracker and the raw log.
        var login = await SendAsync(cancellationToken, ("Action", "Login"), ("Username", _settings.UserName),
            ("Secret", _settings.AmiPassword), ("Events", "on"));
        // The first collected message is always the action's Response.
        if (Field(login[0], "Response") != "Success")
        {
            // Tears down the socket and read loop before reporting the refused login.
            await StopAsync();
            throw new InvalidOperationException("ورود به AMI سانترال پذیرفته نشد (نام کاربری یا رمز AMI را بررسی کنید): " + Field(login[0], "Message"));
        }

        RaiseLog($"به سانترال {_settings.Host}:{_settings.Port} وصل شد ({banner}).");
        // IsConnected stays false until login succeeds.
        SetConnected(true);
    }

    public Task StopAsync()
    {
        // Cancel first, so the read loop sees cancellation and skips its own disconnect handling.
        _cts?.Cancel();
        _tcp?.Dispose();
        _tcp = null;
        _writer = null;
        // Waiting actions fail now instead of waiting out ActionTimeout.
        FailPending();
        SetConnected(false);
        return Task.CompletedTask;
    }

    public async Task<List<PbxPeer>> FetchPeersAsync(CancellationToken cancellationToken)
    {
        // A list action: the reply holds the Response, PeerEntry events and a completion event;
        // only PeerEntry rows become peers.
        var messages = await SendAsync(cancellationToken, ("Action", "SIPpeers"));
        return messages.Where(m => Field(m, "Event") == "PeerEntry")
            .Select(m => new PbxPeer(Field(m, "ObjectName"), Field(m, "Channeltype"), Field(m, "IPaddress"), TranslatePeerStatus(Field(m, "Status"))))
            .ToList();
    }

    /// <summary>مسیرهای ورودی، پاسخ‌های خودکار، گروه‌های زنگ و صف‌ها از dialplan (قالب FreePBX ایزابل).</summary>
    public async Task<PbxRoutesResult> FetchRoutesAsync(CancellationToken cancellationToken)
    {
        var messages = await SendAsync(cancellationToken, ("Action", "ShowDialPlan"));
        // A refused dialplan read becomes a Warning with no routes, not an exception.
        if (Field(messages[0], "Response") != "Success")
            return new PbxRoutesResult { Warning = "خواندن dialplan برای این کاربر AMI مجاز نیست: " + Field(messages[0], "Message") };

        var routes = new List<PbxRoute>();
        // Priority 1 only, giving one row per extension.
        foreach (var m in messages.Where(m => Field(m, "Event") == "ListDialplan" && Field(m, "Priority") == "1"))
        {
            var context = Field(m, "Context");
            var kind = context.StartsWith("ext-did") ? "مسیر ورودی"
                : context.StartsWith("ivr-") ? "پاسخ خودکار"
                : context == "ext-group" ? "گروه زنگ"
                : context == "ext-queues" ? "صف"
                : null;
            if (kind is not null)
                routes.Add(new PbxRoute(kind, kind == "پاسخ خودکار" ? context : Field(m, "Extension"), Field(m, "AppData")));
        }
        return new PbxRoutesResult { Routes = routes };
    }

    public List<string> GetRawEvents()
    {
        // A copy under the lock, so callers can enumerate while the read loop appends.
        lock (_rawEvents) return _rawEvents.ToList();
    }

    /// <summary>click_to_call: Originate از داخلیِ payload["extension"] به payload["number"].</summary>
    public async Task<CommandResult> ExecuteCommandAsync(AgentCommand command, CancellationToken cancellationToken)
    {
        if (command.Type != AgentCommandTypes.ClickToCall)
            return new CommandResult { Error = "دستور پشتیبانی‌نشده: " + command.Type };
        if (!_connected)
            return new CommandResult { Error = "به سانترال وصل نیست." };
        // Missing keys leave null: the channel becomes "SIP/" and number and CallerID become
        // empty.
        command.Payload.TryGetValue("extension", out var extension);
        command.Payload.TryGetValue("number", out var number);
        var reply = await SendAsync(cancellationToken, ("Action", "Originate"), ("Channel", "SIP/" + extension), ("Context", "from-internal"),
            ("Exten", number ?? ""), ("Priority", "1"), ("CallerID", extension ?? ""), ("Async", "true"));
        return Field(reply[0], "Response") == "Success"
            ? new CommandResult { Success = true }
            : new CommandResult { Error = Field(reply[0], "Message") };
    }

    /// <summary>
    /// StopAsync completes synchronously, so the discarded task is already finished.
    /// </summary>
    public void Dispose() => StopAsync();

    /// <summary>
    /// Sends one action and collects its reply: the response alone, or, for a list ("EventList: start"),
    /// every message with its ActionID up to the one marked "EventList: Complete".
    /// </summary>
    private async Task<List<Dictionary<string, string>>> SendAsync(CancellationToken cancellationToken, params (string Key, string Value)[] fields)
    {
        var writer = _writer ?? throw new InvalidOperationException("به سانترال وصل نیست.");
        var id = Interlocked.Increment(ref _actionId).ToString();
        // Continuations run asynchronously so callers do not resume inside Dispatch's lock on the
        // read loop.
        var done = new TaskCompletionSource<List<Dictionary<string, string>>>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Registered before writing so a quick reply finds its entry instead of being treated as
        // an event.
        lock (_pending) _pending[id] = ([], done);
        // Each field is "Key: Value" plus CRLF, and a blank line ends the action, e.g. "Action:
        // SIPpeers\r\nActionID: 3\r\n\r\n".
        var text = string.Concat(fields.Select(f => $"{f.Key}: {f.Value}\r\n")) + $"ActionID: {id}\r\n\r\n";
        try
        {
            // Locked so concurrent actions never interleave on the socket.
            lock (writer) writer.Write(text);
            // Cancellation propagates as OperationCanceledException; only I/O, disposal and
            // timeout are rewrapped.
            return await done.Task.WaitAsync(ActionTimeout, cancellationToken);
        }
        catch (Exception ex) when (ex is IOException or ObjectDisposedException or TimeoutException)
        {
            throw new InvalidOperationException("سانترال به درخواست پاسخ نداد: " + ex.Message, ex);
        }
        finally
        {
            // Removed on every outcome; a late reply then falls through to event handling.
            lock (_pending) _pending.Remove(id);
        }
    }

    private async Task ReadLoopAsync(StreamReader reader, CancellationToken ct)
    {
        try
        {
            // Case-insensitive keys, so "actionid" and "ActionID" match.
            var message = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var raw = new StringBuilder();
            // A null line means the PBX closed the stream; the loop ends and the disconnect path
            // runs.
            while (await reader.ReadLineAsync(ct) is { } line)
            {
                if (line.Length > 0)
                {
                    raw.AppendLine(line);
                    var colon = line.IndexOf(':');
                    // Split at the first colon only, so values containing colons stay whole; a
                    // repeated key keeps its last value.
                    if (colon > 0) message[line[..colon].Trim()] = line[(colon + 1)..].Trim();
                    continue;
                }
                // Consecutive blank lines never produce an empty message.
                if (message.Count == 0) continue;
                Dispatch(message, raw.ToString());
                message = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                raw.Clear();
            }
        }
        catch (Exception ex) when (!ct.IsCancellationRequested)
        {
            RaiseLog("خطا در خواندن از سانترال: " + ex.Message);
        }
        catch (Exception)
        {
            // stopped
        }

        // After StopAsync this connection is no longer the provider's, and a newer one may be running.
        if (ct.IsCancellationRequested) return;
        // After the PBX closes the stream, waiting actions fail immediately.
        FailPending();
        RaiseLog("ارتباط با سانترال قطع شد.");
        SetConnected(false);
    }

    private void FailPending()
    {
        lock (_pending)
            foreach (var p in _pending.Values) p.Done.TrySetException(new IOException("ارتباط با سانترال قطع شد."));
    }

    private void Dispatch(Dictionary<string, string> message, string raw)
    {
        lock (_pending)
        {
            // A reply to a pending action is neither recorded as a raw event nor passed to the
            // tracker.
            if (message.TryGetValue("ActionID", out var id) && _pending.TryGetValue(id, out var p))
            {
                p.Messages.Add(message);
                var isResponse = message.ContainsKey("Response");
                // Whether this is a list is decided by the first message, the Response carrying
                // "EventList: start".
                var list = Field(p.Messages[0], "EventList").Equals("start", StringComparison.OrdinalIgnoreCase);
                // Plain action: done at the Response. List: done at the message with "EventList:
                // Complete".
                if ((isResponse && !list) || Field(message, "EventList").Equals("Complete", StringComparison.OrdinalIgnoreCase))
                    p.Done.TrySetResult(p.Messages);
                return;
            }
        }

        // Replies to unknown or expired ActionIDs without an Event key are dropped.
        if (!message.ContainsKey("Event")) return;
        lock (_rawEvents)
        {
            _rawEvents.Add($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}]{Environment.NewLine}{raw}");
            if (_rawEvents.Count > MaxRawEvents) _rawEvents.RemoveAt(0);
        }
        // Tracker is set in the constructor, so it is never null here.
        Tracker!.Handle(message);
    }

    /// <summary>
    /// The text after "OK" is kept, e.g. "OK (12 ms)" becomes "آنلاین (12 ms)"; unrecognised
    /// statuses pass through unchanged.
    /// </summary>
    private static string TranslatePeerStatus(string status) =>
        status.StartsWith("OK", StringComparison.OrdinalIgnoreCase) ? "آنلاین" + status[2..]
        : status.StartsWith("UNREACHABLE", StringComparison.OrdinalIgnoreCase) ? "آفلاین (در دسترس نیست)"
        : status.StartsWith("UNKNOWN", StringComparison.OrdinalIgnoreCase) ? "آفلاین (نامشخص)"
        : status;

    /// <summary>
    /// A missing key gives "" rather than throwing, so status comparisons simply fail.
    /// </summary>
    private static string Field(Dictionary<string, string> message, string key) =>
        message.TryGetValue(key, out var value) ? value : "";

    private void SetConnected(bool value)
    {
        // Raises only on an actual change, so repeated stops notify once.
        if (_connected == value) return;
        _connected = value;
        ConnectionStateChanged?.Invoke(this, value);
    }

    private void RaiseLog(string message) => Log?.Invoke(this, message);
}
