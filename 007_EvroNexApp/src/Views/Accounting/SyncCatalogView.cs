/*
 * Code-behind for the screen that sends accounting groups and products to CRM. It binds
 * SyncCatalogViewModel and shows each SyncCompleted message in an information box. The Help button
 * shows a fixed Persian guide covering group and product selection, the send order and the option
 * to leave CRM categories untouched. This class only displays that guide.
 */
using System.Windows;
using System.Windows.Controls;
using EvroNex.App.ViewModels.Accounting;
using EvroNex.App.Views.Shared;

namespace EvroNex.App.Views.Accounting;
/// <summary>
/// Interaction logic for SyncCatalogView.xaml
/// </summary>
public partial class SyncCatalogView : UserControl
{
    public SyncCatalogView(SyncCatalogViewModel viewModel)
    {
        InitializeComponent();
        // The lambda captures this view, so the view model holds a reference to it for as long as
        // the subscription exists. Nothing here unsubscribes.
        viewModel.SyncCompleted += (_, message) => AppMessageBox.Show(message, "ارسال گروه و کالا", MessageBoxButton.OK, MessageBoxImage.Information);
        DataContext = viewModel;
    }

    /// <summary>
    /// The guide says groups are sent before products, that ticking a group selects its products,
    /// and that ungrouped products go to a catch-all category in CRM.
    /// </summary>
    private void Help_Click(object sender, RoutedEventArgs e) => AppMessageBox.Show(
        "• گروه‌ها و کالاها همیشه با هم ارسال می‌شوند: اول گروه‌ها (به‌همراه والدهایشان)، بعد کالاها.\n" +
        "• تیک یک گروه همهٔ کالاهایش را انتخاب می‌کند؛ بعد می‌توانید تیک کالاهای تکی را بردارید.\n" +
        "• برای اینکه گروهی با کالاهایش ارسال نشود، تیک گروه را بردارید.\n" +
        "• تیک یک کالا، گروهش را هم انتخاب می‌کند.\n" +
        "• با کلیک روی یک گروه، کالاهای همان گروه نمایش داده می‌شوند (گزینهٔ «فقط گروه انتخاب‌شده»).\n" +
        "• ستون «کالا» در گروه‌ها: تعداد انتخاب‌شده / کل.\n" +
        "• «ارسال» داخل ردیف گروه: آن گروه با همهٔ کالاهایش؛ داخل ردیف کالا: آن کالا با گروهش.\n" +
        "• کالاهایی که گروهشان در حسابداری پیدا نشد، زیر «کالاهای بدون گروه» هستند و در CRM به دستهٔ «سایر» می‌روند.\n" +
        "• ردیف سبز یعنی قبلاً روی CRM ثبت شده است.\n" +
        "• اگر دسته‌بندی کالاها را خودتان در CRM ساخته‌اید، تیک «ارسال گروه‌ها و دسته‌بندی» را بردارید: گروه‌ها ارسال نمی‌شوند، فقط مشخصات کالاها (نام، قیمت، تخفیف و ...) به‌روز می‌شود و دسته‌بندی کالاها در CRM دست نمی‌خورد. در این حالت تیک یک گروه فقط برای انتخاب سریع کالاهای آن است.",
        "راهنمای کالا و گروه کالا", MessageBoxButton.OK, MessageBoxImage.Information);
}
