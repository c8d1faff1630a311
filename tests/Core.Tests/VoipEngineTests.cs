/*
 * Exercises the agent engine in VoIP mode against the AMI server and the CRM. The tests read peers
 * and routes, play inbound calls that are answered or not, and run a click-to-call command queued
 * in the CRM. They also cover each way that StartAsync is expected to fail. Each test builds its
 * own engine through TelephonyStandIns.Engine and stops it when done.
 */
using System.Net.Http;
using EvroNex.Core.Settings;
using EvroNex.Core.Voip.Models;
using Xunit;
using static Core.Tests.TelephonyStandIns;

namespace Core.Tests;

/// <summary>AgentEngine with the Issabel provider, against the AMI and CRM stand-ins.</summary>
public class VoipEngineTests
{
    [Fact]
    public async Task Engine_PlayedCall_ReachesCrm_PeersRoutesAndRawEventsKept()
    {
        var engine = Engine(CallTelephonyModes.Voip);
        await engine.StartAsync();
        try
        {
            // Both flags are already true when StartAsync returns, so start completes only after
            // the provider has connected.
            Assert.True(engine.IsRunning && engine.ProviderConnected);
            var peers = await engine.Issabel!.FetchPeersAsync(CancellationToken.None);
            // Extension 101 must report a status beginning with the online text and 103 must not.
            Assert.StartsWith("آنلاین", peers.Single(p => p.Name == "101").Status);
            Assert.DoesNotContain("آنلاین", peers.Single(p => p.Name == "103").Status);
            var routes = await engine.Issabel.FetchRoutesAsync(CancellationToken.None);
            Assert.Contains(routes.Routes, r => r.Kind == "گروه زنگ" && r.Number == "600");
            Assert.Null(routes.Warning);

            var number = NewNumber();
            // Ended is subscribed before the call is played, so its call_ended event cannot be
            // raised before the handler exists.
            var ended = Ended(engine, number);
            await PlayCall("from-trunk", "101", number);
            Assert.Equal(CallStatuses.Answered, (await ended).Status);

            // Waits for at least three CRM events: ringing, answered and ended, in that order,
            // each tagged with the extension that took the call.
            var events = await CrmEvents(number, 3);
            Assert.Equal(["call_ringing", "call_answered", "call_ended"], events.Select(e => e.GetProperty("EventType").GetString()));
            Assert.All(events, e => Assert.Equal("101", e.GetProperty("Extension").GetString()));
            // The provider keeps the raw AMI lines it received, including the Hangup event.
            Assert.Contains(engine.Issabel.GetRawEvents(), e => e.Contains("Event: Hangup"));
            // The tracker still holds the finished session, so its direction, answering extension
            // and end status can be checked after the call.
            var session = engine.Issabel.Tracker!.Snapshot().Single(s => s.ExternalNumber == number);
            Assert.Equal(("incoming", "101", "answered"), (session.Direction, session.AnsweredExtension, session.EndStatus));
        }
        finally
        {
            await engine.StopAsync();
        }
        // Checked after the finally block: once StopAsync returns, the engine is neither running
        // nor connected.
        Assert.False(engine.IsRunning || engine.ProviderConnected);
    }

    [Fact]
    public async Task Engine_UnansweredIncomingCall_EndsMissed()
    {
        var engine = Engine(CallTelephonyModes.Voip);
        await engine.StartAsync();
        var number = NewNumber();
        var ended = Ended(engine, number);
        // With answer false the server leaves the call unanswered, and the engine reports its end
        // as missed.
        await PlayCall("from-trunk", "102", number, answer: false);
        Assert.Equal(CallStatuses.Missed, (await ended).Status);
        await engine.StopAsync();
    }

    [Fact]
    public async Task Engine_HeartbeatAndClickToCallCommand()
    {
        var number = NewNumber();
        // The command is queued before the engine starts, so it waits in the CRM until the
        // engine's first poll, set to every second here.
        await CrmPanel(HttpMethod.Post, "api/public/v1/voip/agent/commands",
            new { Type = AgentCommandTypes.ClickToCall, Payload = new { extension = "101", number } });
        var engine = Engine(CallTelephonyModes.Voip, s => s.Voip.PollCommandsIntervalSeconds = 1);
        var ended = Ended(engine, number);
        await engine.StartAsync();
        try
        {
            var call = await ended;
            // For a click-to-call the extension is the calling side, so it appears as CallerNumber
            // with direction outgoing.
            Assert.Equal(("outgoing", "101", CallStatuses.Answered), (call.Direction, call.CallerNumber, call.Status));
            // The poll and heartbeat reached the CRM, which marks the cloud reachable and records
            // this machine's name in the heartbeat data.
            Assert.True(engine.CloudReachable);
            Assert.NotNull(engine.LastHeartbeatUtc);
            var heartbeat = await CrmPanel(HttpMethod.Get, "api/public/v1/voip/agent/heartbeat");
            Assert.Equal(Environment.MachineName, heartbeat.GetProperty("Data").GetProperty("machineName").GetString());
        }
        finally
        {
            await engine.StopAsync();
        }
    }

    [Fact]
    public async Task Engine_ExpectedStartFailures_AreInvalidOperation_AndWrongTokenLeavesCloudUnreachable()
    {
        var wrongPassword = Engine(CallTelephonyModes.Voip, s => s.Issabel.AmiPassword = "wrong");
        // A rejected AMI login surfaces as InvalidOperationException carrying the server's failure
        // text, and the engine is left stopped and disconnected.
        var error = await Assert.ThrowsAsync<InvalidOperationException>(wrongPassword.StartAsync);
        Assert.Contains("Authentication failed", error.Message);
        Assert.False(wrongPassword.IsRunning || wrongPassword.ProviderConnected);

        // Mode None and an unsupported active provider are refused with the same exception type.
        await Assert.ThrowsAsync<InvalidOperationException>(Engine(CallTelephonyModes.None).StartAsync);
        await Assert.ThrowsAsync<InvalidOperationException>(Engine(CallTelephonyModes.Voip, s => s.Voip.ActiveProvider = "Tapi").StartAsync);

        // A wrong tenant token does not block the AMI side: start succeeds, but after half a
        // second no heartbeat has been accepted, so the cloud stays unreachable.
        var wrongToken = Engine(CallTelephonyModes.Voip, s => s.Crm.TenantToken = "wrong");
        await wrongToken.StartAsync();
        await Task.Delay(500);
        Assert.True(wrongToken.ProviderConnected);
        Assert.False(wrongToken.CloudReachable);
        Assert.Null(wrongToken.LastHeartbeatUtc);
        await wrongToken.StopAsync();
    }
}
