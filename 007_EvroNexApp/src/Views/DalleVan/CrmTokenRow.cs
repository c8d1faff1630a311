namespace EvroNex.App.Views.DalleVan;

/// <summary>یک ردیف نمایش یک توکن CRM (کارت «مجوزهای فعال CRM»).</summary>
public sealed class CrmTokenRow
{
    /// <summary>
    /// The text properties default to empty strings so bindings never receive null.
    /// </summary>
    public string Jti { get; init; } = "";
    public string AppName { get; init; } = "";
    public string Label { get; init; } = "";
    public string IssuedAt { get; init; } = "";
    public string StateText { get; init; } = "";
    public bool IsActive { get; init; }
    public bool IsThisComputer { get; init; }
}
