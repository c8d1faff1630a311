using System.Text.Json;

namespace EvroNex.Core.Settings;

/// <summary>
/// تنظیمات اصلی برنامه.
/// </summary>
public sealed class AppSettings
{
    public CrmSection Crm { get; set; } = new();
    public AccountingSection Accounting { get; set; } = new();
    public VoipSection Voip { get; set; } = new();
    public IssabelSection Issabel { get; set; } = new();
    public CallerIdSection CallerId { get; set; } = new();
    public CallTelephonySection CallTelephony { get; set; } = new();
    public AppShellSection Shell { get; set; } = new();
    public DalleVanSection DalleVan { get; set; } = new();
}

/// <summary>تنظیمات مربوط به ارتباط با CRM.</summary>
public sealed class CrmSection
{
    /// <summary>
    /// Placeholder host; the real CRM address must be set in settings.
    /// </summary>
    public string BaseUrl { get; set; } = "https://crm.example/";
    public string ApiKey { get; set; } = "";
    /// <summary>کد مبهم شعبه.</summary>
    public string TenantToken { get; set; } = "";
    /// <summary>نام نمایشی شعبه.</summary>
    public string TenantName { get; set; } = "";
    public string TenantTitle { get; set; } = "";
    public string TenantMobile { get; set; } = "";
    public string TenantStatus { get; set; } = "";
    public string TenantAddress { get; set; } = "";
}

/// <summary>
/// تنظیمات نرم‌افزار حسابداری مورد استفاده روی دستگاه همین کاربر.
/// این بخش فقط برای مدیریت همگام‌سازی داده از CRM به نرم‌افزار حسابداری محلی کاربر است.
/// </summary>
public sealed class AccountingSection
{
    /// <summary>نرم‌افزار حسابداری؛ پیش‌فرض پارسیان.</summary>
    public string Software { get; set; } = "Solrirex";
    public string Server { get; set; } = "";
    public string Database { get; set; } = "";
    public string User { get; set; } = "";
    /// <summary>
    /// Stored as plain text in this settings object and serialized with the rest of it.
    /// </summary>
    public string Password { get; set; } = "";
    public string YearCode { get; set; } = "";
    /// <summary>
    /// کد انبار ثبت فاکتور.
    /// </summary>
    public string FactorWarehouseCode { get; set; } = "1";
    public int UserId { get; set; }
    public int InvoiceTitleCode { get; set; }
    public int QuoteTitleCode { get; set; }
    /// <summary>
    /// These integer codes default to 0 when not configured.
    /// </summary>
    public int NewCustomerKolCode { get; set; }
    public int NewCustomerGroupCode { get; set; }

    /// <summary>ارسال کد حساب «مشتریان» گروه CRM هنگام ثبت مشتری جدید.</summary>
    public bool SendCustomerCategoryAccTitle { get; set; } = true;

    /// <summary>مراحل همگام‌سازی CRM با حسابداری.</summary>
    public SyncJobStatus Customers { get; set; } = new();
    public SyncJobStatus Products { get; set; } = new();
    public SyncJobStatus ProductGroups { get; set; } = new();

    public bool SyncProductGroups { get; set; } = true;

    /// <summary>
    /// گروه‌های کالا و خدمات/کدهای حسابداری که برای CRM ارسال می‌شوند.
    /// چرا: گزینه‌های انتخاب‌نشده فقط در حسابداری باقی می‌مانند و CRM مقدار قبلی خود را حفظ می‌کند.
    /// </summary>
    public List<string> SyncedProductGroupCodes { get; set; } = [];
}

public sealed class DalleVanSection
{
    /// <summary>
    /// Placeholder host; the real server address must be set in settings.
    /// </summary>
    public string ServerUrl { get; set; } = "http://app.example/";
    public string UserName { get; set; } = "";
    public string AccessToken { get; set; } = "";
    public int AdminId { get; set; }
    public string FullName { get; set; } = "";
    public string CompanyName { get; set; } = "";
    public string Mobile { get; set; } = "";
    public string Status { get; set; } = "";
    public string SoftwareUse { get; set; } = "";
    public string AdminType { get; set; } = "";
    public string Hesabs { get; set; } = "";
    public string LoggedInAt { get; set; } = "";
    public string CrmIntegrationToken { get; set; } = "";
    public int CrmIntegrationTokenAdminId { get; set; }
    public string CrmIntegrationTokenJti { get; set; } = "";
    public string CrmIntegrationTokenIssuedAt { get; set; } = "";
    public List<DalleVanSyncStatus> SyncStatus { get; set; } = [];

    /// <summary>
    /// ورود معتبر یعنی توکن دسترسی و شناسهٔ ادمین هر دو موجود باشند.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool IsLoggedIn => !string.IsNullOrWhiteSpace(AccessToken) && AdminId > 0;
}

public sealed class SyncJobStatus
{
    /// <summary>
    /// Zero means no job has been recorded yet.
    /// </summary>
    public long LastJobId { get; set; }
    public string LastStatus { get; set; } = "";
    public string LastMessage { get; set; } = "";
    public string LastAt { get; set; } = "";
}

/// <summary>تنظیمات مربوط به رابط تله‌فونی.</summary>
public sealed class VoipSection
{
    public int PollCommandsIntervalSeconds { get; set; } = 3;
    public int HeartbeatIntervalSeconds { get; set; } = 30;

    /// <summary>نام فنی ارائه‌دهنده فعال.</summary>
    public string ActiveProvider { get; set; } = "IssabelVoip";
}
