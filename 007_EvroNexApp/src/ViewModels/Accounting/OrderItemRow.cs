/*
 * Holds one sales-order line as bindable properties, deriving MissingAccCode from ProductAccCode
 * and re-notifying it whenever that code changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace EvroNex.App.ViewModels.Accounting;

/// <summary>
///     یک ردیف سبد کالا در صفحه سفارش فروش CRM.
/// </summary>
public partial class OrderItemRow : ObservableObject
{
    /// <summary>
    /// Init-only, and raises no change notification.
    /// </summary>
    public long ProductId { get; init; }

    [ObservableProperty]
    private string _productAccCode = "";

    /// <summary>
    /// True وقتی کالا بدون AccCode باشد.
    /// </summary>
    public bool MissingAccCode => string.IsNullOrWhiteSpace(ProductAccCode);

    [ObservableProperty]
    private string _productCode = "";

    [ObservableProperty]
    private string _productName = "";

    [ObservableProperty]
    private string _unit = "";

    [ObservableProperty]
    private decimal _quantity;

    [ObservableProperty]
    private decimal _unitPrice;

    [ObservableProperty]
    private decimal _discountAmount;

    [ObservableProperty]
    private decimal _vatAmount;

    [ObservableProperty]
    private decimal _taxAmount;

    /// <summary>
    /// Stored as given; nothing here recalculates it from quantity, price, discount or taxes.
    /// </summary>
    [ObservableProperty]
    private decimal _lineTotal;

    /// <summary>
    /// A computed property raises no notification itself, so bindings would otherwise show a stale
    /// value.
    /// </summary>
    partial void OnProductAccCodeChanged(string value) => OnPropertyChanged(nameof(MissingAccCode));
}
