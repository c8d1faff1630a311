using System.Globalization;
using EvroNex.Core.Voip.Models;

namespace EvroNex.Core.Voip.Providers.IssabelVoip;

/// <summary>
/// ردیاب تماس‌ها از رویدادهای AMI (Newchannel، DialBegin، DialEnd، Hangup)، به ازای Linkedid:
/// مسیر هر تماس را برای صفحهٔ کشف سانترال نگه می‌دارد و رویدادهای CRM را می‌سازد.
/// </summary>
public sealed class AmiCallTracker
{
    private const int MaxSessions = 200;
    private readonly object _lock = new();
    private readonly Dictionary<string, Session> _sessions = new();

    public event Action<CallSessionView>? SessionChanged;

    /// <summary>رویداد CRM برای زنگ، پاسخ و پایان هر تماس.</summary>
    internal event Action<CallEvent>? CallEventRaised;

    public IEnumerable<CallSessionView> Snapshot()
    {
        lock (_lock)
        {
            return _sessions.Values.OrderByDescending(s => s.StartedAt).Select(s => s.View()).ToList();
        }
    }

    public static string TranslateStatus(string status) => status switch
    {
        CallStatuses.Answered => "پاسخ داده شد",
        CallStatuses.Missed => "بی‌پاسخ",
        CallStatuses.NoAnswer => "بدون پاسخ",
        CallStatuses.Busy => "مشغول",
        CallStatuses.Failed => "ناموفق",
        CallStatuses.Cancelled => "لغو شد",
        _ => status,
    };

    internal void Handle(IReadOnlyDictionary<string, string> e)
    {
        string Get(string key) => e.TryGetValue(key, out var v) ? v : "";
        CallSessionView? view = null;
        CallEvent? callEvent = null;
        lock (_lock)
        {
            var key = Get("Linkedid");
            _sessions.TryGetValue(key, out var s);
            switch (Get("Event"))
            {
                case "Newchannel" when s is null && key.Length > 0 && Get("Uniqueid") == key:
                    s = Open(key, Get("Context"), Get("Exten"), Get("CallerIDNum"));
                    s.Channels.Add(key);
                    break;
                case "Newchannel" when s is not null:
                    s.Channels.Add(Get("Uniqueid"));
                    break;
                case "DialBegin" when s is not null:
                    var ringing = Get("DestCallerIDNum");
                    if (s.Direction != CallDirections.Outgoing && !s.Rang.Contains(ringing)) s.Rang.Add(ringing);
                    s.Step(s.Direction == CallDirections.Outgoing ? "شماره‌گیری " + s.ExternalNumber : "زنگ روی داخلی " + ringing);
                    callEvent = s.Event(CallEventTypes.Ringing, CallStatuses.Ringing, Get("DestUniqueid"), ringing);
                    break;
                case "DialEnd" when s is not null:
                    var callee = Get("DestCallerIDNum");
                    if (Get("DialStatus") == "ANSWER")
                    {
                        s.Answered = s.Current = s.Direction == CallDirections.Outgoing ? s.FirstExtension : callee;
                        s.Step("پاسخ: " + s.Answered);
                        callEvent = s.Event(CallEventTypes.Answered, CallStatuses.Answered, Get("DestUniqueid"), callee);
                    }
                    else
                    {
                        s.LastDialStatus = Get("DialStatus");
                        s.Step(callee + ": " + s.LastDialStatus);
                    }
                    break;
                case "Hangup" when s is not null && s.EndedAt is null:
                    s.Channels.Remove(Get("Uniqueid"));
                    if (s.Channels.Count > 0) break;
                    s.EndedAt = DateTime.Now;
                    s.EndStatus = s.Answered.Length > 0 ? CallStatuses.Answered
                        : s.Direction == CallDirections.Incoming ? CallStatuses.Missed
                        : s.LastDialStatus switch
                        {
                            "BUSY" => CallStatuses.Busy,
                            "CANCEL" => CallStatuses.Cancelled,
                            "CONGESTION" or "CHANUNAVAIL" => CallStatuses.Failed,
                            _ => CallStatuses.NoAnswer,
                        };
                    s.Step("پایان تماس: " + TranslateStatus(s.EndStatus));
                    callEvent = s.Event(CallEventTypes.Ended, s.EndStatus, Get("Uniqueid"), s.Answered);
                    break;
                default:
                    return;
            }

            if (s is null) return;
            if (callEvent is not null) callEvent.RawEvent = new Dictionary<string, string>(e);
            view = s.View();
        }

        SessionChanged?.Invoke(view);
        if (callEvent is not null) CallEventRaised?.Invoke(callEvent);
    }

    private Session Open(string key, string context, string exten, string callerId)
    {
        // Only calls that start inside the PBX (from-internal) have an extension as their caller.
        var fromInternal = context.StartsWith("from-internal", StringComparison.OrdinalIgnoreCase);
        var direction = !fromInternal ? CallDirections.Incoming
            : exten.Length is > 0 and <= 5 ? CallDirections.Internal : CallDirections.Outgoing;
        var s = new Session
        {
            Key = key,
            Direction = direction,
            ExternalNumber = direction == CallDirections.Incoming ? callerId : direction == CallDirections.Outgoing ? exten : "",
            FirstExtension = fromInternal ? callerId : "",
            Dialled = exten,
        };
        s.Step($"شروع تماس از {callerId} به {exten}");
        if (_sessions.Count >= MaxSessions)
        {
            var oldest = _sessions.Values.Where(x => x.EndedAt is not null).OrderBy(x => x.StartedAt).FirstOrDefault();
            if (oldest is not null) _sessions.Remove(oldest.Key);
        }
        _sessions[key] = s;
        return s;
    }

    private sealed class Session
    {
        public string Key = "";
        public DateTime StartedAt = DateTime.Now;
        public DateTime? EndedAt;
        public string Direction = "";
        public string ExternalNumber = "";
        public string FirstExtension = "";
        public string Dialled = "";
        public string Answered = "";
        public string Current = "";
        public string EndStatus = "";
        public string LastDialStatus = "";
        public readonly List<string> Rang = [];
        public readonly HashSet<string> Channels = [];
        public readonly List<(DateTime At, string Text)> Steps = [];

        public void Step(string text) => Steps.Add((DateTime.Now, text));

        public CallSessionView View() => new(Key, StartedAt, EndedAt, Direction, ExternalNumber, FirstExtension,
            Rang.ToList(), Answered, Current, EndStatus, Steps.ToList());

        /// <summary>Incoming calls name the extension that rang or answered; the others name the caller's extension.</summary>
        public CallEvent Event(string type, string status, string uniqueId, string extension) => new()
        {
            EventType = type,
            LinkedId = Key,
            UniqueId = uniqueId.Length > 0 ? uniqueId : Key,
            CallerNumber = Direction == CallDirections.Incoming ? ExternalNumber : FirstExtension,
            DestinationNumber = Dialled,
            Extension = Direction == CallDirections.Incoming ? NullIfEmpty(extension) : FirstExtension,
            Direction = Direction,
            Status = status,
            StartedAt = new DateTimeOffset(StartedAt).ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture),
        };

        private static string? NullIfEmpty(string s) => s.Length == 0 ? null : s;
    }
}
