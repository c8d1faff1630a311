/*
 * Holds one product row with its group, a selection flag and a CRM sync flag. When OnCrm changes,
 * the generated hook also raises CrmState so its text refreshes. Codes sort the same way as group
 * codes.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace EvroNex.App.ViewModels.Accounting;

public partial class CatalogProductRow : ObservableObject
{
    public string Code { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string GroupCode { get; init; } = string.Empty;
    public string GroupName { get; init; } = string.Empty;

    [ObservableProperty] private bool _selected;
    [ObservableProperty] private bool _onCrm;
    public string CrmState => OnCrm ? "همگام\u200Cشده" : "همگام\u200Cنشده";

    /// <summary>کلید مرتب‌سازی فارسی — تفسیر Code به عدد (در ستون «کد»).</summary>
    public string CodeSortKey => long.TryParse(Code, out var n) ? n.ToString("D20") : "~" + Code;

    partial void OnOnCrmChanged(bool value) => OnPropertyChanged(nameof(CrmState));
}
