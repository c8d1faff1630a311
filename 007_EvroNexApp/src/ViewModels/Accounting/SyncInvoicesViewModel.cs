using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EvroNex.App.Shell;
using EvroNex.Core.Accounting;
using EvroNex.Core.Accounting.Models;
using EvroNex.Core.Accounting.Models.Api;

namespace EvroNex.App.ViewModels.Accounting;

/// <summary>
/// One row in the sync grid — a CRM document that can be registered in the
/// accounting system.
/// </summary>
public partial class SyncInvoiceRow : ObservableObject
{
    [ObservableProperty]
    private bool _selected;

    public long Id { get; init; }

    public string DocumentNumber { get; init; } = string.Empty;
    public string CustomerName { get; init; } = string.Empty;
    public decimal TotalAmount { get; init; }
    public string JalaliIssuedAt { get; init; } = string.Empty;

    /// <summary>Accounting document code — empty if not synced yet.</summary>
    [ObservableProperty]
    private string _accCode = string.Empty;

    /// <summary>Result of the last sync attempt for this row.</summary>
    [ObservableProperty]
    private string _result = string.Empty;

    public bool AlreadySynced => !string.IsNullOrWhiteSpace(AccCode);

    partial void OnAccCodeChanged(string value) => OnPropertyChanged(nameof(AlreadySynced));
}

/// <summary>
/// Page that lists documents from the CRM, lets the user tick one or more,
/// and registers the selected documents in the accounting system.
/// </summary>
public partial class SyncInvoicesViewModel : ObservableObject
{
    private readonly CrmSyncService _crm;

    /// <summary>True = sync proforma invoices, false = actual invoices.</summary>
    [ObservableProperty]
    private bool _isQuote;

    [ObservableProperty]
    private bool _onlyMissing = true;

    [ObservableProperty]
    private string _statusText = "";

    [ObservableProperty]
    private bool _isBusy;

    public ObservableCollection<SyncInvoiceRow> Rows { get; } = new();

    public SyncInvoicesViewModel(CrmSyncService crm)
    {
        _crm = crm;
        _crm.ProgressChanged += (_, e) =>
        {
            if (!string.IsNullOrWhiteSpace(e.Message))
                StatusText = e.Message;
        };
        StatusText = DescribeMissingPrerequisite(forRegister: true) ?? string.Empty;
    }

    /// <summary>
    /// The first thing missing before sync can work, described in Persian —
    /// null when ready. <paramref name="forRegister"/> also requires the
    /// accounting connection and the document-type code.
    /// </summary>
    private string? DescribeMissingPrerequisite(bool forRegister = false)
    {
        if (string.IsNullOrWhiteSpace(_crm.BaseUrl))
            return "آدرس سرور CRM وارد نشده است — صفحهٔ «کلید API».";
        if (string.IsNullOrWhiteSpace(_crm.ApiKey))
            return "کلید API وارد نشده است — صفحهٔ «کلید API».";

        if (!forRegister)
            return null;

        if (!_crm.IsAccountingConfigured)
            return "اتصال حسابداری تنظیم نشده است — صفحهٔ «اتصال حسابداری».";
        if (!_crm.IsFactorConfigured(IsQuote))
            return "کد نوع " + (IsQuote ? "پیش‌فاکتور" : "فاکتور") + " تعیین نشده است — صفحهٔ «اتصال حسابداری».";
        return null;
    }

    [RelayCommand]
    private async Task LoadAsync()
    {
        if (IsBusy)
            return;

        // Missing prerequisites are reported as a status line — nothing to do
        // until the user fixes them on the relevant settings page.
        var blocking = DescribeMissingPrerequisite();
        if (blocking is not null)
        {
            StatusText = blocking;
            return;
        }

        IsBusy = true;
        try
        {
            StatusText = "دریافت لیست اسناد از CRM…";
            // OnlyMissing passes true as the status filter; unticked passes null, so no status
            // filter is applied and every document is fetched.
            bool? statusFilter = OnlyMissing ? true : null;
            List<CrmDocumentLookupItem> list;
            using (AppBusy.Begin("دریافت لیست سفارشات از CRM…"))
            {
                list = await _crm.FetchDocumentLookupAsync(IsQuote, statusFilter);
            }

            // Rows are rebuilt only after a successful fetch, so a failed load leaves the previous
            // list and its results on screen.
            Rows.Clear();
            foreach (var item in list)
            {
                Rows.Add(new SyncInvoiceRow
                {
                    Selected = false,
                    Id = item.Id,
                    DocumentNumber = item.DocumentNumber ?? item.Id.ToString(),
                    CustomerName = item.CustomerName ?? string.Empty,
                    TotalAmount = item.TotalAmount,
                    JalaliIssuedAt = item.JalaliIssuedAt ?? string.Empty,
                    AccCode = item.AccCode ?? string.Empty,
                    Result = string.Empty,
                });
            }

            StatusText = $"تعداد اسناد: {Rows.Count:N0}";
        }
        catch (Exception ex)
        {
            StatusText = "خطا در بارگذاری: " + ex.Message;
        }
        finally { IsBusy = false; }
    }

    [RelayCommand]
    private void SelectAll()
    {
        // Rows that already have an accounting code are skipped, so Select All never re-registers
        // a synced document.
        foreach (var r in Rows.Where(r => string.IsNullOrWhiteSpace(r.AccCode)))
            r.Selected = true;
    }

    [RelayCommand]
    private void SelectNone()
    {
        foreach (var r in Rows)
            r.Selected = false;
    }

    /// <summary>Asks the user to confirm before registering documents in accounting.</summary>
    public Func<string, bool>? ConfirmSync { get; set; }

    public event EventHandler<string>? SyncCompleted;

    [RelayCommand]
    private async Task SyncAsync()
    {
        // Ticked rows that are already synced are filtered out here; only unsynced rows go to
        // registration.
        var targetRows = Rows.Where(r => r.Selected && !r.AlreadySynced).ToList();
        if (targetRows.Count == 0)
        {
            StatusText = "حداقل یک سند را تیک بزنید.";
            return;
        }

        var confirmMessage = $"{targetRows.Count:N0} سند در حسابداری ثبت می‌شود. ادامه می‌دهید؟";
        await RegisterAsync(targetRows, confirmMessage);
    }

    /// <summary>
    /// Opens the per-row preview popup before registering that one document.
    /// Returns false when the user cancelled the popup.
    /// </summary>
    public Func<SyncInvoiceRow, bool, bool>? ShowOrderPreview { get; set; }

    /// <summary>Register just this one document in accounting (per-row button).</summary>
    [RelayCommand]
    private async Task SyncRowAsync(SyncInvoiceRow? row)
    {
        // Checking IsBusy here drops clicks during a load or sync instead of queueing them.
        if (row is null || row.AlreadySynced || IsBusy)
            return;

        if (ShowOrderPreview is null)
        {
            // Popup not wired up — register directly.
            await RegisterAsync(new List<SyncInvoiceRow> { row }, $"سند «{row.DocumentNumber}» در حسابداری ثبت می‌شود. ادامه می‌دهید؟");
            return;
        }

        // The preview popup does the registering itself, so after it confirms, the grid is
        // reloaded from the CRM rather than updated from a result.
        if (!ShowOrderPreview(row, IsQuote))
            return; // cancelled

        await LoadAsync();
        StatusText = $"سند «{row.DocumentNumber}» ثبت شد.";
    }

    private async Task RegisterAsync(List<SyncInvoiceRow> targetRows, string confirmMessage)
    {
        // This guard sits after the caller's early returns, so a second sync started while one is
        // running does nothing.
        if (IsBusy)
            return;

        var blocking = DescribeMissingPrerequisite(forRegister: true);
        if (blocking is not null)
        {
            StatusText = blocking;
            // Blocking problems are also raised through SyncCompleted so the view can show them as
            // a message, not only in the status line.
            SyncCompleted?.Invoke(this, blocking);
            return;
        }

        // With no ConfirmSync set, registration goes ahead without asking.
        if (ConfirmSync != null && !ConfirmSync(confirmMessage))
            return;

        IsBusy = true;
        try
        {
            StatusText = "بررسی اتصال به دیتابیس حسابداری…";
            bool connected;
            // The connection is tested before anything is sent, so an unreachable database yields
            // one clear message instead of a failure per document.
            using (AppBusy.Begin("بررسی اتصال به دیتابیس حسابداری…"))
            {
                connected = await _crm.TestAccountingConnectionAsync();
            }

            if (!connected)
            {
                var failMessage = "اتصال به دیتابیس حسابداری برقرار نیست.\n" +
                                  "ابتدا از صفحهٔ «اتصال حسابداری» اتصال را بررسی کنید.";
                StatusText = "اتصال به دیتابیس حسابداری برقرار نیست — تنظیمات اتصال حسابداری را بررسی کنید.";
                SyncCompleted?.Invoke(this, failMessage);
                return;
            }

            // ToDictionary throws on duplicate ids; the rows come from one fetch, so each id
            // appears once.
            var byId = targetRows.ToDictionary(r => r.Id);

            IReadOnlyList<Core.Accounting.Models.FactorSyncResult> results;
            using (AppBusy.Begin($"ثبت {byId.Count:N0} سند در حسابداری…"))
            {
                results = await _crm.RegisterDocumentsAsync(byId.Keys, IsQuote);
            }

            var okCount = 0;
            foreach (var r in results)
            {
                // Results for ids that were not requested are ignored rather than failing the
                // batch.
                if (!byId.TryGetValue(r.CrmId, out var row))
                    continue;

                row.Result = r.Message;
                if (r.Ok)
                {
                    row.AccCode = r.AccCode ?? string.Empty;
                    // Successful rows are unticked so a second Sync only retries the failures,
                    // which stay ticked with their message in Result.
                    row.Selected = false;
                    okCount++;
                }
            }

            // The total is the number of results returned, which can differ from the number of
            // rows sent.
            StatusText = $"ثبت شد: {okCount:N0} از {results.Count:N0}";
            SyncCompleted?.Invoke(this,
                $"{okCount:N0} از {results.Count:N0} سند با موفقیت ثبت شد.\n" +
                "جزئیات هر سند در ستون «نتیجه» نمایش داده شده است.");
        }
        catch (Exception ex)
        {
            StatusText = "خطا در ثبت اسناد: " + ex.Message;
        }
        finally { IsBusy = false; }
    }

    /// <summary>
    /// The loaded rows belong to the other document type, so they are cleared rather than kept
    /// under the wrong type.
    /// </summary>
    partial void OnIsQuoteChanged(bool value)
    {
        // Switching between invoice / proforma → different document set.
        Rows.Clear();
        StatusText = string.Empty;
    }
}
