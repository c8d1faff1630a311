using Newtonsoft.Json;

namespace BrateRio.Models.Api;

/// <summary>
/// One entry of the document lookup page. Explicit JSON names keep the wire format fixed if
/// properties are renamed.
/// </summary>
public class CrmDocumentLookupItem
{
    [JsonProperty("Id")] public long Id { get; set; }
    [JsonProperty("DocumentNumber")] public string? DocumentNumber { get; set; }
    [JsonProperty("CustomerName")] public string? CustomerName { get; set; }
    [JsonProperty("TotalAmount")] public decimal TotalAmount { get; set; }
    [JsonProperty("JalaliIssuedAt")] public string? JalaliIssuedAt { get; set; }
    [JsonProperty("AccCode")] public string? AccCode { get; set; }
}

/// <summary>
/// One page of the document lookup. Meta carries the cursor for the next page.
/// </summary>
public class CrmDocumentLookupResponse
{
    [JsonProperty("Data")] public List<CrmDocumentLookupItem> Data { get; set; } = new();
    [JsonProperty("Meta")] public CrmCursorMeta? Meta { get; set; }
}

public class CrmDocumentCustomer
{
    [JsonProperty("AccCode")] public string? AccCode { get; set; }
    [JsonProperty("Name")] public string? Name { get; set; }
}

/// <summary>
/// One line of a document. ProductAccCode defaults to empty and never to null.
/// </summary>
public class CrmDocumentItem
{
    [JsonProperty("ProductAccCode")] public string ProductAccCode { get; set; } = string.Empty;
    [JsonProperty("ProductName")] public string? ProductName { get; set; }
    [JsonProperty("Unit")] public string? Unit { get; set; }
    [JsonProperty("Quantity")] public decimal Quantity { get; set; }
    [JsonProperty("UnitPrice")] public decimal UnitPrice { get; set; }
    [JsonProperty("DiscountAmount")] public decimal DiscountAmount { get; set; }
    [JsonProperty("TaxAmount")] public decimal TaxAmount { get; set; }
}

/// <summary>
/// Full document as returned by the detail call. Customer may be null, and Items defaults to an
/// empty list.
/// </summary>
public class CrmDocumentDetail
{
    [JsonProperty("Id")] public long Id { get; set; }
    /// <summary>"invoice" یا "quote".</summary>
    [JsonProperty("Type")] public string Type { get; set; } = string.Empty;
    [JsonProperty("DocumentNumber")] public string? DocumentNumber { get; set; }
    [JsonProperty("IssuedAt")] public string? IssuedAt { get; set; }
    [JsonProperty("AccCode")] public string? AccCode { get; set; }
    [JsonProperty("DiscountTotal")] public decimal DiscountTotal { get; set; }
    [JsonProperty("TaxTotal")] public decimal TaxTotal { get; set; }
    [JsonProperty("TotalAmount")] public decimal TotalAmount { get; set; }
    [JsonProperty("Customer")] public CrmDocumentCustomer? Customer { get; set; }
    [JsonProperty("Items")] public List<CrmDocumentItem> Items { get; set; } = new();
}

public class CrmDocumentDetailResponse
{
    [JsonProperty("Data")] public CrmDocumentDetail? Data { get; set; }
}

/// <summary>
/// Body that writes an accounting code back to a CRM document. ExternalUpdatedAt is a
/// DateTimeOffset, so its offset is serialized as well.
/// </summary>
public class CrmAccountingCodeRequest
{
    [JsonProperty("AccCode")] public string AccCode { get; set; } = string.Empty;
    [JsonProperty("ExternalId")] public string ExternalId { get; set; } = string.Empty;
    [JsonProperty("ExternalUpdatedAt")] public DateTimeOffset ExternalUpdatedAt { get; set; }
}

/// <summary>
/// When Success is false, any reason is in Message.
/// </summary>
public class CrmAccountingCodeResponse
{
    [JsonProperty("Success")] public bool Success { get; set; }
    [JsonProperty("Message")] public string? Message { get; set; }
}
