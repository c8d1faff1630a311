/*
 * Code-behind for the customer sync screen. It binds SyncCustomersViewModel, reports SyncCompleted
 * messages in an information box, and passes the account tree's selection to the view model as a
 * filter node. The Help button explains the loading, sending, status query, filtering and
 * category-title options in Persian.
 */
using System.Windows;
using System.Windows.Controls;
using EvroNex.App.ViewModels.Accounting;
using EvroNex.App.Views.Shared;

namespace EvroNex.App.Views.Accounting;

/// <summary>
/// Interaction logic for SyncCustomersView.xaml
/// </summary>
public partial class SyncCustomersView : UserControl
{
    public SyncCustomersView(SyncCustomersViewModel viewModel)
    {
        InitializeComponent();
        viewModel.SyncCompleted += (_, message) => AppMessageBox.Show(message, "سینک مشتریان", MessageBoxButton.OK, MessageBoxImage.Information);
        DataContext = viewModel;
    }

    /// <summary>درخت سمت راست صفحه: فراخوانی از XAML</summary>
    private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        // The selection is forwarded only when DataContext is the expected view model. A selected
        // item that is not an AccountTreeNode sets SelectedNode to null.
        if (DataContext is SyncCustomersViewModel vm)
            vm.SelectedNode = e.NewValue as AccountTreeNode;
    }

    /// <summary>
    /// The guide notes that resending a customer updates it in CRM, and that the tree only filters
    /// the list and is never sent.
    /// </summary>
    private void Help_Click(object sender, RoutedEventArgs e) => AppMessageBox.Show(
        "• «بارگذاری از حسابداری» اشخاص را از نرم‌افزار حسابداری می‌خواند و با CRM مقایسه می‌کند.\n" +
        "• ردیف سبز یعنی آن مشتری با همین کد حسابداری (AccCode) روی CRM ثبت شده است.\n" +
        "• مشتریان را تیک بزنید و «ارسال انتخاب‌شده‌ها» را بزنید، یا «ارسال» داخل هر ردیف را.\n" +
        "• ارسال دوباره همان مشتری، اطلاعاتش را در CRM به‌روز می‌کند (تکراری ساخته نمی‌شود).\n" +
        "• بسته‌های بزرگ در CRM در صف پردازش می‌شوند؛ با «استعلام وضعیت» نتیجهٔ نهایی را ببینید.\n" +
        "• با فهرست «همه/همگام‌نشده‌ها/همگام‌شده‌ها» و جستجو، لیست را فیلتر کنید.\n" +
        "• درخت «کل / معین» سمت راست: با انتخاب یک کل یا معین فقط حساب‌های همان شاخه نمایش داده می‌شوند (فقط فیلتر است؛ گروه‌بندی به CRM ارسال نمی‌شود).\n" +
        "• مشتریانی که قبلاً روی CRM ثبت شده‌اند به‌صورت پیش‌فرض تیک‌دار هستند و بعد از ارسال هم تیک‌دار می‌مانند؛ برای فرستادن فقط جدیدها «همگام‌نشده‌ها» را بزنید.\n" +
        "• با تیک «ارسال عنوان دسته (معین)»، نام حساب معین هر مشتری با فیلد CategoryAccTitle به CRM فرستاده می‌شود؛ اگر تیک را بردارید ارسال نمی‌شود و CRM مقدار قبلی را نگه می‌دارد.",
        "راهنمای همگام‌سازی مشتریان", MessageBoxButton.OK, MessageBoxImage.Information);
}
