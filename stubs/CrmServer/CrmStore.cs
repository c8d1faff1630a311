// Stand-in for the CRM Public API: the in-memory records behind it.
using System.Globalization;
using BrateRio.Models.Api;
using BrateRio.Models.Api.Dto;

namespace CrmServer;

public class Row<T>
{
    public long Id { get; init; }
    public string AccCode { get; init; } = "";
    public T Item { get; set; } = default!;
}

public class SyncJob
{
    public long Id { get; init; }
    public string Status { get; set; } = "queued";
    public CrmSyncJobSummary Summary { get; } = new();
    public List<CrmSyncJobError> Errors { get; } = new();
    public Task Work { get; set; } = Task.CompletedTask;
    public static long NextRowId;

    /// <summary>Upserts each item by its trimmed AccCode (case-insensitive); items lacking AccCode or Name fail.</summary>
    public void Run<T>(List<T> items, Dictionary<string, Row<T>> table, Func<T, string?> key, Func<T, string?> name)
    {
        Status = "processing";
        Summary.Total = items.Count;
        foreach (var item in items)
        {
            var code = key(item)?.Trim() ?? "";
            if (code.Length == 0 || string.IsNullOrWhiteSpace(name(item)))
            {
                Summary.Failed++;
                Errors.Add(new CrmSyncJobError { Identifier = code, Message = code.Length == 0 ? "AccCode is required" : $"Name is required ({code})" });
                continue;
            }
            lock (table)
            {
                if (table.TryGetValue(code, out var row)) { row.Item = item; Summary.Updated++; }
                else { table[code] = new Row<T> { Id = Interlocked.Increment(ref NextRowId), AccCode = code, Item = item }; Summary.Inserted++; }
            }
        }
        Summary.Processed = Summary.Inserted + Summary.Updated + Summary.Failed;
        Status = Summary.Failed == 0 ? "completed" : Summary.Failed == items.Count ? "failed" : "completed_with_errors";
    }
}

public class CrmStore
{
    public Dictionary<string, Row<CrmCustomerDto>> Customers { get; } = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, Row<CrmProductDto>> Products { get; } = new(StringComparer.OrdinalIgnoreCase);
    public System.Collections.Concurrent.ConcurrentDictionary<long, SyncJob> Jobs { get; } = new();
    public Dictionary<long, CrmDocumentDetail> Invoices { get; } = new();
    public Dictionary<long, CrmDocumentDetail> Quotes { get; } = new();
    public Dictionary<(string, long), string> ExternalIds { get; } = new();
    /// <summary>The branch's opaque code (CrmSection.TenantToken) that the VoIP paths check in X-Tenant-Token.</summary>
    public string TenantToken { get; set; } = "local-tenant-token";
    // EvroNex (CrmRoutes.EvroNex.cs): the CRM's customers and products by id, which the documents link to (a blank
    // AccCode is still to be set), and the product groups upserted by AccCode.
    public Dictionary<long, CrmCustomerDto> CrmCustomers { get; } = new();
    public Dictionary<long, CrmProductDto> CrmProducts { get; } = new();
    public Dictionary<string, Row<CrmProductGroup>> ProductGroups { get; } = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, SyncJob> _batches = new();
    private long _jobId;

    public CrmStore()
    {
        // Customer and product codes are those of the SQL Server stand-in's SolrirexPlus seed.
        Add(Invoices, Doc(1001, "invoice", "INV-1001", "2026-11-20T10:00:00", "10-1-0-1", "علی رضایی", ("1001", "شیر", 2m, 50000m), ("1002", "پنیر", 1m, 250000m)));
        Add(Invoices, Doc(1002, "invoice", "INV-1002", "2026-11-25T12:30:00", "10-1-0-2", "شرکت نمونه", ("1001", "شیر", 5m, 50000m)));
        Add(Invoices, Doc(1003, "invoice", "INV-1003", "2026-11-28T09:15:00", "", "مشتری بدون کد", ("1002", "پنیر", 1m, 250000m), ("", "ماست محلی", 2m, 80000m)));
        Add(Quotes, Doc(2001, "quote", "QUO-2001", "2026-12-01T11:00:00", "10-1-0-1", "علی رضایی", ("1002", "پنیر", 3m, 250000m)));
        Add(Quotes, Doc(2002, "quote", "QUO-2002", "2026-12-05T16:45:00", "10-1-0-2", "شرکت نمونه", ("1001", "شیر", 1m, 50000m), ("1002", "پنیر", 2m, 250000m)));
        // Customers made in the CRM that no document names yet.
        CrmCustomers[Interlocked.Increment(ref SyncJob.NextRowId)] = new CrmCustomerDto { Name = "مشتری حضوری", Mobile = "09124444444" };
        CrmCustomers[Interlocked.Increment(ref SyncJob.NextRowId)] = new CrmCustomerDto { Name = "فروشگاه تازه", Mobile = "09125555555", Address = "شیراز" };
    }

    /// <summary>A repeated BatchId returns the job that batch already made.</summary>
    public (SyncJob, bool) NewJob(string batchId)
    {
        lock (_batches)
        {
            if (_batches.TryGetValue(batchId, out var old)) return (old, false);
            var job = new SyncJob { Id = ++_jobId };
            _batches[batchId] = job;
            Jobs[job.Id] = job;
            return (job, true);
        }
    }

    public static string? Jalali(string? iso)
    {
        if (!DateTime.TryParse(iso, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return null;
        var pc = new PersianCalendar();
        return $"{pc.GetYear(d):0000}/{pc.GetMonth(d):00}/{pc.GetDayOfMonth(d):00}";
    }

    private static void Add(Dictionary<long, CrmDocumentDetail> docs, CrmDocumentDetail d) => docs[d.Id] = d;

    private CrmDocumentDetail Doc(long id, string type, string number, string issued, string customerCode, string customerName,
        params (string Code, string Name, decimal Qty, decimal Price)[] lines)
    {
        var items = lines.Select(l => (CrmDocumentItem)new LinkedItem
        {
            ProductId = Link(CrmProducts, l.Name, () => new CrmProductDto { AccCode = l.Code, Name = l.Name }, x => x.Name),
            ProductAccCode = l.Code, ProductName = l.Name, Unit = "عدد", Quantity = l.Qty, UnitPrice = l.Price,
            TaxAmount = Math.Round(l.Qty * l.Price * 0.1m)
        }).ToList();
        return new LinkedDocument
        {
            Id = id, Type = type, DocumentNumber = number, IssuedAt = issued,
            Customer = new LinkedCustomer
            {
                Id = Link(CrmCustomers, customerName, () => new CrmCustomerDto { AccCode = customerCode, Name = customerName }, x => x.Name),
                AccCode = customerCode, Name = customerName
            },
            Items = items,
            TaxTotal = items.Sum(i => i.TaxAmount),
            TotalAmount = items.Sum(i => i.Quantity * i.UnitPrice - i.DiscountAmount + i.TaxAmount)
        };
    }

    /// <summary>The id of the CRM record with this name, made (with this code) the first time.</summary>
    private static long Link<T>(Dictionary<long, T> records, string name, Func<T> make, Func<T, string?> nameOf)
    {
        foreach (var (id, r) in records)
            if (nameOf(r) == name) return id;
        var newId = Interlocked.Increment(ref SyncJob.NextRowId);
        records[newId] = make();
        return newId;
    }
}
