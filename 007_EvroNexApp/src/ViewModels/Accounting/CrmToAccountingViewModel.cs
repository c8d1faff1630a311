/*
 * Lists CRM customers that have no accounting code and lets the user settle each one, either by
 * linking it to an existing accounting code or by creating a new account under a chosen person
 * group. LoadAsync fills Rows from the sync service. LinkRowAsync and CreateRowAsync collect the
 * user's choices through the PickAccCode, PickGroup and Confirm delegates, then pass the work to
 * RunRowAsync. All three commands share IsBusy, so only one load or row action runs at a time.
 * StatusText shows the latest outcome or the service's progress messages.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BravoFen.Domains.Accounts;
using EvroNex.Core.Accounting;
using EvroNex.Core.Accounting.Models.Api;

namespace EvroNex.App.ViewModels.Accounting;

/// <summary>
/// بالک تعیین کد حسابداری اشخاص: بارگذاری مشتریان بدون کد و اتصال/ساخت تک‌به‌تک.
/// </summary>
public partial class CrmToAccountingViewModel : ObservableObject
{
    private readonly CrmSyncService _crm;

    [ObservableProperty]
    private string _statusText = "";

    [ObservableProperty]
    private bool _isBusy;

    public ObservableCollection<CrmMissingCodeRow> Rows { get; }
        = new ObservableCollection<CrmMissingCodeRow>();

    /// <summary>گفت‌وگوی جست‌وجوی کد حسابداری (نام فعلی) ← (کد انتخابی، نام) یا null در صورت انصراف.</summary>
    public Func<string, (string Code, string Name)?>? PickAccCode { get; set; }

    /// <summary>گفت‌وگوی انتخاب گروه اشخاص.</summary>
    public Func<PersonGroup?>? PickGroup { get; set; }

    /// <summary>تأیید ساخت حساب جدید در حسابداری.</summary>
    public Func<string, bool>? Confirm { get; set; }

    public CrmToAccountingViewModel(CrmSyncService crm)
    {
        _crm = crm;
        // Only non-blank progress messages replace StatusText, so an empty progress event leaves
        // the last message visible.
        _crm.ProgressChanged += (_, e) =>
        {
            if (!string.IsNullOrWhiteSpace(e.Message))
                StatusText = e.Message;
        };
    }

    [RelayCommand]
    private async Task LoadAsync()
    {
        // This stops a load from overlapping a running load or row action.
        if (IsBusy) return;
        if (!_crm.IsConfigured)
        {
            StatusText = "آدرس سرور یا کلید API وارد نشده است — صفحهٔ «کلید API».";
            return;
        }
        IsBusy = true;
        try
        {
            var items = await _crm.FetchMissingAccCodeLookupAsync(false, default);
            // Rows is cleared only after the fetch returns, so a failed load keeps the previous
            // list on screen.
            Rows.Clear();
            foreach (CrmLookupItem it in items)
            {
                Rows.Add(new CrmMissingCodeRow
                {
                    Id = it.Id,
                    Name = it.Name ?? string.Empty
                });
            }

            // N0 formats the count with group separators and no decimals; for example, 1234
            // becomes 1,234 under an English culture.
            StatusText = Rows.Count == 0
                ? "همهٔ مشتریان CRM کد حسابداری دارند."
                : $"{Rows.Count:N0} مشتری بدون کد حسابداری";
        }
        catch (Exception ex)
        {
            StatusText = "خطا در بارگذاری: " + ex.Message;
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private async Task LinkRowAsync(CrmMissingCodeRow? row)
    {
        // A null parameter, a row already marked synced, or a running operation makes the command
        // do nothing.
        if (row is null || row.AlreadySynced || IsBusy) return;
        if (!_crm.IsAccountingConfigured)
        {
            StatusText = "اتصال حسابداری تنظیم نشده است — صفحهٔ «اتصال حسابداری».";
            return;
        }
        // A missing picker delegate and a cancelled dialog both give null, and either one ends the
        // command silently.
        var picked = PickAccCode?.Invoke(row.Name);
        if (picked is null) return;

        await RunRowAsync(row, async () =>
        {
            await _crm.SetCustomerAccountingCodeAsync(row.Id, picked.Value.Code);
            return picked.Value.Code;
        }, code => $"به «{picked.Value.Name}» با کد {code} وصل شد.");
    }

    [RelayCommand]
    private async Task CreateRowAsync(CrmMissingCodeRow? row)
    {
        if (row is null || row.AlreadySynced || IsBusy) return;
        if (!_crm.IsAccountingConfigured)
        {
            StatusText = "اتصال حسابداری تنظیم نشده است — صفحهٔ «اتصال حسابداری».";
            return;
        }
        // As with the code picker, a null group means there is no picker or the user cancelled.
        var group = PickGroup?.Invoke();
        if (group is null) return;

        bool dup;
        // If the same-name lookup fails, the command stops before any confirmation and shows the
        // error only in StatusText, leaving row.Result unchanged.
        try
        {
            dup = await _crm.PersonExistsInAccountingAsync(row.Name, string.Empty);
        }
        catch (Exception ex)
        {
            StatusText = "«" + row.Name + "»: " + ex.Message;
            return;
        }
        string msg =
            $"مشتری «{row.Name}» به‌عنوان حساب جدید زیر «{group.Name}» در حسابداری ساخته می‌شود.\n" +
            (dup
                ? "\n⚠ شخصی با همین نام در حسابداری وجود دارد — اگر همان است، به‌جای ساخت «تعیین کد» را بزنید.\n"
                : "اگر این شخص از قبل در حسابداری هست، به‌جای آن «تعیین کد» را بزنید.\n") +
            "\nادامه می‌دهید؟";
        // When no Confirm delegate is set, creation goes ahead without asking.
        if (Confirm is not null && !Confirm(msg)) return;

        await RunRowAsync(row, () => _crm.CreateCustomerInAccountingAsync(row.Id, group),
            code => "در حسابداری با کد " + code + " ساخته و روی CRM ثبت شد.");
    }

    /// <summary>
    /// On success, RunRowAsync stores the code returned by the action in AccCode and the formatted
    /// success text in Result. On failure, it stores the exception message in Result. In both cases
    /// it echoes the result into StatusText, prefixed with the row name.
    /// </summary>
    private async Task RunRowAsync(CrmMissingCodeRow row, Func<Task<string>> action,
        Func<string, string> successMessage)
    {
        IsBusy = true;
        try
        {
            var code = await action();
            row.AccCode = code;
            row.Result = successMessage(code);
            StatusText = "«" + row.Name + "»: " + row.Result;
        }
        catch (Exception ex)
        {
            row.Result = ex.Message;
            StatusText = "«" + row.Name + "»: " + ex.Message;
        }
        finally
        {
            // IsBusy is reset here so that a failed action does not block later commands.
            IsBusy = false;
        }
    }
}
