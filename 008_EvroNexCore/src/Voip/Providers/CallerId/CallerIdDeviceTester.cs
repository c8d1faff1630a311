/*
 * Runs the device bridge executable from the application folder as a hidden child process and
 * turns its first meaningful JSON line on standard output into a test result. TestAsync starts the
 * bridge and reads lines until Interpret returns a result, the stream ends, or the time limit or
 * caller cancellation fires. Interpret returns null for lines that do not settle the outcome, so
 * the loop keeps reading. Every failure becomes a result with Ok false and a message rather than
 * an exception, and the finally block shuts the bridge down on every path once it was started.
 */
using System.Diagnostics;
using System.IO;
using System.Text.Json;

namespace EvroNex.Core.Voip.Providers.CallerId;

/// <summary>نتیجۀ تست اتصال دستگاه.</summary>
public sealed class CallerIdTestResult
{
    /// <summary>True اگر دستگاه فعال بود و خط(ی) اعلام کرد.</summary>
    public bool Ok { get; init; }

    /// <summary>تعداد خطوطی که دستگاه اعلام کرده.</summary>
    public int Lines { get; init; }

    /// <summary>پیام آماده برای نمایش در تنظیمات.</summary>
    public string Message { get; init; } = "";
}

/// <summary>
/// تست فعال اتصال دستگاه کالر آیدی.
///
/// این تست مستقل از وضعیتِ <see cref="CallerIdProvider"/> است: پل را جدا اجرا می‌کند و جواب دستگاه را می‌گیرد.
/// </summary>
public static class CallerIdDeviceTester
{
    private const string BridgeFolderName = "CallerIdBridge";
    private const string BridgeExeName = "EvroNex.CallerIdBridge.exe";
    /// <summary>
    /// Limit for the whole read loop, not for each line.
    /// </summary>
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(40);

    /// <summary>پل را جدا، سپس جواب دستگاه را گزارش می‌کند. پل بعد از تست همیشه بسته می‌شود.</summary>
    public static async Task<CallerIdTestResult> TestAsync(CancellationToken cancellationToken = default)
    {
        var folder = Path.Combine(AppContext.BaseDirectory, BridgeFolderName);
        var exe = Path.Combine(folder, BridgeExeName);
        // Without the executable nothing is started and the result has Ok false and zero lines.
        if (!File.Exists(exe))
        {
            return new CallerIdTestResult
            {
                Message = "پل دستگاه پیدا نشد. نسخهٔ نصب‌شده کامل نیست — برنامه را بروزرسانی کنید."
            };
        }

        var startInfo = new ProcessStartInfo
        {
            FileName = exe,
            WorkingDirectory = folder,
            RedirectStandardOutput = true,
            RedirectStandardInput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
            CreateNoWindow = true,
        };

        Process? bridge = null;
        try
        {
            bridge = Process.Start(startInfo);
            if (bridge is null)
            {
                return new CallerIdTestResult { Message = "اجرای پل دستگاه ممکن نشد." };
            }

            // Linking lets either the caller's token or the 40-second limit stop the wait; both
            // end in the same "no response" result.
            using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            timeoutCts.CancelAfter(Timeout);

            while (!timeoutCts.IsCancellationRequested)
            {
                string? line;
                try
                {
                    // ReadLineAsync here takes no token, so WaitAsync is what lets cancellation
                    // stop the wait; the bridge is then stopped in the finally block.
                    line = await bridge.StandardOutput.ReadLineAsync().WaitAsync(timeoutCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException) when (timeoutCts.IsCancellationRequested)
                {
                    break;
                }

                if (line is null)
                {
                    break; // خود پل قبل از جواب دادن بسته شده.
                }

                // Malformed or non-final lines yield null, so reading continues with the next
                // line.
                var interpreted = Interpret(line);
                if (interpreted is not null)
                {
                    return interpreted;
                }
            }

            return new CallerIdTestResult
            {
                Message = "دستگاه در مهلت مقرر پاسخ نداد. اتصال USB و نصب درایور را بررسی کنید.",
            };
        }
        catch (Exception exception)
        {
            // The finally block still runs, so the bridge is stopped even after an exception here.
            return new CallerIdTestResult { Message = "خطا در اجرای تست: " + exception.Message };
        }
        finally
        {
            TerminateQuietly(bridge);
        }
    }

    /// <summary>پیام‌هایِ پل را جمع‌بندی می‌کند؛ <c>null</c> یعنی هنوز نتیجه‌ای نیست.</summary>
    private static CallerIdTestResult? Interpret(string json)
    {
        try
        {
            using var document = JsonDocument.Parse(json);
            var root = document.RootElement;
            // A missing or non-string "type" gives null, which is treated like any other
            // non-"ready" line.
            var type = root.TryGetProperty("type", out var typeElement) ? typeElement.GetString() : null;

            if (type == "error")
            {
                var raw = root.TryGetProperty("raw", out var r) ? r.GetString() : null;
                return new CallerIdTestResult { Message = "خطای دستگاه: " + (raw ?? "نامشخص") };
            }

            if (type != "ready")
            {
                return null;
            }

            var lines = root.TryGetProperty("duration", out var d) && d.TryGetInt32(out var n) ? n : 0;
            return lines > 0
                ? new CallerIdTestResult
                {
                    Ok = true,
                    Lines = lines,
                    Message = $"دستگاه متصل است و {lines} خط اعلام کرد.",
                }
                : new CallerIdTestResult
                {
                    Lines = 0,
                    Message = "دستگاه پاسخ داد ولی هیچ خطی اعلام نکرد. کابل خط تلفن را بررسی کنید؛ گاهی قطع و وصل کابل USB لازم است.",
                };
        }
        catch
        {
            return null; // خط نامفهوم: کنار بگذار و صبر کن.
        }
    }

    private static void TerminateQuietly(Process? bridge)
    {
        if (bridge is null)
        {
            return;
        }

        try
        {
            if (!bridge.HasExited)
            {
                // Closing standard input gives the bridge a chance to exit by itself before the
                // 3000 ms wait ends in a forced kill of its whole process tree.
                bridge.StandardInput.Close();
                if (!bridge.WaitForExit(3000))
                {
                    bridge.Kill(entireProcessTree: true);
                }
            }
        }
        catch
        {
            // ignored
        }

        // Disposal happens even if the shutdown steps above threw.
        bridge.Dispose();
    }
}
