// The mobile-app (DalleVan) server's paths that EvroNex.Core's DalleVanAuthService and DalleVanSyncService call,
// after the api/v2 paths 005 calls on the same server; answers have CyviTec's ResponseApi shape
// {Code, HasError, ErrorMessage, FetchData}. One account: --dallevan-user / --dallevan-password.
//   POST api/v2/auth/login {UserName, Password}         -> {Token, AdminID, FullName, CompanyName, Mobile, Status, SoftwareUSE, AdminType, Hesabs}
//   GET  api/v2/integration-tokens                      -> [{Jti, AppName, Label, IssuedAt, IsActive}]
//   POST api/v2/integration-tokens {AppName, Label}     -> {Token, Jti, IssuedAt, AdminID}; the app's earlier active tokens are revoked
//   POST api/v2/integration-tokens/{jti}/revoke
//   POST api/v2/sync/{code}?page=&pages=  <builder payload> -> rows received; kept per company and code
//   GET  api/v2/sync/{code}                             -> the pages kept for that code
// All but login need "Authorization: Bearer <login token>".
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace AppServer
{
    static partial class Routes
    {
        private sealed record IntegrationToken(string Jti, string Token, string AppName, string Label, DateTime IssuedAt)
        {
            public bool IsActive { get; set; } = true;
        }

        static partial void MapDalleVan(WebApplication app)
        {
            const int adminId = 7;
            var user = app.Configuration["dallevan-user"] ?? "demo";
            var password = app.Configuration["dallevan-password"] ?? "demo-pass";
            var sessions = new ConcurrentDictionary<string, int>();
            var tokens = new List<IntegrationToken>();
            var received = new ConcurrentDictionary<int, List<JsonNode?>>();
            var pascal = new JsonSerializerOptions();

            IResult Reply(int status, object? data, string? error = null) =>
                Results.Json(new { Code = status, HasError = error != null, ErrorMessage = error, FetchData = data }, pascal, statusCode: status);
            bool Authorized(HttpRequest r) =>
                r.Headers.Authorization.ToString() is var h && h.StartsWith("Bearer ") && sessions.ContainsKey(h[7..]);
            async Task<JsonNode?> Body(HttpRequest r)
            {
                try { return await JsonNode.ParseAsync(r.Body, new JsonNodeOptions { PropertyNameCaseInsensitive = true }); }
                catch (JsonException) { return null; }
            }

            app.MapPost("/api/v2/auth/login", async (HttpRequest r) =>
            {
                var body = await Body(r);
                if ((string?)body?["UserName"] != user || (string?)body?["Password"] != password)
                    return Reply(401, null, "نام کاربری یا کلمه عبور اشتباه است");
                var token = Guid.NewGuid().ToString("N");
                sessions[token] = adminId;
                return Reply(200, new
                {
                    Token = token, AdminID = adminId, FullName = "مدیر نمونه", CompanyName = "شرکت نمونه محلی", Mobile = "09120000000",
                    Status = "A", SoftwareUSE = "SolrirexPlus", AdminType = "Admin", Hesabs = ""
                });
            });

            app.MapGet("/api/v2/integration-tokens", (HttpRequest r) =>
            {
                if (!Authorized(r)) return Reply(401, null, "توکن ورود نامعتبر است");
                lock (tokens) return Reply(200, tokens.Select(t => new { t.Jti, t.AppName, t.Label, t.IssuedAt, t.IsActive }).ToList());
            });

            app.MapPost("/api/v2/integration-tokens", async (HttpRequest r) =>
            {
                if (!Authorized(r)) return Reply(401, null, "توکن ورود نامعتبر است");
                var body = await Body(r);
                var appName = (string?)body?["AppName"];
                if (string.IsNullOrWhiteSpace(appName)) return Reply(422, null, "AppName لازم است");
                var issued = new IntegrationToken(Guid.NewGuid().ToString("N"), "dvi_" + Guid.NewGuid().ToString("N"), appName,
                    (string?)body?["Label"] ?? "", DateTime.Now);
                lock (tokens)
                {
                    foreach (var t in tokens.Where(t => t.AppName == appName)) t.IsActive = false;
                    tokens.Add(issued);
                }
                return Reply(200, new { issued.Token, issued.Jti, issued.IssuedAt, AdminID = adminId });
            });

            app.MapPost("/api/v2/integration-tokens/{jti}/revoke", (string jti, HttpRequest r) =>
            {
                if (!Authorized(r)) return Reply(401, null, "توکن ورود نامعتبر است");
                lock (tokens)
                {
                    var token = tokens.FirstOrDefault(t => t.Jti == jti);
                    if (token is null) return Reply(404, null, "توکن پیدا نشد");
                    token.IsActive = false;
                }
                return Reply(200, 1);
            });

            app.MapPost("/api/v2/sync/{code:int}", async (int code, int? page, HttpRequest r) =>
            {
                if (!Authorized(r)) return Reply(401, null, "توکن ورود نامعتبر است");
                var payload = await Body(r);
                if (payload is null) return Reply(400, null, "داده نامعتبر است");
                var list = received.GetOrAdd(code, _ => []);
                lock (list)
                {
                    if ((page ?? 1) == 1) list.Clear();
                    list.Add(payload);
                }
                return Reply(200, Rows(payload));
            });

            app.MapGet("/api/v2/sync/{code:int}", (int code, HttpRequest r) =>
            {
                if (!Authorized(r)) return Reply(401, null, "توکن ورود نامعتبر است");
                var list = received.GetOrAdd(code, _ => []);
                lock (list) return Reply(200, list.ToList());
            });
        }

        /// <summary>Rows in a payload: an array's items, or those of each property holding rows (as JSON text, like the builder's pages).</summary>
        private static int Rows(JsonNode? node) => node switch
        {
            JsonArray a => a.Count,
            JsonObject o => o.Sum(p => p.Value is JsonValue v && v.TryGetValue<string>(out var s) && s.TrimStart().StartsWith('[')
                ? JsonNode.Parse(s)!.AsArray().Count
                : p.Value is JsonArray inner ? inner.Count : 0),
            _ => 0,
        };
    }
}
