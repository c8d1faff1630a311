// The CRM accounting paths EvroNex (008 CrmSyncService) calls beyond BrateRio's, with the same X-API-Key:
//   GET   {customers|products}/lookup?acc_code_missing=true  the CRM's own customers/products still without accounting code
//   GET   customers/{id}                                     one CRM customer {Data: {...}}
//   PATCH {customers|products}/{id}/accounting-code          {AccCode, ExternalId, ExternalUpdatedAt}; the documents that
//                                                            name the customer/product show the code from then on
//   POST  product-groups/bulk-upsert                         {batch_id, items:[{AccCode, Name, ParentAccCode, Des}]}, a job
//                                                            as for products
// Documents name their customer and product lines by CRM id (Customer.Id, Items[].ProductId).
using BrateRio.Models.Api;
using BrateRio.Models.Api.Dto;
using Newtonsoft.Json;

namespace CrmServer
{
    static partial class CrmRoutes
    {
        static partial void MapEvroNex(WebApplication app, CrmStore store)
        {
            const string P = "/api/public/v1/accounting";

            // The lookups themselves are Program.cs's; the acc_code_missing filter reads the CRM's own records instead.
            app.Use(async (ctx, next) =>
            {
                var path = ctx.Request.Path.Value ?? "";
                if (!HttpMethods.IsGet(ctx.Request.Method) || ctx.Request.Query["acc_code_missing"] != "true"
                    || (path != P + "/customers/lookup" && path != P + "/products/lookup"))
                {
                    await next();
                    return;
                }
                var q = ctx.Request.Query;
                int limit = Math.Clamp(int.TryParse(q["limit"], out var l) ? l : 500, 1, 2000);
                long cursor = long.TryParse(q["cursor"], out var c) ? c : 0;
                var rows = path.EndsWith("/customers/lookup")
                    ? Missing(store.CrmCustomers, x => x.AccCode, x => x.Name, cursor, limit)
                    : Missing(store.CrmProducts, x => x.AccCode, x => x.Name, cursor, limit);
                var page = rows.Take(limit).ToList();
                await Reply(200, new CrmLookupResponse { Data = page, Meta = new CrmCursorMeta { NextCursor = rows.Count > limit ? page[^1].Id : null } })
                    .ExecuteAsync(ctx);
            });

            app.MapGet(P + "/customers/{id:long}", (long id) =>
            {
                lock (store.CrmCustomers)
                    return store.CrmCustomers.TryGetValue(id, out var c) ? Reply(200, new { Success = true, Data = c }) : NotFound();
            });

            app.MapMethods(P + "/customers/{id:long}/accounting-code", new[] { "PATCH" }, async (long id, HttpRequest r) =>
                SetCode(await Read<CrmAccountingCodeRequest>(r), store.CrmCustomers, id, (c, code) => c.AccCode = code,
                    d => d.Customer is LinkedCustomer lc && lc.Id == id ? new[] { lc } : [], (lc, code) => lc.AccCode = code));

            app.MapMethods(P + "/products/{id:long}/accounting-code", new[] { "PATCH" }, async (long id, HttpRequest r) =>
                SetCode(await Read<CrmAccountingCodeRequest>(r), store.CrmProducts, id, (p, code) => p.AccCode = code,
                    d => d.Items.OfType<LinkedItem>().Where(i => i.ProductId == id), (i, code) => i.ProductAccCode = code));

            app.MapPost(P + "/product-groups/bulk-upsert", async (HttpRequest r) =>
            {
                var req = await Read<ProductGroupsRequest>(r);
                if (req?.Items is null || string.IsNullOrWhiteSpace(req.BatchId))
                    return Reply(422, new { Success = false, Message = "batch_id and items are required" });
                if (req.Items.Count > 2000)
                    return Reply(413, new { Success = false, Message = "Too many items" });
                var (job, isNew) = store.NewJob(req.BatchId);
                if (!isNew)
                    return Reply(200, new CrmBulkUpsertResponse { Success = true, Status = "already_processed", SyncJobId = job.Id, Summary = job.Summary });
                job.Work = Task.Run(() => job.Run(req.Items, store.ProductGroups, g => g.AccCode, g => g.Name));
                return Reply(200, new CrmBulkUpsertResponse { Success = true, Status = "queued", SyncJobId = job.Id });
            });

            IResult SetCode<TRecord, TLine>(CrmAccountingCodeRequest? body, Dictionary<long, TRecord> records, long id,
                Action<TRecord, string> setRecord,
                Func<CrmDocumentDetail, IEnumerable<TLine>> lines, Action<TLine, string> setLine)
            {
                var code = body?.AccCode?.Trim();
                if (string.IsNullOrEmpty(code)) return Reply(422, new { Success = false, Message = "AccCode is required" });
                lock (records)
                {
                    if (!records.TryGetValue(id, out var record)) return NotFound();
                    setRecord(record, code);
                }
                foreach (var docs in new[] { store.Invoices, store.Quotes })
                    lock (docs)
                        foreach (var line in docs.Values.SelectMany(lines).ToList())
                            setLine(line, code);
                return Reply(200, new CrmAccountingCodeResponse { Success = true, Message = "updated" });
            }
        }

        static List<CrmLookupItem> Missing<T>(Dictionary<long, T> records, Func<T, string?> code, Func<T, string?> name, long cursor, int limit)
        {
            lock (records)
                return records.Where(x => x.Key > cursor && string.IsNullOrWhiteSpace(code(x.Value)))
                    .OrderBy(x => x.Key).Take(limit + 1)
                    .Select(x => new CrmLookupItem { Id = x.Key, AccCode = "", Name = name(x.Value) }).ToList();
        }

        static IResult Reply(int status, object body) =>
            Results.Content(JsonConvert.SerializeObject(body), "application/json", null, status);

        static IResult NotFound() => Reply(404, new { Success = false, Message = "Not found" });

        static async Task<T?> Read<T>(HttpRequest r)
        {
            using var reader = new StreamReader(r.Body);
            try { return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync()); }
            catch (JsonException) { return default; }
        }
    }

    /// <summary>A product group as EvroNex sends it (008 CrmProductGroupDto).</summary>
    public class CrmProductGroup
    {
        public string AccCode { get; set; } = "";
        public string Name { get; set; } = "";
        public string? ParentAccCode { get; set; }
        public string? Des { get; set; }
    }

    public class ProductGroupsRequest
    {
        [JsonProperty("batch_id")] public string BatchId { get; set; } = "";
        [JsonProperty("items")] public List<CrmProductGroup>? Items { get; set; }
    }

    /// <summary>The document's customer with its CRM id, which 009's wire model does not carry.</summary>
    public class LinkedCustomer : CrmDocumentCustomer
    {
        public long Id { get; set; }
    }

    /// <summary>A document line with its CRM product id, and the amounts EvroNex's preview shows.</summary>
    public class LinkedItem : CrmDocumentItem
    {
        public long ProductId { get; set; }
        public decimal EffectiveVatAmount => TaxAmount;
        public decimal LineTotal => Quantity * UnitPrice - DiscountAmount + TaxAmount;
    }

    public class LinkedDocument : CrmDocumentDetail
    {
        public string? JalaliIssuedAt => CrmStore.Jalali(IssuedAt);
        public decimal Subtotal => Items.Sum(i => i.Quantity * i.UnitPrice);
    }
}
