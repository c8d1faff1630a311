/*
 * Shows a modal preview of a CRM order or quote, driven by OrderPreviewViewModel. ShowFor builds
 * the view model and the window. The constructor hands the view model callbacks for closing,
 * confirming and picking accounting codes, and runs InitializeAsync once the window has loaded.
 * Code picks open AccountingCodePickerDialog with a loader that reuses a cached task of persons or
 * products. The service is called again only when no task is cached or the cached one faulted or
 * was canceled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using EvroNex.App.Shell;
using EvroNex.App.ViewModels.Accounting;
using EvroNex.App.Views.Shared;
using EvroNex.Core.Accounting;

namespace EvroNex.App.Views.Accounting;

public partial class OrderPreviewWindow : Window
{
    private readonly OrderPreviewViewModel _viewModel;
    private readonly CrmSyncService _crm;
    /// <summary>
    /// These hold the fetch tasks rather than lists, so a fetch still in progress can be shared.
    /// They live only as long as this window.
    /// </summary>
    private Task<List<AccountingPickItem>>? _persons;
    private Task<List<AccountingPickItem>>? _products;

    /// <summary>
    /// کُد انتخاب‌شده را برمی‌گرداند (null = کاربر لغو کرده). اشخاص و کالاها کش می‌شوند
    /// تا جستجوهای بعدی در همین نشست فوری باشند؛ یک تلاش ناموفق، کش را مسموم نمی‌کند.
    /// </summary>
    private (string Code, string Name)? PickAccCode(bool isProduct, string initialSearch)
    {
        // Each lambda stores the returned task back into its field, so later picks of the same
        // kind in this window reuse the first fetch. Persons and products are cached separately.
        Func<Task<List<AccountingPickItem>>> load = isProduct
            ? () => _products = ReuseOrLoad(_products, LoadProductsAsync)
            : () => _persons = ReuseOrLoad(_persons, LoadPersonsAsync);

        var picked = AccountingCodePickerDialog.Pick(
            this,
            isProduct ? "انتخاب کالا از حسابداری" : "انتخاب مشتری از حسابداری",
            isProduct
                ? $"کالای «{initialSearch}» در CRM کد حسابداری ندارد. کالای معادل را در حسابداری انتخاب کنید؛ کد آن روی سرور CRM ثبت می‌شود."
                : $"مشتری «{initialSearch}» در CRM کد حسابداری ندارد. شخص معادل را در حسابداری انتخاب کنید؛ کد آن روی سرور CRM ثبت می‌شود.",
            initialSearch,
            load);
        return picked == null ? null : (picked.Code, picked.Name);
    }

    private static Task<List<AccountingPickItem>> ReuseOrLoad(
        Task<List<AccountingPickItem>>? cached,
        Func<Task<List<AccountingPickItem>>> load)
    {
        // A finished or still-running task is returned as is. A faulted or canceled one is
        // replaced by a fresh load, so one failure does not stick.
        if (cached != null && !cached.IsFaulted && !cached.IsCanceled) return cached;
        return load();
    }

    /// <summary>اشخاص از حسابداری</summary>
    private async Task<List<AccountingPickItem>> LoadPersonsAsync()
    {
        // The busy indicator stays up until the fetch and mapping finish, because the using
        // declaration disposes it only when the method ends.
        using var busy = AppBusy.Begin("خواندن اشخاص از حسابداری…");
        var persons = await _crm.FetchPersonsAsync();
        return persons
            .Where(a => !string.IsNullOrWhiteSpace(a.Code))
            .Select(a => new AccountingPickItem { Code = a.Code!.Trim(), Name = (a.Name ?? string.Empty).Trim() })
            .ToList();
    }

    private async Task<List<AccountingPickItem>> LoadProductsAsync()
    {
        using var busy = AppBusy.Begin("خواندن کالاها از حسابداری…");
        var products = await _crm.FetchProductsAsync();
        return products
            .Where(p => !string.IsNullOrWhiteSpace(p.Code))
            .Select(p => new AccountingPickItem { Code = p.Code!.Trim(), Name = (p.Name ?? string.Empty).Trim() })
            .ToList();
    }

    public OrderPreviewWindow(OrderPreviewViewModel viewModel, CrmSyncService crm)
    {
        _viewModel = viewModel;
        _crm = crm;
        InitializeComponent();

        _viewModel.CloseRequested = OnCloseRequested;
        _viewModel.Confirm = Confirm;
        _viewModel.PickAccCode = PickAccCode;
        DataContext = _viewModel;
        Loaded += async (_, _) => await _viewModel.InitializeAsync();
    }

    /// <summary>
    /// Setting DialogResult closes a window opened with ShowDialog. ShowFor then returns the
    /// registered flag.
    /// </summary>
    private void OnCloseRequested(bool registered) => DialogResult = registered;

    private bool Confirm(string message) =>
        AppMessageBox.Show(message, "ثبت سند",
            MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;

    public static bool ShowFor(Window? owner, CrmSyncService crm, long crmId, bool isQuote, string documentNumber)
    {
        var window = new OrderPreviewWindow(new OrderPreviewViewModel(crm, crmId, isQuote, documentNumber), crm);
        // Without an owner, the window is centered on the screen instead of over a parent.
        if (owner != null) window.Owner = owner;
        else window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        // ShowDialog returns a nullable bool, so a null or false result both map to false.
        return window.ShowDialog() == true;
    }
}
