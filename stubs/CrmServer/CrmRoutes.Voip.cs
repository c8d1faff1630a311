// The CRM's VoIP paths. The agent (EvroNex's AgentEngine, TestCloud) sends the branch's tenant token in
// X-Tenant-Token:
//   POST api/public/v1/voip/events            a call event {EventType, LinkedId, ...}; EventType must be a known one
//   POST api/public/v1/voip/agent/heartbeat   {agentVersion, machineName, tapiAvailable}
//   GET  api/public/v1/voip/agent/commands    the queued commands [{Id, Type, Payload}], each handed out once
// The CRM panel's side of the same paths takes the API key (X-API-Key): GET events (the call log), GET heartbeat
// (the agent's last one), POST commands {Type, Payload} (e.g. a click-to-call button).
using System.Text.Json;
using System.Text.Json.Nodes;

namespace CrmServer
{
    static partial class CrmRoutes
    {
        static partial void MapVoip(WebApplication app, CrmStore store, string apiKey)
        {
            const string P = "/api/public/v1/voip";
            string[] eventTypes = ["call_ringing", "call_answered", "call_ended", "call_failed", "cdr"];
            var events = new List<JsonNode>();
            var commands = new Queue<JsonObject>();
            JsonNode? heartbeat = null;
            long commandId = 0;
            var nodeOptions = new JsonNodeOptions { PropertyNameCaseInsensitive = true };

            IResult Reply(int status, object body) => Results.Json(body, new JsonSerializerOptions(), statusCode: status);
            IResult? Check(HttpRequest r, bool agent) =>
                agent ? r.Headers["X-Tenant-Token"].ToString() == store.TenantToken ? null : Reply(401, new { Success = false, Message = "Invalid tenant token" })
                      : r.Headers["X-API-Key"].ToString() == apiKey ? null : Reply(401, new { Success = false, Message = "Invalid API key" });
            async Task<JsonObject?> Body(HttpRequest r)
            {
                try { return (await JsonNode.ParseAsync(r.Body, nodeOptions)) as JsonObject; }
                catch (JsonException) { return null; }
            }

            app.MapPost(P + "/events", async (HttpRequest r) =>
            {
                if (Check(r, agent: true) is { } denied) return denied;
                var e = await Body(r);
                var type = (string?)e?["EventType"];
                if (e is null || !eventTypes.Contains(type)) return Reply(422, new { Success = false, Message = "EventType is missing or unknown" });
                e["ReceivedAt"] = DateTime.Now;
                lock (events) events.Add(e);
                return Reply(200, new { Success = true });
            });
            app.MapGet(P + "/events", (HttpRequest r) =>
            {
                if (Check(r, agent: false) is { } denied) return denied;
                lock (events) return Reply(200, new { Success = true, Data = events.ToList() });
            });

            app.MapPost(P + "/agent/heartbeat", async (HttpRequest r) =>
            {
                if (Check(r, agent: true) is { } denied) return denied;
                var body = await Body(r);
                if (string.IsNullOrWhiteSpace((string?)body?["machineName"])) return Reply(422, new { Success = false, Message = "machineName is required" });
                body!["ReceivedAt"] = DateTime.Now;
                heartbeat = body;
                return Reply(200, new { Success = true, ServerTime = DateTime.Now });
            });
            app.MapGet(P + "/agent/heartbeat", (HttpRequest r) =>
                Check(r, agent: false) ?? Reply(200, new { Success = true, Data = heartbeat }));

            app.MapGet(P + "/agent/commands", (HttpRequest r) =>
            {
                if (Check(r, agent: true) is { } denied) return denied;
                lock (commands)
                {
                    var due = commands.ToList();
                    commands.Clear();
                    return Reply(200, new { Success = true, Data = due });
                }
            });
            app.MapPost(P + "/agent/commands", async (HttpRequest r) =>
            {
                if (Check(r, agent: false) is { } denied) return denied;
                var body = await Body(r);
                if (string.IsNullOrWhiteSpace((string?)body?["Type"])) return Reply(422, new { Success = false, Message = "Type is required" });
                var command = new JsonObject { ["Id"] = Interlocked.Increment(ref commandId), ["Type"] = (string?)body!["Type"], ["Payload"] = body["Payload"]?.DeepClone() ?? new JsonObject() };
                lock (commands) commands.Enqueue(command);
                return Reply(200, new { Success = true, Data = command });
            });
        }
    }
}
