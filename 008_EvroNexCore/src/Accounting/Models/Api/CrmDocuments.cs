namespace EvroNex.Core.Accounting.Models.Api;

/// <summary>مشتری یا کالای CRM در فهرست سبک (lookup).</summary>
public class CrmLookupItem
{
    public long Id { get; set; }
    public string? AccCode { get; set; }
    public string? Name { get; set; }
}

public class CrmDocumentLookupItem
{
    public long Id { get; set; }
    public string? DocumentNumber { get; set; }
    public string? CustomerName { get; set; }
    public decimal TotalAmount { get; set; }
    public string? JalaliIssuedAt { get; set; }
    public string? AccCode { get; set; }
}

/// <summary>مشتری سند؛ Id صفر یعنی سند به مشتری CRM وصل نیست.</summary>
public class CrmDocumentCustomer
{
    public long Id { get; set; }
    public string? AccCode { get; set; }
    public string? Name { get; set; }
    public string? Mobile { get; set; }
    public string? NationalId { get; set; }
    public string? EconomicCode { get; set; }
}

/// <summary>ردیف سند؛ ProductId صفر یعنی ردیف به کالای CRM وصل نیست.</summary>
public class CrmDocumentItem
{
    public long ProductId { get; set; }
    public string? ProductAccCode { get; set; }
    public string? ProductCode { get; set; }
    public string? ProductName { get; set; }
    public string? Unit { get; set; }
    public decimal Quantity { get; set; }
    public decimal UnitPrice { get; set; }
    public decimal DiscountAmount { get; set; }
    /// <summary>مالیات ردیف، همان که در فاکتور حسابداری ثبت می‌شود.</summary>
    public decimal TaxAmount { get; set; }
    public decimal EffectiveVatAmount { get; set; }
    public decimal EffectiveOtherTaxAmount { get; set; }
    public decimal LineTotal { get; set; }
}

/// <summary>صورت‌حساب کامل فاکتور یا پیش‌فاکتور CRM (GET …/{invoices|quotes}/{id}).</summary>
public class CrmDocumentDetail
{
    public long Id { get; set; }
    /// <summary>"invoice" یا "quote".</summary>
    public string Type { get; set; } = string.Empty;
    public string? DocumentNumber { get; set; }
    public string? IssuedAt { get; set; }
    public string? JalaliIssuedAt { get; set; }
    public string? Status { get; set; }
    public string? DueAt { get; set; }
    public string? ValidUntil { get; set; }
    public string? AccCode { get; set; }
    public decimal Subtotal { get; set; }
    public decimal DiscountTotal { get; set; }
    public decimal TaxTotal { get; set; }
    public decimal TotalAmount { get; set; }
    public decimal PaidAmount { get; set; }
    public decimal? RemainingAmount { get; set; }
    public CrmDocumentCustomer? Customer { get; set; }
    public List<CrmDocumentItem> Items { get; set; } = new();
}
