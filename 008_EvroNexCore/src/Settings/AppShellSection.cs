namespace EvroNex.Core.Settings;

/// <summary>تنظیمات پوستهٔ برنامه (سینی ویندوز و بخش‌های منو).</summary>
public sealed class AppShellSection
{
    /// <summary>با اجرای خودکار ویندوز (--autostart) فقط در سینی بماند و پنجره باز نشود.</summary>
    public bool StartMinimizedToTray { get; set; }

    /// <summary>نمایش بخش‌های حسابداری و دالوان در منوی اصلی.</summary>
    public bool AccountingEnabled { get; set; } = true;
}
