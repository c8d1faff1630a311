// Stand-in for the CRM Public API (api/public/v1/accounting/...) that 009 BrateRio's CrmApiClient calls.
// In memory: tenant, customers and products upserted by AccCode, sync jobs, seeded invoices and quotes.
using BrateRio.Models.Api;
using BrateRio.Models.Api.Dto;
using CrmServer;
using Newtonsoft.Json;
using static CrmServer.CrmRoutes;

var builder = WebApplication.CreateBuilder(args);
var apiKey = builder.Configuration["api-key"] ?? "local-crm-key";
var app = builder.Build();
var store = new CrmStore();
const string P = "/api/public/v1/accounting";

app.Use(async (ctx, next) =>
{
    // The VoIP paths check the tenant token or the key themselves (CrmRoutes.Voip.cs).
    if (!ctx.Request.Path.StartsWithSegments("/api/public/v1/voip") && ctx.Request.Headers["X-API-Key"].ToString() != apiKey)
    {
        await Json(401, new { Success = false, Message = "Invalid API key" }).ExecuteAsync(ctx);
        return;
    }
    await next();
});

app.MapGet(P + "/tenant", () => Json(200, new CrmTenantApiResponse
{
    Success = true,
    Company = new CrmCompanyInfo { Name = "شرکت نمونه محلی", Phone = "02100000000", Address = "تهران، خیابان نمونه" },
    Tenant = new CrmTenantRef { Name = "local-demo", Status = "active" }
}));

app.MapPost(P + "/customers/bulk-upsert", async (HttpRequest r) =>
    Upsert(await Read<CrmBulkUpsertRequest<CrmCustomerDto>>(r), store.Customers, c => c.AccCode, c => c.Name));
app.MapPost(P + "/products/bulk-upsert", async (HttpRequest r) =>
    Upsert(await Read<CrmBulkUpsertRequest<CrmProductDto>>(r), store.Products, c => c.AccCode, c => c.Name));
// acc_code_missing=true lists the CRM's own records still without an accounting code (CrmRoutes.EvroNex.cs).
app.MapGet(P + "/customers/lookup", (HttpRequest r) => r.Query["acc_code_missing"] == "true"
    ? Missing(r, store.CrmCustomers, c => c.AccCode, c => c.Name) : Lookup(r, store.Customers, c => c.Name, c => c.Active));
app.MapGet(P + "/products/lookup", (HttpRequest r) => r.Query["acc_code_missing"] == "true"
    ? Missing(r, store.CrmProducts, c => c.AccCode, c => c.Name) : Lookup(r, store.Products, c => c.Name, c => c.Active != 0));

app.MapGet(P + "/sync-jobs/{id:long}", async (long id) =>
{
    if (!store.Jobs.TryGetValue(id, out var job)) return NotFound();
    await job.Work;
    return Json(200, new CrmSyncJobResponse { SyncJobId = id, Status = job.Status, Summary = job.Summary });
});
app.MapGet(P + "/sync-jobs/{id:long}/errors", async (long id, int? page, int? per_page) =>
{
    if (!store.Jobs.TryGetValue(id, out var job)) return NotFound();
    await job.Work;
    int size = Math.Clamp(per_page ?? 100, 1, 500), skip = (Math.Max(page ?? 1, 1) - 1) * size;
    return Json(200, new CrmSyncJobErrorsResponse { Errors = job.Errors.Skip(skip).Take(size).ToList() });
});

foreach (var (kind, docs) in new[] { ("invoices", store.Invoices), ("quotes", store.Quotes) })
{
    app.MapGet($"{P}/{kind}/lookup", (HttpRequest r) =>
    {
        var q = r.Query;
        int limit = Math.Clamp(int.TryParse(q["limit"], out var l) ? l : 500, 1, 2000);
        long cursor = long.TryParse(q["cursor"], out var c) ? c : 0;
        bool? missing = bool.TryParse(q["acc_code_missing"], out var m) ? m : null;
        List<CrmDocumentDetail> rows;
        lock (docs)
            rows = docs.Values.Where(d => d.Id > cursor && (missing is null || string.IsNullOrWhiteSpace(d.AccCode) == missing))
                .OrderBy(d => d.Id).Take(limit + 1).ToList();
        var page = rows.Take(limit).Select(d => new CrmDocumentLookupItem
        {
            Id = d.Id, DocumentNumber = d.DocumentNumber, CustomerName = d.Customer?.Name,
            TotalAmount = d.TotalAmount, JalaliIssuedAt = CrmStore.Jalali(d.IssuedAt), AccCode = d.AccCode
        }).ToList();
        return Json(200, new CrmDocumentLookupResponse { Data = page, Meta = new CrmCursorMeta { NextCursor = rows.Count > limit ? page[^1].Id : null } });
    });
    app.MapGet($"{P}/{kind}/{{id:long}}", (long id) =>
    {
        lock (docs)
            return docs.TryGetValue(id, out var d) ? Json(200, new CrmDocumentDetailResponse { Data = d }) : NotFound();
    });
    app.MapMethods($"{P}/{kind}/{{id:long}}/accounting-code", new[] { "PATCH" }, async (long id, HttpRequest r) =>
    {
        var body = await Read<CrmAccountingCodeRequest>(r);
        if (string.IsNullOrWhiteSpace(body?.AccCode)) return Json(422, new { Success = false, Message = "AccCode is required" });
        lock (docs)
        {
            if (!docs.TryGetValue(id, out var d)) return NotFound();
            d.AccCode = body.AccCode.Trim();
            store.ExternalIds[(kind, id)] = body.ExternalId;
        }
        return Json(200, new CrmAccountingCodeResponse { Success = true, Message = "updated" });
    });
}

CrmRoutes.MapAll(app, store, apiKey);
app.Run();

IResult Upsert<T>(CrmBulkUpsertRequest<T>? req, Dictionary<string, Row<T>> table, Func<T, string?> key, Func<T, string?> name)
{
    if (req?.Items is null || string.IsNullOrWhiteSpace(req.BatchId) || req.Mode != "upsert")
        return Json(422, new { Success = false, Message = "BatchId, Mode=upsert and Items are required" });
    if (req.Items.Count > 2000)
        return Json(413, new { Success = false, Message = "Too many items" });
    var (job, isNew) = store.NewJob(req.BatchId);
    if (!isNew)
        return Json(200, new CrmBulkUpsertResponse { Success = true, Status = "already_processed", SyncJobId = job.Id, Summary = job.Summary });
    job.Work = Task.Run(() => job.Run(req.Items, table, key, name));
    return Json(200, new CrmBulkUpsertResponse { Success = true, Status = "queued", SyncJobId = job.Id });
}

IResult Lookup<T>(HttpRequest r, Dictionary<string, Row<T>> table, Func<T, string?> name, Func<T, bool> active)
{
    var q = r.Query;
    int limit = Math.Clamp(int.TryParse(q["limit"], out var l) ? l : 500, 1, 2000);
    long cursor = long.TryParse(q["cursor"], out var c) ? c : 0;
    string text = Uri.UnescapeDataString(q["q"].ToString());
    bool? act = q["active"].ToString() switch { "1" => true, "0" => false, _ => null };
    List<Row<T>> rows;
    lock (table)
        rows = table.Values.Where(x => x.Id > cursor
                && (text.Length == 0 || x.AccCode.Contains(text, StringComparison.OrdinalIgnoreCase) || (name(x.Item) ?? "").Contains(text))
                && (act is null || active(x.Item) == act))
            .OrderBy(x => x.Id).Take(limit + 1).ToList();
    var page = rows.Take(limit).Select(x => new CrmLookupItem { Id = x.Id, AccCode = x.AccCode, Name = name(x.Item) }).ToList();
    return Json(200, new CrmLookupResponse { Data = page, Meta = new CrmCursorMeta { NextCursor = rows.Count > limit ? page[^1].Id : null } });
}

namespace CrmServer
{
    /// <summary>Further groups of paths, each in its own CrmRoutes.*.cs file.</summary>
    static partial class CrmRoutes
    {
        public static void MapAll(WebApplication app, CrmStore store, string apiKey)
        {
            MapEvroNex(app, store);
            MapVoip(app, store, apiKey);
        }

        /// <summary>The accounting paths EvroNex calls beyond BrateRio's (CrmRoutes.EvroNex.cs).</summary>
        static partial void MapEvroNex(WebApplication app, CrmStore store);

        /// <summary>The VoIP paths: events, heartbeat, commands (CrmRoutes.Voip.cs).</summary>
        static partial void MapVoip(WebApplication app, CrmStore store, string apiKey);

        internal static IResult Json(int status, object body) =>
            Results.Content(JsonConvert.SerializeObject(body), "application/json", null, status);

        internal static IResult NotFound() => Json(404, new { Success = false, Message = "Not found" });

        internal static async Task<T?> Read<T>(HttpRequest r)
        {
            using var reader = new StreamReader(r.Body);
            try { return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync()); }
            catch (JsonException) { return default; }
        }
    }
}
