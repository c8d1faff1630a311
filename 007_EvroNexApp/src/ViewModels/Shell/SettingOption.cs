namespace EvroNex.App.ViewModels.Shell;

/// <summary>
/// یک گزینهٔ فهرست مقصد ثبت (Key برای شناسایی، Title برای نمایش).
/// </summary>
public sealed class SettingOption
{
    public string Key { get; init; } = "";

    public string Title { get; init; } = "";

    /// <summary>
    /// Returning Title lets list controls display the option without a display-member binding.
    /// </summary>
    public override string ToString() => Title;
}
