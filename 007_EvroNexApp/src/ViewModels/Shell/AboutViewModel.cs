/*
 * Backs the about page by exposing fixed application details and running a manual update check
 * through AppUpdateService. CheckUpdateAsync runs the check inside a busy scope and shows the
 * returned message. It goes on only when an update exists and the ConfirmRestart callback returns
 * true, and then passes the install step to RunUpdaterAsync. DownloadUpdateAsync asks the same
 * callback first and then goes straight to the download-and-apply step. SetStatus is the one place
 * that pairs the status text with its brush.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EvroNex.Core;
using EvroNex.Core.Accounting;
using EvroNex.Core.Shell;

namespace EvroNex.App.ViewModels.Shell;

/// <summary>
/// صفحهٔ درباره: نمایش نام و نسخهٔ برنامه و بررسی دستی به‌روزرسانی از
/// سرور.
/// </summary>
public partial class AboutViewModel : ObservableObject
{
    private readonly BusyNotifier _busy;

    public string AppTitle => "سامانهٔ سی آر ام";

    public string Version => AppConstants.Version;

    /// <summary>
    /// تاریخ ثابت و مستقل از <see cref="Version"/>.
    /// </summary>
    public string ReleaseDate => "1405/07/29";

    public string WebsiteUrl => "https://vendor.example/";

    public string SupportPhone => "021-00000000";

    [ObservableProperty] private string _statusText = "";
    [ObservableProperty] private string _statusBrush;
    [ObservableProperty] private bool _updateAvailable;

    public AboutViewModel(BusyNotifier busy)
    {
        _busy = busy;
    }

    /// <summary>پرسش تأیید بستن و نصب؛ true یعنی کاربر موافق است.</summary>
    public Func<string, bool>? ConfirmRestart { get; set; }

    [RelayCommand]
    private async Task CheckUpdateAsync()
    {
        UpdateCheckResult result;
        // The busy scope closes before the result is applied, so the message and the confirmation
        // prompt appear outside it. The install step later opens its own scope in RunUpdaterAsync.
        using (_busy.Begin("در حال بررسی نسخهٔ جدید…"))
        {
            SetStatus("در حال بررسی نسخهٔ جدید…", true);
            result = await AppUpdateService.CheckNowAsync(AppConstants.Version);
        }

        UpdateAvailable = result.UpdateAvailable;
        SetStatus(result.Message, result.UpdateAvailable);
        if (!result.UpdateAvailable)
        {
            return;
        }

        // برنامه فقط با رضایت صریح کاربر بسته و نصب می‌شود.
        if (ConfirmRestart?.Invoke(
            "نسخهٔ جدیدی آماده است. برای نصب، برنامه بسته و پس از بروزرسانی دوباره اجرا می‌شود.\n\nادامه می‌دهید؟") != true)
        {
            return;
        }

        await RunUpdaterAsync(AppUpdateService.InstallNewVersionAsync, "در حال نصب نسخهٔ جدید…");
    }

    [RelayCommand]
    private async Task DownloadUpdateAsync()
    {
        // If ConfirmRestart is unset, the null-conditional call yields null, which is not true, so
        // the download never starts without a callback that agrees.
        if (ConfirmRestart?.Invoke(
            "بستهٔ بروزرسانی دریافت می‌شود و برنامه بسته و دوباره اجرا می‌شود.\n\nادامه می‌دهید؟") != true)
        {
            return;
        }

        await RunUpdaterAsync(AppUpdateService.DownloadAndApplyAsync, "در حال دریافت بستهٔ بروزرسانی…");
    }

    /// <summary>
    /// Runs one update action inside its own busy scope. Any exception from the action is caught
    /// and its message shown with the failure brush, so it never escapes the command.
    /// </summary>
    private async Task RunUpdaterAsync(Func<Task> action, string busyMessage)
    {
        using (_busy.Begin(busyMessage))
        {
            SetStatus(busyMessage, true);
            try
            {
                await action();
            }
            catch (Exception ex)
            {
                SetStatus(ex.Message, false);
            }
        }
    }

    /// <summary>
    /// The flag only picks between the two brush values; an in-progress message is shown with the
    /// same brush as a success.
    /// </summary>
    private void SetStatus(string message, bool ok)
    {
        StatusText = message;
        StatusBrush = ok ? "#2E7D32" : "#C62828";
    }
}
