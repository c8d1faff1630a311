/*
 * Shows the live state of AgentEngine by subscribing to its status, log and call-event events in
 * the constructor and removing those handlers in Dispose. Each handler posts its work to the UI
 * dispatcher with BeginInvoke, so the bound properties and collections change only on that thread.
 * RefreshFromEngine copies the engine's flags into observable properties and derives the provider
 * text, heartbeat age and overall status from them. A one-second timer keeps the heartbeat age
 * current between status events. Log lines and call rows are kept newest first and trimmed to
 * fixed caps.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EvroNex.Core.Voip;
using EvroNex.Core.Voip.Models;

namespace EvroNex.App.ViewModels.Voip;

/// <summary>
/// ViewModel اصلی صفحهٔ وضعیت VoIP: همهٔ وضعیت وصل‌بودن را در یک جا
/// (دستگاه، هسته، CRM مقصد) نشان می‌دهد و رخدادهای تماس و لاگ زندهٔ
/// هسته را می‌نمایاند.
/// </summary>
public partial class VoipStatusViewModel : ObservableObject, IDisposable
{
    private readonly AgentEngine _engine;
    private readonly Dispatcher _dispatcher;
    private const int MaxLogLines = 200;
    private const int MaxEventRows = 100;

    [ObservableProperty] private bool _isRunning;
    [ObservableProperty] private bool _providerConnected;
    [ObservableProperty] private bool _cloudReachable;
    [ObservableProperty] private string _providerStatusText = "";
    [ObservableProperty] private string _providerDisplayName = "-";
    [ObservableProperty] private string _heartbeatAgoText = "هنوز heartbeat ارسال نشده";
    [ObservableProperty] private string _overallStatusText = "متوقف";
    [ObservableProperty] private string _overallStatusBrush = "#9E9E9E";

    private readonly DispatcherTimer _heartbeatTimer;

    public ObservableCollection<CallEventRow> CallEvents { get; } = new();
    public ObservableCollection<string> LogLines { get; } = new();

    public VoipStatusViewModel(AgentEngine engine)
    {
        _engine = engine;
        // When Application.Current is null, the dispatcher of the constructing thread is used
        // instead.
        _dispatcher = System.Windows.Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;

        _engine.StatusChanged += OnStatusChanged;
        _engine.Log += OnLog;
        _engine.CallEventReceived += OnCallEventReceived;

        // Runs before the timer starts so the bound properties match the engine from the first
        // display.
        RefreshFromEngine();

        // The timer is bound to the same dispatcher, so each tick sets properties on the UI
        // thread.
        _heartbeatTimer = new DispatcherTimer(DispatcherPriority.Background, _dispatcher)
        {
            Interval = TimeSpan.FromSeconds(1)
        };
        _heartbeatTimer.Tick += (_, _) => UpdateHeartbeatText();
        _heartbeatTimer.Start();
    }

    [RelayCommand]
    private async Task ToggleRunningAsync()
    {
        if (_engine.IsRunning)
        {
            await _engine.StopAsync();
        }
        else
        {
            try
            {
                await _engine.StartAsync();
            }
            catch (InvalidOperationException ex)
            {
                // نبودن پیکربندی فعال یا دستگاه خطای قابل انتظار است، نه
                // استثنای خام به دیسپچر (وگرنه کل برنامه کرش می‌کند).
                LogLines.Insert(0, $"{DateTime.Now:HH:mm:ss}  {ex.Message}");
            }
        }

        // Refreshes right after a start or stop, including after a caught start failure, instead
        // of waiting for StatusChanged.
        RefreshFromEngine();
    }

    private void OnStatusChanged(object? sender, EventArgs e) =>
        _dispatcher.BeginInvoke(RefreshFromEngine);

    private void OnLog(object? sender, string message)
    {
        _dispatcher.BeginInvoke(() =>
        {
            LogLines.Insert(0, $"{DateTime.Now:HH:mm:ss}  {message}");
            // New lines go in at index 0, so trimming from the end drops the oldest; with 200
            // lines present, the next insert removes exactly one.
            while (LogLines.Count > MaxLogLines)
            {
                LogLines.RemoveAt(LogLines.Count - 1);
            }
        });
    }

    /// <summary>
    /// هر تماس فقط یک سطر دارد؛ رخدادهای بعدی همان CallId سطر موجود را
    /// به‌روز می‌کنند.
    /// </summary>
    private void OnCallEventReceived(object? sender, CallEvent callEvent)
    {
        _dispatcher.BeginInvoke(() =>
        {
            var row = CallEventRow.FromCallEvent(callEvent);
            // A row with a blank CallId is never matched against existing rows and is always
            // inserted as a new one.
            if (!string.IsNullOrWhiteSpace(row.CallId))
            {
                var existing = CallEvents.FirstOrDefault(r => r.CallId == row.CallId);
                if (existing is not null)
                {
                    // سطر همان CallId در جای خودش به‌روز می‌شود.
                    existing.ApplyUpdate(callEvent);
                    return;
                }
            }
            CallEvents.Insert(0, row);
            // Only newly inserted rows can push the count past the cap; updating an existing row
            // leaves the count unchanged.
            while (CallEvents.Count > MaxEventRows)
            {
                CallEvents.RemoveAt(CallEvents.Count - 1);
            }
        });
    }

    private void RefreshFromEngine()
    {
        IsRunning = _engine.IsRunning;
        ProviderConnected = _engine.ProviderConnected;
        CloudReachable = _engine.CloudReachable;
        ProviderDisplayName = _engine.ProviderDisplayName;
        ProviderStatusText = ProviderDisplayName + (ProviderConnected ? ": وصل" : ": قطع");
        UpdateHeartbeatText();
        UpdateOverallStatus();
    }

    private void UpdateHeartbeatText()
    {
        if (_engine.LastHeartbeatUtc.HasValue)
        {
            // For example, a heartbeat received 90 seconds ago produces the minutes form with the
            // value 1.
            HeartbeatAgoText = FormatAgo(DateTime.UtcNow - _engine.LastHeartbeatUtc.Value);
        }
        else
        {
            HeartbeatAgoText = "هنوز heartbeat ارسال نشده";
        }
    }

    /// <summary>
    /// Under 5 seconds gives the "just now" text, under 60 seconds gives whole seconds, under 60
    /// minutes gives whole minutes, and anything longer gives whole hours. The int cast truncates,
    /// so 119 seconds shows 1 minute.
    /// </summary>
    private static string FormatAgo(TimeSpan ago)
    {
        if (ago.TotalSeconds < 5)
        {
            return "همین الان";
        }

        if (ago.TotalSeconds < 60)
        {
            return $"{(int)ago.TotalSeconds} ثانیه پیش";
        }

        if (ago.TotalMinutes < 60)
        {
            return $"{(int)ago.TotalMinutes} دقیقه پیش";
        }

        return $"{(int)ago.TotalHours} ساعت پیش";
    }

    /// <summary>
    /// The branch order sets priority: stopped wins over everything, then fully connected, then a
    /// provider disconnect. A missing provider is therefore reported even when the cloud is also
    /// unreachable.
    /// </summary>
    private void UpdateOverallStatus()
    {
        if (!IsRunning)
        {
            OverallStatusText = "متوقف";
            OverallStatusBrush = "#9E9E9E";
        }
        else if (ProviderConnected && CloudReachable)
        {
            OverallStatusText = "متصل";
            OverallStatusBrush = "#2E7D32";
        }
        else if (!ProviderConnected)
        {
            OverallStatusText = "قطع از " + ProviderDisplayName;
            OverallStatusBrush = "#C62828";
        }
        else
        {
            // تنها حالتی که ProviderConnected=true اما CloudReachable=false
            // می‌تواند باشد (isRunning در اینجا قطعاً true است)؛ دستگاه واقعاً
            // وصل است ولی مقصد (CRM) پاسخگو نیست.
            OverallStatusText = "قطع از سرور CRM";
            OverallStatusBrush = "#C62828";
        }
    }

    /// <summary>
    /// Stops the timer so no further ticks run. Removing the handlers means the engine no longer
    /// calls into this view model or posts work for it.
    /// </summary>
    public void Dispose()
    {
        _heartbeatTimer.Stop();
        _engine.StatusChanged -= OnStatusChanged;
        _engine.Log -= OnLog;
        _engine.CallEventReceived -= OnCallEventReceived;
    }
}
