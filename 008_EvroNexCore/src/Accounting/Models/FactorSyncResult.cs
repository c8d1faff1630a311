namespace EvroNex.Core.Accounting.Models;

/// <summary>نتیجه ثبت یک فاکتور یا پیش‌فاکتور CRM در حسابداری.</summary>
public class FactorSyncResult
{
    public long CrmId { get; set; }
    public string DocumentNumber { get; set; } = string.Empty;
    public bool Ok { get; set; }
    public string Message { get; set; } = string.Empty;
    public string AccCode { get; set; } = string.Empty;
}
