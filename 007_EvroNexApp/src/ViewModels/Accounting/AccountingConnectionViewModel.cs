/*
 * Lets the user set up the accounting database connection and choose an accounting user, invoice
 * and quote factor types and a warehouse, all persisted through CrmSyncService. The constructor
 * loads the saved connection into ServerPicker, subscribes to its save and test events, and starts
 * InitializeAsync without awaiting it. InitializeAsync tests the connection and, on success, calls
 * LoadPickerListsAsync, which fetches the three lists in parallel and reselects stored values.
 * Saving settings writes the connection and codes, then reloads the lists.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EvroNex.Core.Accounting;
using BravoFen.Domains.Accounts;
using BravoFen.Domains.Factors;
using BravoFen.Domains.Products;
using BravoFen.Model;
using BravoFen.Services;

using EvroNex.App.Shell;
namespace EvroNex.App.ViewModels.Accounting;

public partial class AccountingConnectionViewModel : ObservableObject
{
    private readonly CrmSyncService _crm;

    [ObservableProperty] private AccUser? _selectedAccUser;
    [ObservableProperty] private FactorTypes? _selectedInvoiceType;
    [ObservableProperty] private FactorTypes? _selectedQuoteType;
    [ObservableProperty] private Storehouse? _selectedWarehouse;
    [ObservableProperty] private bool _isLoadingPickers;
    [ObservableProperty] private string _statusText = "";
    [ObservableProperty] private bool _listsEnabled;

    public DatabaseServerPickerViewModel ServerPicker { get; }

    public List<AccUser> AccUsers { get; private set; } = new();
    public List<FactorTypes> FactorTypeOptions { get; private set; } = new();
    public List<Storehouse> WarehouseOptions { get; private set; } = new();

    public AccountingConnectionViewModel(
        CrmSyncService crm,
        DatabaseServerPickerViewModel serverPicker)
    {
        _crm = crm;
        ServerPicker = serverPicker;
        // Saving in the picker persists the connection and reruns the whole test-then-load
        // sequence.
        ServerPicker.ConnectionSaved += async (_, _) => await OnConnectionSavedAsync();
        // A manual test result gates ListsEnabled; on success the currently selected user's ID
        // takes precedence over the stored one.
        ServerPicker.ConnectionTested += async (_, ok) =>
        {
            ListsEnabled = ok;
            if (ok)
                await LoadPickerListsAsync(SelectedAccUser?.ID ?? _crm.GetAccountingConnection().AccUserId);
            else
                StatusText = "تا زمانی که تست اتصال موفق نشود، لیست‌های حسابداری در دسترس نیستند.";
        };

        var conn = _crm.GetAccountingConnection();
        ServerPicker.LoadFrom(conn);
        // Not awaited, so the constructor returns before the connection test finishes.
        _ = InitializeAsync(conn.AccUserId);
    }

    private async Task InitializeAsync(int accUserId)
    {
        // When nothing is configured, ListsEnabled keeps its current value, which starts out
        // false.
        if (!_crm.IsAccountingConfigured)
        {
            StatusText = "ابتدا اتصال حسابداری را وارد و تست کنید.";
            return;
        }

        IsLoadingPickers = true;
        try
        {
            using var _ = AppBusy.Begin("بررسی اتصال به دیتابیس حسابداری…");
            ListsEnabled = await _crm.TestAccountingConnectionAsync();
        }
        catch
        {
            // Any exception from the test is treated the same as a failed test.
            ListsEnabled = false;
        }
        finally
        {
            IsLoadingPickers = false;
        }

        if (ListsEnabled)
            await LoadPickerListsAsync(accUserId);
        else
            StatusText = "اتصال به دیتابیس حسابداری برقرار نیست — تنظیمات اتصال را بررسی و تست کنید.";
    }

    private async Task OnConnectionSavedAsync()
    {
        // With no user selected, the connection is saved with AccUserId 0.
        var conn = ServerPicker.BuildConnectionModel(SelectedAccUser?.ID ?? 0);
        _crm.SaveAccountingConnection(conn);
        StatusText = "اتصال حسابداری ذخیره شد.";
        await InitializeAsync(conn.AccUserId);
    }

    /// <summary>
    /// A failed fetch only empties its own list and adds a status entry; the other lists still
    /// load.
    /// </summary>
    private async Task LoadPickerListsAsync(int selectedAccUserId)
    {
        if (!_crm.IsAccountingConfigured)
            return;

        IsLoadingPickers = true;
        try
        {
            var conn = _crm.GetAccountingConnection();
            using var _ = AppBusy.Begin("دریافت کاربران، انواع فاکتور و انبارها از حسابداری…");
            var usersTask = AccService.With(conn).FetchAccUsersAsync();
            var typesTask = FactorService.With(conn).FetchFactorTypes();
            var storesTask = ProductService.With(conn).FetchStorehouse();

            // Awaiting all three first means the .Result reads below never block.
            await Task.WhenAll(usersTask, typesTask, storesTask);

            var usersResult = usersTask.Result;
            var typesResult = typesTask.Result;
            var storesResult = storesTask.Result;

            // For example, if the users call has HasError set, AccUsers becomes an empty list even
            // when Response holds data.
            AccUsers = usersResult.HasError
                ? new List<AccUser>()
                : usersResult.Response ?? new List<AccUser>();
            FactorTypeOptions = typesResult.HasError
                ? new List<FactorTypes>()
                : typesResult.Response ?? new List<FactorTypes>();
            WarehouseOptions = storesResult.HasError
                ? new List<Storehouse>()
                : storesResult.Response ?? new List<Storehouse>();

            // These are plain properties, so change notifications must be raised by hand for bound
            // controls to refresh.
            OnPropertyChanged(nameof(AccUsers));
            OnPropertyChanged(nameof(FactorTypeOptions));
            OnPropertyChanged(nameof(WarehouseOptions));

            // Stored IDs and codes are matched against the fresh lists; a value missing from a
            // list, such as an invoice code not returned by the server, leaves that selection
            // null.
            SelectedAccUser = AccUsers.FirstOrDefault(u => u.ID == selectedAccUserId);
            SelectedInvoiceType = FactorTypeOptions.FirstOrDefault(t => t.Code == _crm.InvoiceTitleCode);
            SelectedQuoteType = FactorTypeOptions.FirstOrDefault(t => t.Code == _crm.QuoteTitleCode);
            SelectedWarehouse = WarehouseOptions.FirstOrDefault(w => w.Code == _crm.FactorWarehouseCode);

            var errors = new List<string>();
            if (usersResult.HasError) errors.Add($"کاربران: {usersResult.ErrorMessage}");
            if (typesResult.HasError) errors.Add($"انواع فاکتور: {typesResult.ErrorMessage}");
            if (storesResult.HasError) errors.Add($"انبارها: {storesResult.ErrorMessage}");

            // StatusText is only overwritten on errors, so a clean load keeps the previous
            // message; SaveFactorSettingsAsync relies on this.
            if (errors.Count > 0)
                StatusText = $"خطا در دریافت برخی لیست‌ها — {string.Join(" | ", errors)}";
        }
        catch (Exception ex)
        {
            StatusText = $"خطا در دریافت لیست‌های حسابداری: {ex.Message}";
        }
        finally
        {
            IsLoadingPickers = false;
        }
    }

    [RelayCommand]
    private Task RefreshPickerListsAsync() =>
        LoadPickerListsAsync(SelectedAccUser?.ID ?? 0);

    [RelayCommand]
    private async Task SaveFactorSettingsAsync()
    {
        // Saving proceeds if at least one of the four is chosen; unchosen ones are stored as 0 or
        // an empty code.
        if (SelectedAccUser == null && SelectedInvoiceType == null &&
            SelectedQuoteType == null && SelectedWarehouse == null)
        {
            StatusText = "ابتدا کاربر حسابداری و کدها را انتخاب کنید.";
            return;
        }

        var accUserId = SelectedAccUser?.ID ?? 0;
        _crm.SaveAccountingConnection(ServerPicker.BuildConnectionModel(accUserId));

        _crm.InvoiceTitleCode = SelectedInvoiceType?.Code ?? 0;
        _crm.QuoteTitleCode = SelectedQuoteType?.Code ?? 0;
        _crm.FactorWarehouseCode = SelectedWarehouse?.Code ?? "";
        _crm.SaveSettings();

        // Clearing first lets the check below tell whether the reload reported an error.
        StatusText = string.Empty;
        await LoadPickerListsAsync(accUserId);

        if (string.IsNullOrEmpty(StatusText))
            StatusText = "تنظیمات حسابداری ذخیره و لیست‌ها بازخوانی شد.";
    }
}
