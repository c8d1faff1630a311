namespace EvroNex.App.ViewModels.Accounting;

/// <summary>کد نرم‌افزار حسابداری و نام نمایشی.</summary>
public sealed class SoftwareOption
{
    /// <summary>
    /// Both values default to empty so a ComboBox never shows null.
    /// </summary>
    public string Code { get; init; } = "";
    public string DisplayName { get; init; } = "";

    // ComboBox ساده ممکن است به ToString برگردد؛ بدون این override نام کامل نوع نمایش داده می‌شود.
    public override string ToString() => DisplayName;
}
