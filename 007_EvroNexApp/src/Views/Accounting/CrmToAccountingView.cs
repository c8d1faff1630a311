/*
 * Connects the CRM-to-accounting view model to dialogs. The constructor gives the view model three
 * callbacks: one to pick the accounting person for a customer, one to pick the account group a new
 * customer goes under, and one for a yes/no confirmation. Each pick opens
 * AccountingCodePickerDialog with an async loader. The loader fetches persons or groups through
 * CrmSyncService and maps them to code/name items. The callbacks are set before DataContext is
 * assigned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EvroNex.App.ViewModels.Accounting;
using EvroNex.App.Views.Shared;
using EvroNex.Core.Accounting;

namespace EvroNex.App.Views.Accounting;

public partial class CrmToAccountingView : UserControl
{
    /// <summary>
    /// Used by the loaders to fetch persons and groups, and read by PickGroup for the last group
    /// used for a new customer.
    /// </summary>
    private readonly CrmSyncService _crm;

    public CrmToAccountingView(CrmToAccountingViewModel viewModel, CrmSyncService crm)
    {
        _crm = crm;
        InitializeComponent();
        // The view model calls these delegates instead of opening windows itself. A Confirm result
        // is true only when the user clicks Yes.
        viewModel.PickAccCode = PickAccCode;
        viewModel.PickGroup = PickGroup;
        viewModel.Confirm = message =>
            AppMessageBox.Show(message, "ثبت در حسابداری",
                MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        DataContext = viewModel;
    }

    /// <summary>انتخاب شخص حسابداری متناظر با مشتری (برای CrmCustomer)</summary>
    private (string Code, string Name)? PickAccCode(string initialSearch)
    {
        var picked = AccountingCodePickerDialog.Pick(
            Window.GetWindow(this),
            "انتخاب مشتری از حسابداری",
            $"شخص معادل «{initialSearch}» را در حسابداری انتخاب کنید؛ کد آن روی CRM ثبت می‌شود.",
            initialSearch,
            LoadPersonsAsync);
        return picked == null ? null : (picked.Code, picked.Name);
    }

    private BravoFen.Domains.Accounts.PersonGroup? PickGroup()
    {
        var groups = new List<BravoFen.Domains.Accounts.PersonGroup>();
        // Prefills the dialog search with the last group key when the group number is positive.
        // For example, kol 3 and grp 12 give "3/12". When grp is zero or negative, the search
        // starts empty.
        var (kol, grp) = _crm.LastNewCustomerGroup;
        var picked = AccountingCodePickerDialog.Pick(
            Window.GetWindow(this),
            "انتخاب گروه حساب",
            "مشتری جدید زیر این گروه در حسابداری ساخته می‌شود (معمولاً «بدهکاران» یا «مشتریان»).",
            grp > 0 ? GroupKey(kol, grp) : string.Empty,
            async () =>
            {
                // The loader fills the captured groups list so that the picked code can later be
                // turned back into a full PersonGroup. If the loader never ran or threw, groups
                // stays empty and the method returns null.
                groups = await _crm.FetchPersonGroupsAsync();
                return groups
                    .Select(g => new AccountingPickItem { Code = GroupKey(g.KolCode, g.GroupCode), Name = g.Name })
                    .ToList();
            });
        return picked == null
            ? null
            : groups.FirstOrDefault(g => GroupKey(g.KolCode, g.GroupCode) == picked.Code);
    }

    /// <summary>
    /// Builds the same key both for the picker items and for matching the picked code back, so a
    /// group is found only while both uses keep this format.
    /// </summary>
    private static string GroupKey(int kol, int group) => $"{kol}/{group}";

    private async System.Threading.Tasks.Task<List<AccountingPickItem>> LoadPersonsAsync()
    {
        var persons = await _crm.FetchPersonsAsync();
        // Persons with blank codes are dropped. Code and name are trimmed, and a null name becomes
        // an empty string.
        return persons
            .Where(a => !string.IsNullOrWhiteSpace(a.Code))
            .Select(a => new AccountingPickItem { Code = a.Code!.Trim(), Name = (a.Name ?? string.Empty).Trim() })
            .ToList();
    }

    private void Help_Click(object sender, RoutedEventArgs e) => AppMessageBox.Show(
        "• این صفحه مشتریانی را نشان می‌دهد که در CRM ساخته شده‌اند و هنوز کد حسابداری ندارند.\n" +
        "• «تعیین کد»: اگر این مشتری از قبل در حسابداری هست، شخص معادل را انتخاب کنید؛ کد آن روی CRM ثبت می‌شود.\n" +
        "• «ثبت در حسابداری»: مشتری به‌عنوان حساب جدید زیر گروهی که انتخاب می‌کنید در حسابداری ساخته می‌شود و کد تولیدشده روی CRM ثبت می‌شود.\n" +
        "• اگر شخصی با همین نام در حسابداری باشد، قبل از ساخت هشدار داده می‌شود تا حساب تکراری ساخته نشود.\n" +
        "• ردیف سبز یعنی کد حسابداری گرفته است.",
        "راهنمای دریافت از CRM", MessageBoxButton.OK, MessageBoxImage.Information);
}
