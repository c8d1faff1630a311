// Stand-in for an Issabel/Asterisk PBX's Manager Interface (AMI, TCP) on 127.0.0.1.
// Answers Login (checks --user/--secret), Logoff, Ping, SIPpeers and ShowDialPlan over its own small
// configuration (peers and dialplan below), and Originate, which plays the call's AMI events
// (Newchannel, DialBegin, Newstate, DialEnd, BridgeEnter, Hangup) to every logged-in session:
//   Context: from-trunk     -> an incoming call from CallerID to extension Exten;
//   Context: from-internal  -> an outgoing call from Channel (SIP/<ext>) to the number Exten.
// "Variable: ANSWER=no" leaves the call unanswered.
using System.Net;
using System.Net.Sockets;
using System.Text;

string Arg(string name, string fallback) => Array.IndexOf(args, name) is var i and >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
var user = Arg("--user", "admin");
var secret = Arg("--secret", "local-ami-secret");
var listener = new TcpListener(IPAddress.Loopback, int.Parse(Arg("--port", "5038")));
listener.Start();
var sessions = new List<StreamWriter>();
long ids = 0, epoch = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

(string Name, string Ip, string Status)[] peers =
[
    ("101", "127.0.0.1", "OK (4 ms)"), ("102", "127.0.0.1", "OK (7 ms)"), ("103", "-none-", "UNREACHABLE"), ("trunk", "127.0.0.1", "OK (21 ms)")
];
(string Context, string Exten, string App, string Data)[] dialplan =
[
    ("ext-did-0002", "02100000000", "Goto", "ivr-1,s,1"), ("ivr-1", "s", "Background", "custom/welcome"),
    ("ext-group", "600", "Dial", "SIP/101&SIP/102"), ("ext-queues", "700", "Queue", "700")
];

while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => Serve(client));
}

async Task Serve(TcpClient client)
{
    using var tcp = client;
    var stream = client.GetStream();
    var reader = new StreamReader(stream, Encoding.UTF8);
    var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
    writer.Write("Asterisk Call Manager/5.0.1\r\n");
    try
    {
        while (await ReadMessage(reader) is { } m)
        {
            var action = Get(m, "Action").ToLowerInvariant();
            var id = Get(m, "ActionID");
            bool loggedIn;
            lock (sessions) loggedIn = sessions.Contains(writer);
            if (action == "login")
            {
                if (Get(m, "Username") != user || Get(m, "Secret") != secret)
                {
                    Reply(writer, id, "Error", "Authentication failed");
                    return;
                }
                lock (sessions) sessions.Add(writer);
                Reply(writer, id, "Success", "Authentication accepted");
                Event(writer, "FullyBooted", ("Status", "Fully Booted"));
            }
            else if (!loggedIn) Reply(writer, id, "Error", "Permission denied");
            else if (action == "logoff") { Reply(writer, id, "Goodbye", "Thanks for all the fish."); return; }
            else if (action == "ping") Send(writer, $"Response: Success\r\nActionID: {id}\r\nPing: Pong\r\n");
            else if (action == "sippeers")
            {
                ListStart(writer, id, "Peer status list will follow");
                foreach (var p in peers)
                    Event(writer, "PeerEntry", ("ActionID", id), ("Channeltype", "SIP"), ("ObjectName", p.Name),
                        ("IPaddress", p.Ip), ("Dynamic", "yes"), ("Status", p.Status));
                Event(writer, "PeerlistComplete", ("ActionID", id), ("EventList", "Complete"), ("ListItems", peers.Length.ToString()));
            }
            else if (action == "showdialplan")
            {
                var context = Get(m, "Context");
                var rows = dialplan.Where(d => context.Length == 0 || d.Context == context).ToList();
                ListStart(writer, id, "DialPlan list will follow");
                foreach (var d in rows)
                    Event(writer, "ListDialplan", ("ActionID", id), ("Context", d.Context), ("Extension", d.Exten), ("Priority", "1"),
                        ("Application", d.App), ("AppData", d.Data), ("Registrar", "pbx_config"));
                Event(writer, "ShowDialPlanComplete", ("ActionID", id), ("EventList", "Complete"), ("ListItems", rows.Count.ToString()));
            }
            else if (action == "originate")
            {
                var exten = Get(m, "Exten");
                var answer = !Get(m, "Variable").Contains("ANSWER=no", StringComparison.OrdinalIgnoreCase);
                var incoming = Get(m, "Context") == "from-trunk";
                var from = incoming ? Get(m, "CallerID") : Get(m, "Channel").Split('/').Last();
                if (exten.Length == 0 || from.Length == 0) { Reply(writer, id, "Error", "Exten and CallerID/Channel are required"); continue; }
                Reply(writer, id, "Success", "Originate successfully queued");
                _ = Task.Run(() => Play(from, exten, incoming, answer));
            }
            else Reply(writer, id, "Error", "Invalid/unknown command");
        }
    }
    catch (IOException) { }
    finally { lock (sessions) sessions.Remove(writer); }
}

// Plays one call: the caller's channel dials the callee's, which rings, then is answered and hung up,
// or is left unanswered.
async Task Play(string from, string to, bool incoming, bool answer)
{
    string Uid() => $"{epoch}.{Interlocked.Increment(ref ids)}";
    var (a, b) = (Uid(), Uid());
    var (chanA, chanB) = (incoming ? $"SIP/trunk-{a}" : $"SIP/{from}-{a}", incoming ? $"SIP/{to}-{b}" : $"SIP/trunk-{b}");
    (string, string)[] A(params (string, string)[] more) => [("Channel", chanA), ("CallerIDNum", from), ("Uniqueid", a), ("Linkedid", a), .. more];
    (string, string)[] B(params (string, string)[] more) => [("Channel", chanB), ("CallerIDNum", to), ("ConnectedLineNum", from), ("Uniqueid", b), ("Linkedid", a), .. more];
    (string, string)[] Dial(params (string, string)[] more) =>
        [.. A(), ("DestChannel", chanB), ("DestCallerIDNum", to), ("DestUniqueid", b), ("DestLinkedid", a), .. more];

    Broadcast("Newchannel", A(("ChannelState", "4"), ("ChannelStateDesc", "Ring"), ("Context", incoming ? "from-trunk" : "from-internal"), ("Exten", to)));
    Broadcast("Newchannel", B(("ChannelState", "0"), ("ChannelStateDesc", "Down"), ("Context", "from-internal"), ("Exten", to)));
    Broadcast("DialBegin", Dial(("DialString", incoming ? to : "trunk/" + to)));
    Broadcast("Newstate", B(("ChannelState", "5"), ("ChannelStateDesc", "Ringing")));
    await Task.Delay(300);
    if (answer)
    {
        Broadcast("Newstate", B(("ChannelState", "6"), ("ChannelStateDesc", "Up")));
        Broadcast("DialEnd", Dial(("DialStatus", "ANSWER")));
        Broadcast("BridgeEnter", A(("BridgeUniqueid", "bridge-" + a)));
        Broadcast("BridgeEnter", B(("BridgeUniqueid", "bridge-" + a)));
        await Task.Delay(300);
    }
    else Broadcast("DialEnd", Dial(("DialStatus", "NOANSWER")));
    Broadcast("Hangup", B(("Cause", answer ? "16" : "19"), ("Cause-txt", answer ? "Normal Clearing" : "No answer")));
    Broadcast("Hangup", A(("Cause", "16"), ("Cause-txt", "Normal Clearing")));
}

void Broadcast(string name, (string, string)[] fields)
{
    List<StreamWriter> targets;
    lock (sessions) targets = sessions.ToList();
    foreach (var w in targets)
        try { Event(w, name, [("Privilege", "call,all"), .. fields]); } catch (IOException) { } catch (ObjectDisposedException) { }
}

static void Reply(StreamWriter w, string id, string response, string message) =>
    Send(w, $"Response: {response}\r\nActionID: {id}\r\nMessage: {message}\r\n");

static void ListStart(StreamWriter w, string id, string message) =>
    Send(w, $"Response: Success\r\nActionID: {id}\r\nEventList: start\r\nMessage: {message}\r\n");

static void Event(StreamWriter w, string name, params (string Key, string Value)[] fields) =>
    Send(w, $"Event: {name}\r\n" + string.Concat(fields.Select(f => $"{f.Key}: {f.Value}\r\n")));

static void Send(StreamWriter w, string text)
{
    lock (w) w.Write(text + "\r\n");
}

static string Get(Dictionary<string, string> m, string key) => m.TryGetValue(key, out var v) ? v : "";

static async Task<Dictionary<string, string>?> ReadMessage(StreamReader reader)
{
    var m = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    while (await reader.ReadLineAsync() is { } line)
    {
        if (line.Length == 0) { if (m.Count > 0) return m; continue; }
        var colon = line.IndexOf(':');
        if (colon > 0) m[line[..colon].Trim()] = line[(colon + 1)..].Trim();
    }
    return null;
}
