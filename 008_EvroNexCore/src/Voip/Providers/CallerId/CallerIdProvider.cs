using System.Diagnostics;
using System.Text.Json;
using EvroNex.Core.Settings;
using EvroNex.Core.Voip.Abstractions;
using EvroNex.Core.Voip.Models;

namespace EvroNex.Core.Voip.Providers.CallerId;

/// <summary>
/// ارائه‌دهندهٔ دستگاه کالر آیدی USB.
///
/// کار با دستگاه را یک پروسهٔ جداگانهٔ پل به نام <c>EvroNex.CallerIdBridge</c> انجام می‌دهد؛
/// این کلاس پل را اجرا می‌کند و پیام‌های JSON آن را از خروجی استاندارد می‌خواند.
/// </summary>
public class CallerIdProvider : ITelephonyProvider, IDisposable
{
    public const string ProviderName = "CallerId";
    private const string BridgeFolderName = "CallerIdBridge";
    private const string BridgeExeName = "EvroNex.CallerIdBridge.exe";

    private readonly CallerIdSection _settings;
    private Process? _bridge;
    private CancellationTokenSource? _cts;
    private bool _connected;
    private string? _lastStderrLine;

    public CallerIdProvider(CallerIdSection settings)
    {
        _settings = settings;
    }

    public string Name => ProviderName;
    public string DisplayName => "دستگاه کالر آیدی";
    public bool IsConnected => _connected;

    public event EventHandler<CallEvent>? CallEventReceived;
    public event EventHandler<bool>? ConnectionStateChanged;
    public event EventHandler<string>? Log;

    // ------------- شروع / پایان -------------

    public Task StartAsync(CancellationToken cancellationToken)
    {
        // دو بار همزمان «استارت» هرگز دو نمونه پل نسازد: روی پل زندهٔ قبلی دستگاه را دوباره لمس نکن.
        if (_bridge is { HasExited: false })
        {
            return Task.CompletedTask;
        }

        var folder = Path.Combine(AppContext.BaseDirectory, BridgeFolderName);
        var exe = Path.Combine(folder, BridgeExeName);
        if (!File.Exists(exe))
        {
            // اگر این خطا دیده شود، یعنی نصب‌کننده پوشهٔ پل را در بستهٔ نهایی به‌درستی کپی نکرده.
            RaiseLog($"پل دستگاه کالر آیدی پیدا نشد. نسخهٔ نصب‌شده قدیمی است و فایل {BridgeExeName} را ندارد — برنامه را بروزرسانی کنید. مسیر: {exe}");
            return Task.CompletedTask;
        }

        // پشتوانه در برابر وضعیت خراب: اگر نمونه‌ای از همین پل از اجرای قبلی زنده مانده، پل جدید
        // روی دستگاهِ در حال استفاده هرگز تماسی نمی‌گیرد.
        KillLeftoverBridges();

        // Linked to the caller's token so StopAsync and the caller can both end the read loop.
        _cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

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

        try
        {
            _bridge = Process.Start(startInfo);
        }
        catch (Exception exception)
        {
            RaiseLog("اجرای پل دستگاه کالر آیدی ناموفق بود: " + exception.Message);
            return Task.CompletedTask;
        }

        if (_bridge is null)
        {
            RaiseLog("اجرای پل دستگاه کالر آیدی ناموفق بود.");
            return Task.CompletedTask;
        }

        _lastStderrLine = null;
        _bridge.ErrorDataReceived += (_, e) =>
        {
            if (!string.IsNullOrWhiteSpace(e.Data))
            {
                _lastStderrLine = e.Data;
            }
        };
        _bridge.BeginErrorReadLine();

        RaiseLog("پل دستگاه کالر آیدی اجرا شد (مدل: " + _settings.DeviceModel + ").");
        // The read loop runs in the background; StartAsync returns before the device has reported
        // ready.
        _ = Task.Run(() => ReadLoopAsync(_cts.Token), _cts.Token);
        return Task.CompletedTask;
    }

    /// <summary>اگر نمونه‌ای از همین پل از اجرای قبلی مانده، ببند — وگرنه پل جدید روی دستگاه در حال استفاده می‌افتاد.</summary>
    private static void KillLeftoverBridges()
    {
        try
        {
            foreach (var stale in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(BridgeExeName)))
            {
                using (stale)
                {
                    try
                    {
                        if (!stale.HasExited)
                        {
                            stale.Kill(entireProcessTree: true);
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
        }
        catch
        {
            // ignored
        }
    }

    // ------------- خواندن پیام‌های پل -------------

    private async Task ReadLoopAsync(CancellationToken ct)
    {
        var reader = _bridge!.StandardOutput;
        try
        {
            while (!ct.IsCancellationRequested)
            {
                // ReadLineAsync is not given the token, so cancellation takes effect only when a
                // line arrives or the stream closes.
                var line = await reader.ReadLineAsync().ConfigureAwait(false);
                if (line is null)
                {
                    break;
                }

                if (!string.IsNullOrWhiteSpace(line))
                {
                    HandleBridgeLine(line);
                }
            }
        }
        catch (Exception exception) when (!ct.IsCancellationRequested)
        {
            RaiseLog("خطا در خواندن از پل دستگاه: " + exception.Message);
        }

        // Whatever ended the loop, the provider reports itself disconnected.
        SetConnected(false);

        // علت بسته‌شدن پل را، در صورت امکان، از کد خروج و خروجی خطای آن بفهمیم
        // تا در گزارش «ارتباط قطع شد» تنها چیزی نباشد که کاربر می‌بیند.
        string reason = "";
        try
        {
            if (_bridge is { HasExited: true } exitedBridge)
            {
                reason = " (کد خروج: " + exitedBridge.ExitCode + ")";
                // Stderr is drained in the background while running; waiting here lets the last
                // lines arrive before the latest one is reported.
                exitedBridge.WaitForExit();
                var stderr = _lastStderrLine;
                if (!string.IsNullOrWhiteSpace(stderr))
                {
                    reason += " خطا: " + stderr.Trim();
                }
            }
            else if (ct.IsCancellationRequested)
            {
                reason = " (به‌درخواست برنامه)";
            }
        }
        catch
        {
            // ignore
        }

        RaiseLog("ارتباط با پل دستگاه کالر آیدی قطع شد." + reason);
    }

    private void HandleBridgeLine(string line)
    {
        string type;
        string? caller;
        int lineNumber;

        try
        {
            using var document = JsonDocument.Parse(line);
            var root = document.RootElement;
            type = root.TryGetProperty("type", out var t) ? t.GetString() ?? "" : "";
            caller = root.TryGetProperty("caller", out var c) ? c.GetString() : null;
            // A missing or non-integer "line" becomes line 0, which then goes through the
            // enabled-line check like any other.
            lineNumber = root.TryGetProperty("line", out var l) && l.TryGetInt32(out var n) ? n : 0;
        }
        catch
        {
            RaiseLog("پیام نامفهوم از پل دستگاه: " + line);
            return;
        }

        switch (type)
        {
            case "ready":
                SetConnected(true);
                // The document is parsed a second time here to read "duration", which carries the
                // line count for "ready" messages.
                var lineCount = TryGetInt(line, "duration"); // پل تعداد خطوط را در duration می‌گذارد
                RaiseLog(lineCount > 0
                    ? $"دستگاه کالر آیدی آماده است (تعداد خطوط: {lineCount})."
                    : "دستگاه کالر آیدی پاسخ داد ولی هیچ خطی اعلام نکرد — کابل خط تلفن و اتصال USB را بررسی کنید.");
                break;

            case "error":
                SetConnected(false);
                RaiseLog("خطای دستگاه کالر آیدی: " + line);
                break;

            case "device_down":
                SetConnected(false);
                RaiseLog("ارتباط دستگاه کالر آیدی قطع شد.");
                break;

            case "incoming":
                // بدون شمارهٔ تماس‌گیرنده، تماسی ساخته نمی‌شود.
                if (string.IsNullOrWhiteSpace(caller))
                {
                    break;
                }

                // Calls on disabled lines are dropped before any record or timer exists, so their
                // later ring, answered and ended messages find nothing.
                if (!_settings.IsLineEnabled(lineNumber))
                {
                    RaiseLog($"تماس روی خط {lineNumber} نادیده گرفته شد (این خط در تنظیمات فعال نیست).");
                    break;
                }

                EmitCall(caller!, lineNumber);
                break;

            case "ring":
                // هر زنگ، تایمر سکوتِ تماسِ همان خط را دوباره شروع می‌کند.
                if (!_settings.IsLineEnabled(lineNumber))
                {
                    break;
                }

                RaiseLog($"زنگ روی خط {lineNumber}…");
                RestartSilenceTimer(lineNumber);
                break;

            case "answered":
                if (!_settings.IsLineEnabled(lineNumber))
                {
                    break;
                }

                RaiseLog($"گوشی خط {lineNumber} برداشته شد.");
                EmitLifecycle(lineNumber, "call_answered", status: "answered");
                break;

            case "ended":
                if (!_settings.IsLineEnabled(lineNumber))
                {
                    break;
                }

                RaiseLog($"تماس خط {lineNumber} پایان یافت.");
                // For "ended" the same "duration" field carries the call length in seconds.
                EmitLifecycle(lineNumber, "call_ended", durationSeconds: TryGetInt(line, "duration"));
                break;

            case "line_down":
                // خط قطع شده؛ تماس احتمالی روی آن پایان می‌یابد.
                if (!_settings.IsLineEnabled(lineNumber))
                {
                    break;
                }

                RaiseLog($"خط {lineNumber} قطع است.");
                // No status is sent because the call may have ended without ever being answered.
                EmitLifecycle(lineNumber, "call_ended"); // status داده نمی‌شود: ممکن است تماسی باشد که بی‌پاسخ بوده
                break;

            case "system":
                // از پیام‌های داخلی پل فقط «already running» اهمیت دارد.
                if (line.Contains("already running", StringComparison.OrdinalIgnoreCase))
                {
                    SetConnected(false);
                    RaiseLog("دستگاه در اختیار برنامهٔ دیگری است (مثلاً نرم‌افزار سازندهٔ دستگاه). آن برنامه را ببندید تا تماس‌ها اینجا دریافت شوند.");
                }
                break;
        }
    }

    // ------------- تولید رویدادهای CRM -------------

    private void EmitCall(string caller, int lineNumber)
    {
        // One id serves as both LinkedId and UniqueId, so all later events for this call group
        // under it.
        var id = Guid.NewGuid().ToString("N");

        // اگر برای همین خط تماس قبلی مانده (مثلاً رویدادِ پایان به هر دلیلی نیامده)،
        // رکورد و تایمر آن را جایگزین کن.
        lock (_callsLock)
        {
            // A leftover call on the same line is replaced silently; its timer is disposed so it
            // cannot end the new call.
            if (_activeCalls.TryGetValue(lineNumber, out var old))
            {
                old.SilenceTimer?.Dispose();
            }

            _activeCalls[lineNumber] = new ActiveCall { Id = id, Caller = caller };
        }
        RestartSilenceTimer(lineNumber);

        CallEventReceived?.Invoke(this, new CallEvent
        {
            EventType = "call_ringing",
            LinkedId = id,
            UniqueId = id,
            Direction = "incoming",
            CallerNumber = caller,
            Extension = _settings.ExtensionForLine(lineNumber),
            Status = "ringing",
            RawEvent = new Dictionary<string, string>
            {
                ["source"] = "CallerIdDevice",
                ["device_model"] = _settings.DeviceModel,
                ["line"] = lineNumber.ToString(),
            },
        });
    }

    private void EmitLifecycle(int lineNumber, string eventType, string? status = null, int durationSeconds = 0)
    {
        ActiveCall call;
        lock (_callsLock)
        {
            if (!_activeCalls.TryGetValue(lineNumber, out var existing))
            {
                // Events for lines with no tracked call send nothing to the CRM.
                return; // تماسی خارج از رهگیری برنامه.
            }

            call = existing;
            // Answering stops the silence timer, so a later silence never marks an answered call
            // as no_answer.
            if (eventType == "call_answered")
            {
                // از این پس سکوتِ زنگ، تماسِ برداشته‌شده را پایان نمی‌دهد.
                call.Answered = true;
                call.SilenceTimer?.Dispose();
                call.SilenceTimer = null;
            }
            else if (eventType == "call_ended")
            {
                call.SilenceTimer?.Dispose();
                // Removing the record makes a second end event for the same call a no-op.
                _activeCalls.Remove(lineNumber);
            }
        }

        var raw = new Dictionary<string, string>
        {
            ["source"] = "CallerIdDevice",
            ["device_model"] = _settings.DeviceModel,
            ["line"] = lineNumber.ToString(),
        };
        if (durationSeconds > 0)
        {
            raw["duration_seconds"] = durationSeconds.ToString();
        }

        // Raised outside the lock so handlers cannot block or re-enter call tracking.
        CallEventReceived?.Invoke(this, new CallEvent
        {
            EventType = eventType,
            LinkedId = call.Id,
            UniqueId = call.Id,
            Direction = "incoming",
            CallerNumber = call.Caller, // پایان را با کالرِ خودِ تماس می‌فرستیم نه با کالرِ احتمالاً دیگری روی همان خط
            Extension = _settings.ExtensionForLine(lineNumber),
            Status = status,
            RawEvent = raw,
        });
    }

    /// <summary>
    /// تایمر سکوتِ تماسِ بازِ برداشته‌نشدهٔ همان خط را از نو شروع می‌کند. دستگاه برای تماس بی‌جواب
    /// رویداد پایان نمی‌فرستد، پس انقضای تایمر به‌معنی پایانِ بی‌پاسخِ همان تماس است.
    /// </summary>
    private void RestartSilenceTimer(int lineNumber)
    {
        lock (_callsLock)
        {
            if (!_activeCalls.TryGetValue(lineNumber, out var call) || call.Answered)
            {
                return;
            }

            call.SilenceTimer?.Dispose();
            // The call id is captured so a late tick for a replaced call on the same line can be
            // told apart in OnRingSilence.
            call.SilenceTimer = new Timer(_ => OnRingSilence(lineNumber, call.Id), null, RingSilenceTimeout, Timeout.InfiniteTimeSpan);
        }
    }

    private void OnRingSilence(int lineNumber, string callId)
    {
        lock (_callsLock)
        {
            if (!_activeCalls.TryGetValue(lineNumber, out var call) || call.Answered || call.Id != callId)
            {
                return; // بین انقضای تایمر و اجرای این callback، تماس عوض یا برداشته شده.
            }
        }

        RaiseLog($"تماس خط {lineNumber} بی‌پاسخ ماند (دستگاه برای تماس بی‌جواب رویداد پایان نمی‌فرستد).");
        // Here EmitLifecycle checks again under the lock, so an end arriving between the two
        // checks still produces only one call_ended.
        EmitLifecycle(lineNumber, "call_ended", status: "no_answer");
    }

    private static int TryGetInt(string json, string property)
    {
        try
        {
            using var document = JsonDocument.Parse(json);
            return document.RootElement.TryGetProperty(property, out var value) && value.TryGetInt32(out var n) ? n : 0;
        }
        catch
        {
            return 0;
        }
    }

    private void SetConnected(bool value)
    {
        // Only real changes raise ConnectionStateChanged; repeated ready or down messages stay
        // silent.
        if (_connected == value)
        {
            return;
        }

        _connected = value;
        ConnectionStateChanged?.Invoke(this, value);
    }

    // ------------- فرمان‌های خروجی و پایان -------------

    public Task StopAsync()
    {
        // Cancel first so the read loop treats the coming stream close as requested, not as an
        // error.
        _cts?.Cancel();
        TerminateBridge();
        SetConnected(false);
        ClearActiveCalls();
        // Nulling the fields lets a later StartAsync create a fresh bridge and token source.
        _bridge?.Dispose();
        _bridge = null;
        _cts?.Dispose();
        _cts = null;
        return Task.CompletedTask;
    }

    private void TerminateBridge()
    {
        try
        {
            if (_bridge is { HasExited: false })
            {
                _bridge.StandardInput.Close(); // پل با بسته شدن ورودی خودش را می‌بندد
                if (!_bridge.WaitForExit(3000))
                {
                    _bridge.Kill(entireProcessTree: true);
                }
            }
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// هیچ دستگاه کالر آیدی نمی‌تواند تماس برقرار کند؛ صریحاً پشتیبانی‌نشده اعلام می‌کنیم.
    /// </summary>
    public Task<CommandResult> ExecuteCommandAsync(AgentCommand command, CancellationToken cancellationToken)
    {
        return Task.FromResult(new CommandResult
        {
            Success = false,
            Error = "دستگاه کالر آیدی از اجرای دستور (مثل تماس از راه دور) پشتیبانی نمی‌کند.",
        });
    }

    private void RaiseLog(string message)
    {
        Log?.Invoke(this, message);
    }

    /// <summary>مهلت سکوت پس از آخرین زنگ تا اعلام تماس بی‌پاسخ.</summary>
    private static readonly TimeSpan RingSilenceTimeout = TimeSpan.FromSeconds(12);

    /// تماس‌های در حال پایش، به ازای هر خط؛ دسترسی فقط با همین قفل.
    private readonly Dictionary<int, ActiveCall> _activeCalls = new();

    private readonly object _callsLock = new();

    public void Dispose()
    {
        _cts?.Cancel();
        TerminateBridge();
        SetConnected(false);
        ClearActiveCalls();
        _bridge?.Dispose();
        // Unlike StopAsync, the fields are not set to null here.
        _cts?.Dispose();
    }

    private void ClearActiveCalls()
    {
        lock (_callsLock)
        {
            foreach (var call in _activeCalls.Values)
            {
                call.SilenceTimer?.Dispose();
            }

            _activeCalls.Clear();
        }
    }

    /// <summary>تماس در حال پایشِ یک خط.</summary>
    private sealed class ActiveCall
    {
        public string Id { get; init; } = "";
        public string Caller { get; init; } = "";
        public bool Answered { get; set; }
        public Timer? SilenceTimer { get; set; }
    }
}
