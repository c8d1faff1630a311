/*
 * Binds the connection screen to its view model and gives that view model delegates for the login
 * dialog, yes/no confirmation, result message and CRM token window. Each dialog's owner is the
 * window hosting this control, looked up when the delegate runs. Help_Click shows fixed help text.
 */
namespace EvroNex.App.Views.DalleVan;

using EvroNex.App.Views.Shared;
using EvroNex.App.ViewModels.DalleVan;
using EvroNex.Core.DalleVan;

using System.Windows;
using System.Windows.Controls;

public partial class DalleVanConnectionView : UserControl
{
    public DalleVanConnectionView(
        DalleVanConnectionViewModel viewModel,
        DalleVanAuthService auth)
    {
        this.InitializeComponent();

        // Window.GetWindow runs inside the lambda, when a dialog is requested, because during
        // construction the control is not yet in a window. A null owner makes the dialog centre on
        // screen.
        viewModel.ShowLoginDialog = serverUrl => DalleVanLoginDialog.Show(
            Window.GetWindow(this), auth, serverUrl);
        // Returns true only for Yes; any other result counts as declining.
        viewModel.Confirm = message =>
            AppMessageBox.Show(message, "پارسیان اندروید", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        viewModel.ShowResult = message =>
            AppMessageBox.Show(message, "بروزرسانی اطلاعات پارسیان اندروید", MessageBoxButton.OK, MessageBoxImage.Information);
        // The same auth service is passed to both dialogs, so a login done here is what the token
        // window then uses.
        viewModel.ShowCrmTokens = () => CrmTokenWindow.Show(Window.GetWindow(this), auth);

        this.DataContext = viewModel;
    }

    /// <summary>
    /// Shows only static text; it reads no settings or view model state.
    /// </summary>
    private void Help_Click(object sender, RoutedEventArgs e)
    {
        AppMessageBox.Show(
            "• با همان نام کاربری و کلمهٔ عبور پنل پارسیان اندروید (حساب شرکت) وارد شوید. این برنامه حساب را به کامپیوتر قفل نمی‌کند و ورود از اینجا روی پنل ویندوزی اثری ندارد.\n" +
            "• «بروزرسانی اطلاعات پارسیان اندروید» این داده‌ها را از نرم‌افزار حسابداری می‌خواند و یکجا به سرور می‌فرستد تا ویزیتورها و اپ موبایل شرکت آن را ببینند — دقیقاً مثل بخش بروزرسانی پنل ویندوزی: کالا و گروه کالا، کارت حساب اشخاص (کامل)، فروش ده روز اخیر، و سربرگ و ردیف فاکتورها.\n" +
            "• همهٔ کالاها و خدمات (از همهٔ انبارها) ارسال می‌شوند تا ردیف‌های خدماتی فاکتورها هم کالای متناظر داشته باشند.\n" +
            "• حساب‌های بدهکاران/بستانکاران/صندوق/فروش از تنظیمات حساب‌های نرم‌افزار حسابداری خوانده می‌شوند؛ فاکتورها فقط از نوع فروش، خرید و برگشت از فروش.\n" +
            "• «توکن پنل وب CRM»: فهرست توکن‌های شرکت را نشان می‌دهد. آخرین توکن ساخته‌شده در این کامپیوتر نگه داشته می‌شود و هر بار با «کپی توکن» کپی می‌شود — فقط وقتی توکنی نیست یا لغو شده، توکن جدید بسازید (توکن قبلی CRM لغو می‌شود). توکن را در پنل وب CRM ثبت کنید. توکن از پنل نمایندگان هم قابل دریافت است.\n" +
            "• سرور بین دو بروزرسانی هر نوع داده فاصلهٔ زمانی دارد؛ اگر زود دوباره بزنید، آن نوع «ذخیره نشد» با دلیلش نمایش داده می‌شود.\n" +
            "• فهرست، نتیجهٔ آخرین ارسال هر نوع داده را نشان می‌دهد (سبز = ارسال شد، قرمز = خطا).",
            "راهنمای اتصال پارسیان اندروید",
            MessageBoxButton.OK,
            MessageBoxImage.Information);
    }
}
