/*
 * Asks a version server whether a newer build exists and, if the user agrees, hands over to a
 * downloaded updater. CheckForUpdatesAsync sends the current version and the fixed serial to the
 * check endpoint. Any status other than 200 ends quietly, while a 200 brings up a yes/no prompt.
 * RunUpdaterAsync then fetches the three updater files into the startup folder through
 * DownloadFileAsync, starts the executable with fixed arguments and exits the application. Errors
 * during the check are swallowed, but a failed download shows an error box.
 */
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CyviTec.WebService;
using BrateRio.Helpers;

namespace BrateRio.Services;

/// <summary>
/// بررسی بروزرسانی مستقل نسخه CRM.
/// </summary>
public static class AppUpdateService
{
    private static string VersionCheckBaseUrl => Properties.Settings.Default.UpdateServerUrl;
    private const string Serial = "BrateRio";

    private static string UpdaterBaseUrl => Properties.Settings.Default.UpdaterDownloadUrl;
    private const string UpdaterArgs = "BrateRioAccConnector Upgrade";

    public static async Task CheckForUpdatesAsync()
    {
        try
        {
            var currentVersion = GlobalUtilsCrm.GetVersion();
            // The version is escaped because it becomes a single path segment of the request URL.
            var response = await RestApi.With().RunService<object>(
                RESTType.RestType_GET,
                VersionCheckBaseUrl,
                $"api/Tools/CheckVersion/{Serial}/{Uri.EscapeDataString(currentVersion)}");

            // Only status 200 is read as an available update, so every other code, including
            // failures, ends the check with no message.
            if (response.StatusCode != 200)
                return;

            var nowMessage =
                $"نسخه جدیدی از برنامه آماده است. برنامه بسته و بروزرسانی می‌شود، ادامه می‌دهید؟";
            if (XtraMessageBox.Show(nowMessage, "بروزرسانی موجود است", MessageBoxButtons.YesNo, MessageBoxIcon.Information)
                != DialogResult.Yes)
            {
                return;
            }

            await RunUpdaterAsync();
        }
        catch
        {
            // خطای بررسی نسخه — بی‌صدا عبور می‌کنیم
        }
    }

    private static async Task RunUpdaterAsync()
    {
        var appDir = Application.StartupPath.TrimEnd('\\');
        // The random number is appended as a query string, so each download URL differs from one
        // run to the next.
        var rnd = new Random().Next(111111, 999999);
        var ss = rnd.ToString();

        // The && operators short-circuit, so the first failed download skips the rest, and files
        // already written stay on disk.
        var ok = await DownloadFileAsync(UpdaterBaseUrl + "Updater.exe?" + ss, Path.Combine(appDir, "Updater.exe"))
                 && await DownloadFileAsync(UpdaterBaseUrl + "Updater.dll?" + ss, Path.Combine(appDir, "Updater.dll"))
                 && await DownloadFileAsync(UpdaterBaseUrl + "Updater.runtimeconfig.json?" + ss, Path.Combine(appDir, "Updater.runtimeconfig.json"));

        if (!ok)
        {
            XtraMessageBox.Show(
                "دریافت فایل بروزرسانی ناموفق بود، اتصال اینترنت را بررسی کنید",
                "خطا",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return;
        }

        Process.Start(new ProcessStartInfo
        {
            FileName = Path.Combine(appDir, "Updater.exe"),
            Arguments = UpdaterArgs,
            WorkingDirectory = appDir,
            UseShellExecute = true
        });
        // Exit follows Process.Start at once, and the application does not wait for the updater.
        Application.Exit();
    }

    /// <summary>
    /// Any exception, whether from the network or the file write, gives false. An existing file at
    /// outputPath is overwritten.
    /// </summary>
    private static async Task<bool> DownloadFileAsync(string url, string outputPath)
    {
        try
        {
            using var http = new HttpClient();
            var data = await http.GetByteArrayAsync(url);
            File.WriteAllBytes(outputPath, data);
            return true;
        }
        catch
        {
            return false;
        }
    }
}
