namespace EvroNex.Core.Settings;

/// <summary>
/// مدیریت تماس: یک انتخاب (<see cref="CallTelephonyModes"/>)؛ بخش‌های VoIP و کالر آیدی از همان خوانده می‌شوند.
/// </summary>
public sealed class CallTelephonySection
{
    public string Mode { get; set; } = CallTelephonyModes.None;

    [System.Text.Json.Serialization.JsonIgnore]
    public bool VoipEnabled => string.Equals(Mode, CallTelephonyModes.Voip, StringComparison.OrdinalIgnoreCase);

    [System.Text.Json.Serialization.JsonIgnore]
    public bool CallerIdEnabled => string.Equals(Mode, CallTelephonyModes.CallerId, StringComparison.OrdinalIgnoreCase);
}

/// <summary>اتصال AMI به مرکز تلفن Issabel/Asterisk.</summary>
public sealed class IssabelSection
{
    public string Host { get; set; } = "";
    public int Port { get; set; } = 5038;
    public string UserName { get; set; } = "";
    /// <summary>Stored as plain text, like the other secrets of these settings.</summary>
    public string AmiPassword { get; set; } = "";
}

/// <summary>دستگاه کالر آیدی USB و خطوط آن.</summary>
public sealed class CallerIdSection
{
    public string DeviceModel { get; set; } = CallerIdDeviceModels.OujSegalCid2L;
    /// <summary>خطوطی که تماس‌هایشان نادیده گرفته می‌شود؛ بقیه فعال‌اند.</summary>
    public List<int> DisabledLines { get; set; } = [];
    /// <summary>داخلیِ هر خط، برای نمایش در CRM.</summary>
    public Dictionary<int, string> LineExtensions { get; set; } = new();

    public bool IsLineEnabled(int line) => !DisabledLines.Contains(line);

    public string? ExtensionForLine(int line) =>
        LineExtensions.TryGetValue(line, out var extension) && !string.IsNullOrWhiteSpace(extension) ? extension : null;
}
