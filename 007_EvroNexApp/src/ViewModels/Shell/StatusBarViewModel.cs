/*
 * Keeps a status bar's bound properties current. A one-second dispatcher timer refreshes the
 * Shamsi date-time text, and events from the engine and the busy notifier update the connection
 * and progress properties. Both handlers switch to the dispatcher captured at construction before
 * setting any property. Dispose stops the timer and detaches both handlers.
 */
using System;
using EvroNex.Core.Settings;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CyviTec.Tools;
using EvroNex.Core.Shell;
using EvroNex.Core.Voip;

namespace EvroNex.App.ViewModels.Shell;

public partial class StatusBarViewModel : ObservableObject, IDisposable
{
    private readonly AgentEngine _engine;
    private readonly BusyNotifier _busy;
    private readonly DispatcherTimer _clock;
    /// <summary>
    /// Captured when the object is created, so the handlers marshal to whichever thread constructed
    /// this view model.
    /// </summary>
    private readonly Dispatcher _uiDispatcher = Dispatcher.CurrentDispatcher;

    [ObservableProperty] private string _shamsiDateTime = "";
    [ObservableProperty] private bool _isOnline;
    [ObservableProperty] private bool _showConnectionLight = true;
    [ObservableProperty] private string _connectionText = "قطع";
    [ObservableProperty] private bool _isBusy;
    [ObservableProperty] private string _busyMessage = "";
    /// <summary>
    /// -1 means no known percentage; any negative value makes IsProgressIndeterminate true.
    /// </summary>
    [ObservableProperty] private int _busyPercent = -1;
    
     private readonly AppSettings _settings;
    // property مجازی برای Binding
    public bool IsProgressIndeterminate => BusyPercent < 0;

    /// <summary>
    /// IsProgressIndeterminate is computed, so its change is raised here by hand; for example,
    /// going from -1 to 40 flips it to false.
    /// </summary>
    partial void OnBusyPercentChanged(int value)
    {
        OnPropertyChanged(nameof(IsProgressIndeterminate));
    }

    public StatusBarViewModel(AgentEngine engine, BusyNotifier busy, AppSettings settings)
    {
        _engine = engine;
        _busy = busy;
_settings = settings;
        _engine.StatusChanged += OnEngineStatusChanged;
        _busy.BusyChanged     += OnBusyChanged;

        _clock = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        _clock.Tick += (_, _) => UpdateClock();
        _clock.Start();

        // Fills the clock at once instead of waiting a second for the first tick, and sets the
        // connection state before any StatusChanged event arrives.
        UpdateClock();
        ApplyEngineStatus();
    }

    private void UpdateClock()
    {
        ShamsiDateTime = DateUtils.GetShamsiDateTimeBeauty(DateTime.Now);
    }

    private void OnEngineStatusChanged(object? sender, EventArgs e)
    {
        // Invoke blocks the raising thread until the UI thread has applied the status.
        _uiDispatcher.Invoke(ApplyEngineStatus);
    }

    /// <summary>
    /// A Mode of "None", compared case-insensitively, hides the light and returns early; any other
    /// mode shows the light and uses CloudReachable for both IsOnline and the text.
    /// </summary>
    private void ApplyEngineStatus()
    {
        // در حالت None کلاود اصلاً استفاده نمی‌شود: مسیر اتصال/نور نمایشی ندارد.
        if (string.Equals(_settings.CallTelephony.Mode, "None", StringComparison.OrdinalIgnoreCase))
        {
            IsOnline        = false;
            ShowConnectionLight = false;
            ConnectionText  = "بدون روش تماس";
            return;
        }

        ShowConnectionLight = true;
        IsOnline        = _engine.CloudReachable;
        ConnectionText  = _engine.CloudReachable ? "متصل" : "قطع";
    }

    private void OnBusyChanged(object? sender, BusyStateEventArgs e)
    {
        // All three busy values from one event are set together in a single dispatched call.
        _uiDispatcher.Invoke(() =>
        {
            IsBusy      = e.IsBusy;
            BusyMessage = e.Message;
            BusyPercent = e.Percent;
        });
    }

    public void Dispose()
    {
        // Stops the timer and detaches both handlers so the engine and notifier no longer call
        // into this view model.
        _clock.Stop();
        _engine.StatusChanged -= OnEngineStatusChanged;
        _busy.BusyChanged     -= OnBusyChanged;
    }
}
