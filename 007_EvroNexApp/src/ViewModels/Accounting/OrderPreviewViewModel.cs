/*
 * Shows a CRM invoice or quote read-only, checks the accounting database connection, and registers
 * the document in accounting once the customer and every product have an accounting code.
 * InitializeAsync loads the document first and then tests the connection. ApplyDetail copies the
 * fetched detail into the bindable properties and the Items rows. Missing codes are chosen through
 * the PickAccCode callback from the view and saved to CRM by RunAccCodeUpdateAsync. They are also
 * kept in _overrides, which is applied to each fetched detail and sent with RegisterAsync.
 * CanRegister depends on connection, loading, busy and missing-code state, so every change to
 * those inputs re-raises it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EvroNex.App.Shell;
using EvroNex.Core;
using EvroNex.Core.Accounting;
using EvroNex.Core.Accounting.Models;
using EvroNex.Core.Accounting.Models.Api;

namespace EvroNex.App.ViewModels.Accounting;

/// <summary>
/// پیش‌نمایش سند قبل از ثبت در حسابداری — صورت‌حساب کاملِ سفارش/پیش‌فاکتور را
/// از CRM می‌گیرد و نمایش می‌دهد؛ اگر مشتری یا کالایی کد حسابداری نداشته باشد،
/// کد با <c>PickAccCode</c> انتخاب و روی سرور CRM ثبت می‌شود. تا وقتی کدی کم
/// باشد «ثبت در حسابداری» فعال نمی‌شود.
/// </summary>
public partial class OrderPreviewViewModel : ObservableObject
{
    private readonly CrmSyncService _crm;
    private readonly long _crmId;
    private readonly bool _isQuote;
    /// <summary>
    /// Holds the codes picked in this session; each fetched detail is passed through it before its
    /// customer and item fields are read, and RegisterAsync sends it only when it is not empty.
    /// </summary>
    private readonly CrmDocumentAccCodeOverrides _overrides = new();
    /// <summary>
    /// Stays 0 when the detail has no customer; SetCustomerAccCodeAsync reads any value &lt;= 0 as
    /// no CRM customer to update.
    /// </summary>
    private long _customerId;

    public OrderPreviewViewModel(CrmSyncService crm, long crmId, bool isQuote, string documentNumber)
    {
        _crm = crm;
        _crmId = crmId;
        _isQuote = isQuote;
        DocumentNumber = documentNumber;
        Title = isQuote ? "پیش‌نمایش پیش‌فاکتور" : "پیش‌نمایش فاکتور";
    }

    #region جزئیات سند
    [ObservableProperty] private string _title = "پیش‌نمایش سفارش";
    [ObservableProperty] private string _documentNumber = "";
    [ObservableProperty] private string _jalaliIssuedAt = "";

    [ObservableProperty] private string _customerName = "";
    [ObservableProperty] private string _customerAccCode = "";
    [ObservableProperty] private string _customerMobile = "";
    [ObservableProperty] private string _customerNationalId = "";
    [ObservableProperty] private string _customerEconomicCode = "";

    [ObservableProperty] private string _documentType = "";
    [ObservableProperty] private string _documentStatus = "";
    [ObservableProperty] private string _dueAt = "";
    [ObservableProperty] private string _validUntil = "";
    [ObservableProperty] private string _accCode = "";

    [ObservableProperty] private decimal _subtotal;
    [ObservableProperty] private decimal _discountTotal;
    [ObservableProperty] private decimal _vatTotal;
    [ObservableProperty] private decimal _taxTotal;
    [ObservableProperty] private decimal _totalAmount;
    [ObservableProperty] private decimal _paidAmount;
    [ObservableProperty] private decimal _remainingAmount;

    /// <summary>نمایش «مالیات دیگر» — فقط وقتی صفر نباشد.</summary>
    public bool HasOtherTax => TaxTotal != 0m;

    public ObservableCollection<OrderItemRow> Items { get; } = new();
    #endregion

    #region وضعیت
    /// <summary>
    /// Starts true so the missing-code properties report false and CanRegister is false until the
    /// first load finishes; otherwise the empty fields would raise a missing-code warning before
    /// any data arrives.
    /// </summary>
    [ObservableProperty] private bool _isLoading = true;
    [ObservableProperty] private bool _isRegistering;
    [ObservableProperty] private string _statusText = "";
    [ObservableProperty] private string _statusBrush = "#2E7D32";
    [ObservableProperty] private string _accountingStatusText = "در حال بررسی اتصال حسابداری…";
    [ObservableProperty] private bool _accountingReady;

    /// <summary>همیشه false — محتوا فقط خواندنی و از CRM است.</summary>
    public bool IsEditable => false;

    /// <summary>«ثبت در حسابداری» وقتی فعال است که اتصال حسابداری برقرار باشد،
    /// بارگذاری یا ثبتی در جریان نباشد و هیچ کد حسابداری ناقصی در سند نباشد.</summary>
    public bool CanRegister => AccountingReady && !IsLoading && !IsRegistering && !HasMissingAccCodes;

    /// <summary>
    /// HasOtherTax is computed, so the toolkit does not raise it by itself.
    /// </summary>
    partial void OnTaxTotalChanged(decimal value) => OnPropertyChanged(nameof(HasOtherTax));
    /// <summary>
    /// All missing-code properties are gated on !IsLoading, so a loading change must refresh all of
    /// them, not only CanRegister.
    /// </summary>
    partial void OnIsLoadingChanged(bool value) => RaiseAccCodeStateChanged();
    partial void OnIsRegisteringChanged(bool value) => OnPropertyChanged(nameof(CanRegister));
    partial void OnAccountingReadyChanged(bool value) => OnPropertyChanged(nameof(CanRegister));

    /// <summary>مشتری سند هنوز کد حسابداری ندارد (با یا بدون شناسهٔ CRM).</summary>
    public bool CustomerMissingAccCode => !IsLoading && string.IsNullOrWhiteSpace(CustomerAccCode);

    /// <summary>مشتری یا کالایی از سند هنوز کد حسابداری ندارد — تا رفع نشود
    /// ثبت سند در حسابداری ممکن نیست.</summary>
    public bool HasMissingAccCodes => !IsLoading
                                      && (string.IsNullOrWhiteSpace(CustomerAccCode)
                                          || Items.Any(i => i.MissingAccCode));

    /// <summary>متن هشدار کالا/مشتری بدون کد — فقط وقتی کدی کم است نمایش
    /// داده می‌شود.</summary>
    public string MissingAccCodesText
    {
        get
        {
            // Returns empty text when nothing is missing, so the warning can be hidden by its
            // content.
            if (!HasMissingAccCodes) return string.Empty;

            var parts = new List<string>();
            if (string.IsNullOrWhiteSpace(CustomerAccCode)) parts.Add("مشتری");
            // Products are counted by distinct ProductId: three missing rows where two share a
            // product give a count of 2, and with the customer also missing the text joins both
            // parts, "مشتری و 2 کالا".
            var missingProductCount = Items.Where(i => i.MissingAccCode).Select(i => i.ProductId).Distinct().Count();
            if (missingProductCount > 0) parts.Add($"{missingProductCount:N0} کالا");

            return "کد حسابداری " + string.Join(" و ", parts) + " در CRM ثبت نشده است — با دکمهٔ «تعیین کد» از حسابداری انتخاب و روی سرور ثبت کنید.";
        }
    }

    /// <summary>بررسی اتصال به دیتابیس حسابداری.</summary>
    private async Task CheckAccountingAsync()
    {
        AccountingStatusText = "در حال بررسی اتصال حسابداری…";
        try
        {
            using (AppBusy.Begin("بررسی اتصال به دیتابیس حسابداری…"))
            {
                // The busy scope wraps only the connection test; status text is set after it
                // closes.
                AccountingReady = await _crm.TestAccountingConnectionAsync();
            }
            AccountingStatusText = AccountingReady
                ? "اتصال به دیتابیس حسابداری برقرار است."
                : "اتصال به دیتابیس حسابداری برقرار نیست — تنظیمات اتصال حسابداری را بررسی کنید.";
        }
        catch (Exception ex)
        {
            AccountingReady = false;
            AccountingStatusText = "خطا در بررسی اتصال حسابداری: " + ex.Message;
        }
        finally
        {
            // Raised even when AccountingReady keeps its old value, because the change hook fires
            // only on an actual change.
            OnPropertyChanged(nameof(CanRegister));
        }
    }
    #endregion

    /// <summary>
    /// Receives true after a successful registration and false from Cancel.
    /// </summary>
    public Action<bool>? CloseRequested { get; set; }

    /// <summary>تأیید پیش از ثبت نهایی در حسابداری؛ اگر تعیین نشده باشد
    /// بدون تأیید ثبت می‌شود.</summary>
    public Func<string, bool>? Confirm { get; set; }

    /// <summary>انتخابگر کد حسابداری که از لایهٔ نما تزریق می‌شود.</summary>
    public AccCodePicker? PickAccCode { get; set; }

    /// <summary>
    /// On failure the fields keep their previous values and the error is shown; IsLoading is
    /// cleared in finally so the view leaves the loading state either way.
    /// </summary>
    private async Task LoadDocumentAsync()
    {
        IsLoading = true;
        try
        {
            CrmDocumentDetail detail;
            using (AppBusy.Begin("دریافت جزئیات سفارش از CRM…"))
                detail = await _crm.FetchDocumentDetailAsync(_crmId, _isQuote);

            ApplyDetail(detail);
        }
        catch (Exception ex)
        {
            SetStatus("خطا در دریافت جزئیات سند: " + ex.Message, ok: false);
        }
        finally
        {
            IsLoading = false;
            OnPropertyChanged(nameof(CanRegister));
        }
    }

    private void ApplyDetail(CrmDocumentDetail detail)
    {
        // Falls back to the CRM id as text when the detail has no number.
        DocumentNumber = detail.DocumentNumber ?? _crmId.ToString();
        JalaliIssuedAt = detail.JalaliIssuedAt ?? string.Empty;
        // Case-insensitive; any other type, null included, is shown as an invoice.
        DocumentType = string.Equals(detail.Type, "quote", StringComparison.OrdinalIgnoreCase) ? "پیش‌فاکتور" : "فاکتور";
        DocumentStatus = detail.Status ?? string.Empty;
        DueAt = ShamsiDisplay.Format(detail.DueAt);
        ValidUntil = ShamsiDisplay.Format(detail.ValidUntil);
        AccCode = detail.AccCode ?? string.Empty;

        // Applied before the customer and items are read, so codes picked in this session reach
        // the fields set below.
        _overrides.ApplyTo(detail);

        _customerId = detail.Customer?.Id ?? 0;
        CustomerName = detail.Customer?.Name ?? string.Empty;
        CustomerAccCode = detail.Customer?.AccCode ?? string.Empty;
        CustomerMobile = detail.Customer?.Mobile ?? string.Empty;
        CustomerNationalId = detail.Customer?.NationalId ?? string.Empty;
        CustomerEconomicCode = detail.Customer?.EconomicCode ?? string.Empty;

        Subtotal = detail.Subtotal;
        DiscountTotal = detail.DiscountTotal;
        var items = detail.Items ?? new List<CrmDocumentItem>();
        // VAT and other-tax totals are summed from the items' effective amounts rather than read
        // from the document; items with VAT 90 and 10 give 100.
        VatTotal = items.Sum(i => i.EffectiveVatAmount);
        TaxTotal = items.Sum(i => i.EffectiveOtherTaxAmount);
        TotalAmount = detail.TotalAmount;
        PaidAmount = detail.PaidAmount;
        // When CRM gives no remainder it is derived: total 1,000 and paid 400 give 600.
        RemainingAmount = detail.RemainingAmount ?? detail.TotalAmount - detail.PaidAmount;

        // Cleared first so a reload replaces the rows instead of appending duplicates.
        Items.Clear();
        foreach (var item in detail.Items ?? new List<CrmDocumentItem>())
        {
            Items.Add(new OrderItemRow
            {
                ProductId = item.ProductId,
                ProductAccCode = item.ProductAccCode ?? string.Empty,
                ProductCode = item.ProductAccCode ?? item.ProductCode ?? string.Empty,
                ProductName = item.ProductName ?? string.Empty,
                Unit = item.Unit ?? string.Empty,
                Quantity = item.Quantity,
                UnitPrice = item.UnitPrice,
                DiscountAmount = item.DiscountAmount,
                VatAmount = item.EffectiveVatAmount,
                TaxAmount = item.EffectiveOtherTaxAmount,
                LineTotal = item.LineTotal
            });
        }

        // Refilling Items does not raise the computed missing-code properties, so they are raised
        // here.
        RaiseAccCodeStateChanged();
    }

    /// <summary>تعیین کد حسابداری مشتری و ثبت آن روی سرور CRM؛ همین کد
    /// برای ثبت سند جاری هم به کار می‌رود.</summary>
    [RelayCommand]
    private async Task SetCustomerAccCodeAsync()
    {
        if (IsRegistering) return;

        // false asks the picker for a customer code; a null result means the user cancelled.
        var picked = PickAccCode?.Invoke(false, CustomerName);
        if (picked == null) return;
        // With no linked customer there is no CRM record to update: the code serves this document only.
        if (_customerId <= 0) { _overrides.CustomerAccCode = picked.Value.Code; CustomerAccCode = picked.Value.Code; return; }

        await RunAccCodeUpdateAsync(
            $"مشتری «{CustomerName}»",
            picked.Value.Code,
            async () =>
            {
                // The server call runs first, so if it throws, the override and the field stay
                // unchanged and the code is still reported missing.
                await _crm.SetCustomerAccountingCodeAsync(_customerId, picked.Value.Code);
                _overrides.CustomerAccCode = picked.Value.Code;
                CustomerAccCode = picked.Value.Code;
            });
    }

    /// <summary>تعیین کد حسابداری کالا — همهٔ ردیف‌های همان کالا در سند
    /// جاری به کد جدید به‌روز می‌شوند.</summary>
    [RelayCommand]
    private async Task SetProductAccCodeAsync(OrderItemRow? row)
    {
        if (row == null || IsRegistering) return;
        // A row without a CRM product cannot be updated on the server, so only a status message is
        // shown.
        if (row.ProductId <= 0)
        {
            SetStatus($"ردیف «{row.ProductName}» به کالای CRM متصل نیست؛ کد آن را باید در خود CRM اصلاح کنید.", ok: false);
            return;
        }

        // true asks the picker for a product code.
        var picked = PickAccCode?.Invoke(true, row.ProductName);
        if (picked == null) return;

        await RunAccCodeUpdateAsync(
            $"کالای «{row.ProductName}»",
            picked.Value.Code,
            async () =>
            {
                await _crm.SetProductAccountingCodeAsync(row.ProductId, picked.Value.Code);
                _overrides.ProductAccCodes[row.ProductId] = picked.Value.Code;
                // Every row of the same product gets the code, so one pick clears all of its
                // duplicate rows.
                foreach (var other in Items.Where(i => i.ProductId == row.ProductId))
                {
                    other.ProductAccCode = picked.Value.Code;
                    other.ProductCode = picked.Value.Code;
                }
            });
    }

    private async Task RunAccCodeUpdateAsync(string label, string code, Func<Task> update)
    {
        // Setting IsRegistering blocks registration and makes both code commands return early
        // until the update ends.
        IsRegistering = true;
        SetStatus($"ثبت کد حسابداری {code} برای {label} روی سرور…", ok: true);
        try
        {
            using (AppBusy.Begin($"ثبت کد حسابداری {code} روی سرور…"))
                await update();
            SetStatus($"کد حسابداری {code} برای {label} روی سرور ثبت شد.", ok: true);
        }
        catch (Exception ex)
        {
            // Any exception from the update, including the server call, is shown as a status
            // instead of propagating.
            SetStatus("خطا در ثبت کد حسابداری: " + ex.Message, ok: false);
        }
        finally
        {
            IsRegistering = false;
            // Recomputes the missing-code state after the update, whether it succeeded or failed.
            RaiseAccCodeStateChanged();
        }
    }

    private void RaiseAccCodeStateChanged()
    {
        OnPropertyChanged(nameof(CustomerMissingAccCode));
        OnPropertyChanged(nameof(HasMissingAccCodes));
        OnPropertyChanged(nameof(MissingAccCodesText));
        OnPropertyChanged(nameof(CanRegister));
    }

    /// <summary>
    /// Loading runs before the connection check, and CanRegister stays false until both have
    /// finished.
    /// </summary>
    public async Task InitializeAsync()
    {
        await LoadDocumentAsync();
        await CheckAccountingAsync();
    }

    [RelayCommand]
    private Task RecheckAccountingAsync() => CheckAccountingAsync();

    [RelayCommand]
    private async Task RegisterAsync()
    {
        // Checked again because the command can run without the button's enabled state being
        // consulted.
        if (!CanRegister) return;

        // Only an explicit false cancels; when Confirm is unset the document is registered without
        // asking.
        if (Confirm?.Invoke($"سند «{DocumentNumber}» در حسابداری ثبت شود؟") == false) return;

        IsRegistering = true;
        OnPropertyChanged(nameof(CanRegister));
        SetStatus("در حال ثبت در حسابداری…", ok: true);

        try
        {
            // null is sent when nothing was picked; otherwise the codes are keyed by this
            // document's CRM id.
            IReadOnlyDictionary<long, CrmDocumentAccCodeOverrides>? overrides = _overrides.IsEmpty
                ? null
                : new Dictionary<long, CrmDocumentAccCodeOverrides> { [_crmId] = _overrides };

            List<FactorSyncResult> results;
            using (AppBusy.Begin("ثبت سند در حسابداری…"))
                results = await _crm.RegisterDocumentsAsync(new[] { _crmId }, _isQuote, accCodeOverrides: overrides);

            // A single id is sent, so only the first result is read; a missing result counts as a
            // failure with a fallback message.
            var result = results.FirstOrDefault();
            if (result != null && result.Ok)
            {
                SetStatus(result.Message, ok: true);
                // The dialog closes only on success, so a failure message stays visible.
                CloseRequested?.Invoke(true);
            }
            else
            {
                SetStatus(result?.Message ?? "ثبت سند انجام نشد.", ok: false);
            }
        }
        catch (Exception ex)
        {
            SetStatus("خطا در ثبت سند: " + ex.Message, ok: false);
        }
        finally
        {
            IsRegistering = false;
            OnPropertyChanged(nameof(CanRegister));
        }
    }

    [RelayCommand]
    private void Cancel() => CloseRequested?.Invoke(false);

    private void SetStatus(string message, bool ok)
    {
        StatusText = message;
        // Green for success and red for errors; the initial brush is the success colour.
        StatusBrush = ok ? "#2E7D32" : "#C62828";
    }
}
