namespace EvroNex.App.Views.Shared;

/// <summary>
/// یک قلم برای نمایش در ديالوگ انتخاب کد حسابداری.
/// </summary>
public sealed class AccountingPickItem
{
    /// <summary>
    /// Example: code "7" keys as nineteen zeros then 7, so it sorts before "12"; code "A1" keys as
    /// "~A1".
    /// </summary>
    public string Code { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// کلید مرتب‌سازی عددی: ستون «کد» به‌صورت رشته است؛ کدهای عددی با صفرهای
    /// پیشرو تا ۲۰ رقم پر می‌شوند تا مرتب‌سازی متنی همان ترتیب عددی را بدهد.
    /// کدهای غیرعددی ته فهرست می‌روند.
    /// </summary>
    public string CodeSortKey =>
        long.TryParse(Code, out var n) ? n.ToString("D20") : "~" + Code;
}
