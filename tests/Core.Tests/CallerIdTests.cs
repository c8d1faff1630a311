using EvroNex.Core.Settings;
using EvroNex.Core.Voip.Models;
using EvroNex.Core.Voip.Providers.CallerId;
using Xunit;
using static Core.Tests.TelephonyStandIns;

namespace Core.Tests;

/// <summary>
/// The caller-ID device through the engine (which builds CallerIdProvider) and CallerIdDeviceTester, against the
/// bridge stand-in; the call it plays is set in its environment, so these tests share one class and run in turn.
/// </summary>
public class CallerIdTests
{
    public CallerIdTests() => InstallBridge();

    private static async Task<(CallEvent Ended, List<System.Text.Json.JsonElement> Crm)> PlayThroughEngine(string outcome)
    {
        var number = NewNumber();
        Environment.SetEnvironmentVariable("ENTERPRISE_CALLERID_CALL", $"1:{number}:{outcome}");
        var engine = Engine(CallTelephonyModes.CallerId, s => s.CallerId.LineExtensions[1] = "101");
        var ended = Ended(engine, number);
        await engine.StartAsync();
        try
        {
            var call = await ended;
            // An answered call gives three CRM events (ringing, answered, ended), and a missed one
            // gives two.
            return (call, await CrmEvents(number, outcome == "answered" ? 3 : 2));
        }
        finally
        {
            // Stopping and clearing happen in finally, so a failed play leaves neither a running
            // engine nor a scripted call for the next test.
            await engine.StopAsync();
            Environment.SetEnvironmentVariable("ENTERPRISE_CALLERID_CALL", null);
        }
    }

    [Fact]
    public async Task Provider_AnsweredCall_RingingAnsweredEnded_ReachCrm()
    {
        var (_, crm) = await PlayThroughEngine("answered");
        Assert.Equal(["call_ringing", "call_answered", "call_ended"], crm.Select(e => e.GetProperty("EventType").GetString()));
        Assert.All(crm, e => Assert.Equal("101", e.GetProperty("Extension").GetString()));
    }

    [Fact]
    public async Task Provider_RingThenSilence_EndsNoAnswerAfter12Seconds()
    {
        var started = DateTime.UtcNow;
        var (ended, crm) = await PlayThroughEngine("missed");
        Assert.Equal(CallStatuses.NoAnswer, ended.Status);
        // No answer comes, so the call must end no-answer and at least 12 seconds must have
        // passed.
        Assert.True(DateTime.UtcNow - started >= TimeSpan.FromSeconds(12));
        Assert.Equal(["call_ringing", "call_ended"], crm.Select(e => e.GetProperty("EventType").GetString()));
    }

    [Fact]
    public async Task DeviceTester_ReportsTheLines_AndNoLinesIsNotOk()
    {
        var result = await CallerIdDeviceTester.TestAsync();
        Assert.True(result.Ok);
        Assert.Equal(2, result.Lines);

        // If the bridge reports zero lines, the tester must fail; the variable is then cleared so
        // later tests see the two lines again.
        Environment.SetEnvironmentVariable("ENTERPRISE_CALLERID_LINES", "0");
        try
        {
            Assert.False((await CallerIdDeviceTester.TestAsync()).Ok);
        }
        finally
        {
            Environment.SetEnvironmentVariable("ENTERPRISE_CALLERID_LINES", null);
        }
    }
}
