/*
 * Holds one product group row for a grid, with selection and CRM sync flags and selected/total
 * product counts. The generated change hooks re-raise the derived text properties so bound columns
 * refresh. Numeric codes sort by value through 20-digit zero padding; other codes get a tilde
 * prefix.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace EvroNex.App.ViewModels.Accounting;

public partial class CatalogGroupRow : ObservableObject
{
    /// <summary>
    /// An empty code marks the virtual row for products without a group, which is what IsVirtual
    /// tests.
    /// </summary>
    public const string NoGroupCode = "";

    public string Code { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string ParentName { get; init; } = string.Empty;
    public bool IsVirtual => Code == NoGroupCode;

    [ObservableProperty] private bool _selected;
    [ObservableProperty] private bool _onCrm;
    [ObservableProperty] private int _selectedProducts;
    /// <summary>
    /// This is a plain property, so setting it alone raises no change for ProductsText.
    /// </summary>
    public int TotalProducts { get; set; }

    public string ProductsText => $"{SelectedProducts:N0} / {TotalProducts:N0}";
    public string CrmState => IsVirtual ? "«سایر» در CRM" : OnCrm ? "همگام\u200Cشده" : "همگام\u200Cنشده";

    /// <summary>کلید مرتب‌سازی فارسی — تفسیر Code به عدد (در ستون «کد»).</summary>
    public string CodeSortKey => long.TryParse(Code, out var n) ? n.ToString("D20") : "~" + Code;

    partial void OnOnCrmChanged(bool value) => OnPropertyChanged(nameof(CrmState));
    partial void OnSelectedProductsChanged(int value) => OnPropertyChanged(nameof(ProductsText));
}
