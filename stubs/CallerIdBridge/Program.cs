// Stand-in for EvroNex.CallerIdBridge.exe, the bridge to the USB caller-ID device: writes the device's
// JSON lines on stdout and exits when stdin closes, as CallerIdProvider and CallerIdDeviceTester expect.
// ENTERPRISE_CALLERID_LINES: the lines the device reports in "ready" (default 2).
// ENTERPRISE_CALLERID_CALL="<line>:<caller>:answered|missed": a call to play after "ready". The device
// sends no end for a call nobody answered; the provider's ring-silence timer ends it.
using System.Text.Json;

void Write(object message) => Console.Out.WriteLine(JsonSerializer.Serialize(message));
var lines = int.TryParse(Environment.GetEnvironmentVariable("ENTERPRISE_CALLERID_LINES"), out var n) ? n : 2;
Write(new { type = "ready", duration = lines });

var call = (Environment.GetEnvironmentVariable("ENTERPRISE_CALLERID_CALL") ?? "").Split(':');
if (call.Length == 3 && int.TryParse(call[0], out var line))
    _ = Task.Run(() => Play(line, call[1], call[2] == "answered"));
while (Console.In.ReadLine() is not null) { }

async Task Play(int line, string caller, bool answered)
{
    await Task.Delay(200);
    Write(new { type = "incoming", caller, line });
    for (var i = 0; i < 2; i++)
    {
        await Task.Delay(200);
        Write(new { type = "ring", line });
    }
    if (answered)
    {
        await Task.Delay(200);
        Write(new { type = "answered", line });
        await Task.Delay(1000);
        Write(new { type = "ended", line, duration = 1 });
    }
}
