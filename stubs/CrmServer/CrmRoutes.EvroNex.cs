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

            app.MapGet(P + "/customers/{id:long}", (long id) =>
            {
                lock (store.CrmCustomers)
                    return store.CrmCustomers.TryGetValue(id, out var c) ? Json(200, new { Success = true, Data = c }) : NotFound();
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
                    return Json(422, new { Success = false, Message = "batch_id and items are required" });
                if (req.Items.Count > 2000)
                    return Json(413, new { Success = false, Message = "Too many items" });
                var (job, isNew) = store.NewJob(req.BatchId);
                if (!isNew)
                    return Json(200, new CrmBulkUpsertResponse { Success = true, Status = "already_processed", SyncJobId = job.Id, Summary = job.Summary });
                job.Work = Task.Run(() => job.Run(req.Items, store.ProductGroups, g => g.AccCode, g => g.Name));
                return Json(200, new CrmBulkUpsertResponse { Success = true, Status = "queued", SyncJobId = job.Id });
            });

            IResult SetCode<TRecord, TLine>(CrmAccountingCodeRequest? body, Dictionary<long, TRecord> records, long id,
                Action<TRecord, string> setRecord,
                Func<CrmDocumentDetail, IEnumerable<TLine>> lines, Action<TLine, string> setLine)
            {
                var code = body?.AccCode?.Trim();
                if (string.IsNullOrEmpty(code)) return Json(422, new { Success = false, Message = "AccCode is required" });
                lock (records)
                {
                    if (!records.TryGetValue(id, out var record)) return NotFound();
                    setRecord(record, code);
                }
                foreach (var docs in new[] { store.Invoices, store.Quotes })
                    lock (docs)
                        foreach (var line in docs.Values.SelectMany(lines).ToList())
                            setLine(line, code);
                return Json(200, new CrmAccountingCodeResponse { Success = true, Message = "updated" });
            }
        }

        /// <summary>A lookup page of the CRM's own records that have no accounting code yet.</summary>
        internal static IResult Missing<T>(HttpRequest r, Dictionary<long, T> records, Func<T, string?> code, Func<T, string?> name)
        {
            var q = r.Query;
            int limit = Math.Clamp(int.TryParse(q["limit"], out var l) ? l : 500, 1, 2000);
            long cursor = long.TryParse(q["cursor"], out var c) ? c : 0;
            List<CrmLookupItem> rows;
            lock (records)
                rows = records.Where(x => x.Key > cursor && string.IsNullOrWhiteSpace(code(x.Value)))
                    .OrderBy(x => x.Key).Take(limit + 1)
                    .Select(x => new CrmLookupItem { Id = x.Key, AccCode = "", Name = name(x.Value) }).ToList();
            var page = rows.Take(limit).ToList();
            return Json(200, new CrmLookupResponse { Data = page, Meta = new CrmCursorMeta { NextCursor = rows.Count > limit ? page[^1].Id : null } });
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
