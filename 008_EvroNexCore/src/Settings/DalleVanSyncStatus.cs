namespace EvroNex.Core.Settings;

/// <summary>آخرین نتیجهٔ ارسال هر نوع دادهٔ پارسیان اندروید (کد همگام‌سازی)، ذخیره‌شده در <see cref="DalleVanSection.SyncStatus"/>.</summary>
public sealed class DalleVanSyncStatus
{
    public int Code { get; set; }
    public bool Ok { get; set; }
    public string Message { get; set; } = "";
    /// <summary>زمان ارسال با <see cref="InvariantDate.Stamp"/>.</summary>
    public string At { get; set; } = "";
}
