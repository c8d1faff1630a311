using System.Diagnostics;
using CyviTec.WebService;

namespace EvroNex.Core.Accounting;

public sealed class UpdateCheckResult
{
    public bool UpdateAvailable { get; init; }
    public string Message { get; init; } = string.Empty;
}

/// <summary>
/// بررسی نسخهٔ جدید EvroNex و سپردن نصب به برنامهٔ بروزرسانی (010، کلید «EvroNex»)، مانند BrateRio.
/// The updater closes EvroNex itself before it replaces the files of its install folder.
/// </summary>
public static class AppUpdateService
{
    private const string Serial = "EvroNex";

    /// <summary>Settings with the code's addresses as defaults; runs and tests point them at this machine.</summary>
    public static string UpdateServerUrl { get; set; } = "http://updates.example/";
    public static string UpdaterDownloadUrl { get; set; } = "http://downloads.example/Downloads/Windows/Updater/";

    /// <summary>
    /// The server answers 200 only when it holds a newer version than <paramref name="currentVersion"/>.
    /// Never throws: an unreachable server reads as no update, with its own message.
    /// </summary>
    public static async Task<UpdateCheckResult> CheckNowAsync(string currentVersion)
    {
        var response = await RestApi.With().RunService<string>(
            RESTType.RestType_GET,
            UpdateServerUrl,
            $"api/Tools/CheckVersion/{Serial}/{Uri.EscapeDataString(currentVersion)}");

        return response.StatusCode switch
        {
            200 => new UpdateCheckResult { UpdateAvailable = true, Message = "نسخهٔ جدیدی از برنامه آماده است." },
            -1 => new UpdateCheckResult { Message = "ارتباط با سرور بروزرسانی برقرار نشد." },
            _ => new UpdateCheckResult { Message = "نسخهٔ برنامه به‌روز است." }
        };
    }

    /// <summary>نصب نسخهٔ جدیدِ اعلام‌شده: به‌روزرسانی فایل‌های فهرست (Upgrade)، همان که BrateRio پس از بررسی نسخه انجام می‌دهد.</summary>
    public static Task InstallNewVersionAsync() => RunUpdaterAsync("Upgrade");

    /// <summary>دریافت بستهٔ کامل برنامه و نصب آن روی پوشهٔ برنامه (Install).</summary>
    public static Task DownloadAndApplyAsync() => RunUpdaterAsync("Install");

    /// <summary>
    /// Fetches the updater's files beside the running program, as BrateRio does, and starts it
    /// with "EvroNex Upgrade|Install". A failed download throws, for the caller to show.
    /// </summary>
    private static async Task RunUpdaterAsync(string operation)
    {
        var appDir = AppContext.BaseDirectory;
        var ss = Random.Shared.Next(111111, 999999).ToString();

        foreach (var file in new[] { "Updater.exe", "Updater.dll", "Updater.runtimeconfig.json" })
        {
            if (!await DownloadFileAsync(UpdaterDownloadUrl + file + "?" + ss, Path.Combine(appDir, file)))
                throw new InvalidOperationException("دریافت فایل بروزرسانی ناموفق بود، اتصال اینترنت را بررسی کنید");
        }

        Process.Start(new ProcessStartInfo
        {
            FileName = Path.Combine(appDir, "Updater.exe"),
            Arguments = $"{Serial} {operation}",
            WorkingDirectory = appDir,
            UseShellExecute = true
        });
    }

    private static async Task<bool> DownloadFileAsync(string url, string outputPath)
    {
        try
        {
            using var http = new HttpClient();
            await File.WriteAllBytesAsync(outputPath, await http.GetByteArrayAsync(url));
            return true;
        }
        catch
        {
            return false;
        }
    }
}
