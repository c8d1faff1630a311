namespace EvroNex.Core.Settings;

/// <summary>
/// Values for <see cref="AgentSettings.CallTelephonyMode"/>.
/// </summary>
public static class CallTelephonyModes
{
    /// <summary>
    /// Stored as plain strings in settings, so comparisons are exact and case-sensitive.
    /// </summary>
    public const string None = "None";
    public const string Voip = "Voip";
    public const string CallerId = "CallerId";
}

/// <summary>
/// Known <see cref="AgentSettings.CallerIdDeviceModel"/> values.
/// </summary>
public static class CallerIdDeviceModels
{
    /// <summary>
    /// Only one known model; the value is matched as written.
    /// </summary>
    public const string OujSegalCid2L = "OujSegalCid2L";
}
