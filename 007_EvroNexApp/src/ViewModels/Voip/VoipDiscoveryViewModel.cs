/*
 * Backs a PBX discovery screen over the engine's Issabel provider: commands load peers and inbound
 * routes into observable collections, and a live call list mirrors the provider's AMI call
 * tracker. Tracker events can arrive on any thread, so they only set a dirty flag. A 500 ms
 * dispatcher timer then rebuilds Calls on the UI thread. Engine status changes are marshalled to
 * the dispatcher to re-attach the tracker and refresh the status text. Dispose detaches every
 * subscription and stops the timer.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Win32;
using EvroNex.Core.Voip;
using EvroNex.Core.Voip.Providers.IssabelVoip;

namespace EvroNex.App.ViewModels.Voip
{
    /// <summary>
    /// کشف سانترال: داخلی‌ها، مسیرهای ورودی و ردیاب زندهٔ تماس‌ها.
    /// </summary>
    public partial class VoipDiscoveryViewModel : ObservableObject, IDisposable
    {
        private readonly AgentEngine _engine;
        private readonly Dispatcher _dispatcher;
        private readonly DispatcherTimer _refreshTimer;
        private AmiCallTracker? _tracker;
        private volatile bool _dirty;

        public VoipDiscoveryViewModel(AgentEngine engine)
        {
            _engine = engine;
            // Falls back to the current thread's dispatcher when no WPF Application exists, for
            // example when the view model is built outside a running app.
            _dispatcher = System.Windows.Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
            _engine.StatusChanged += OnEngineStatusChanged;

            // Background priority lets a rebuild of the call list wait behind input and rendering
            // work.
            _refreshTimer = new DispatcherTimer(DispatcherPriority.Background, _dispatcher)
            {
                Interval = TimeSpan.FromMilliseconds(500)
            };
            _refreshTimer.Tick += (_, _) => RefreshCallsIfDirty();
            _refreshTimer.Start();

            // Attaching here, and not only on StatusChanged, picks up a tracker that already
            // exists when the screen opens.
            AttachTracker();
            UpdateStatus();
        }

        public ObservableCollection<PbxPeer> Peers { get; } = new();
        public ObservableCollection<PbxRoute> Routes { get; } = new();

        /// <summary>تماس‌های زنده.</summary>
        public ObservableCollection<CallTraceRow> Calls { get; } = new();

        [ObservableProperty]
        private bool _isBusy;

        [ObservableProperty]
        private CallTraceRow? _selectedCall;

        /// <summary>
        /// Set by the view to show a save dialog; returning null or blank cancels saving without a
        /// status message.
        /// </summary>
        public System.Func<string>? PickSavePath { get; set; }

        [ObservableProperty]
        private string _statusText = "";

        /// <summary>خواندن کاتالوگ + وضعیت زنده از سانترال.</summary>
        [RelayCommand]
        private Task LoadPeersAsync()
            => RunAsync("دریافت داخلی‌ها از سانترال…", async provider =>
            {
                var peers = await provider.FetchPeersAsync(CancellationToken.None);
                Peers.Clear();
                foreach (var p in peers) Peers.Add(p);
                // Counts peers whose Status begins with the online label, so statuses that carry
                // extra text after that label are still counted.
                int online = peers.Count(p => p.Status.StartsWith("آنلاین"));
                return $"{peers.Count:N0} داخلی/خط تعریف شده؛ {online:N0} آنلاین.";
            });

        /// <summary>خواندن مسیرهای ورودی از سانترال.</summary>
        [RelayCommand]
        private Task LoadRoutesAsync()
            => RunAsync("دریافت پاسخ خودکار، گروه‌های زنگ و صف‌ها…", async provider =>
            {
                var result = await provider.FetchRoutesAsync(CancellationToken.None);
                Routes.Clear();
                foreach (var r in result.Routes) Routes.Add(r);
                string summary = result.Routes.Count == 0
                    ? "مسیری پیدا نشد."
                    : $"{result.Routes.Count:N0} مسیر دریافت شد.";
                // A provider warning is appended to the summary rather than replacing it, so a
                // partial result still reports its route count.
                return result.Warning is null ? summary : $"{summary} {result.Warning}";
            });

        /// <summary>
        /// ذخیرهٔ رویدادهای خام دریافت‌شده از سانترال در فایل.
        /// </summary>
        [RelayCommand]
        private void SaveRawEvents()
        {
            var provider = _engine.Issabel;
            if (provider is null)
            {
                StatusText = "روش تماس روی VOIP ایزابل نیست.";
                return;
            }
            var events = provider.GetRawEvents();
            if (events.Count == 0)
            {
                StatusText = "هنوز رویدادی از سانترال دریافت نشده است.";
                return;
            }
            var path = PickSavePath?.Invoke();
            // If PickSavePath is unset, path is null and the method returns here.
            if (string.IsNullOrWhiteSpace(path)) return;
            try
            {
                System.IO.File.WriteAllLines(path, events);
                StatusText = $"{events.Count:N0} رویداد خام در فایل ذخیره شد.";
            }
            catch (Exception ex)
            {
                StatusText = "خطا در ذخیرهٔ فایل: " + ex.Message;
            }
        }

        /// <summary>
        /// Shared wrapper for the load commands. It skips the call while another load runs, and
        /// shows the connection status instead when there is no provider or it is disconnected. On
        /// success the action's returned string becomes StatusText, and an exception becomes an
        /// error message. IsBusy is cleared even on failure.
        /// </summary>
        private async Task RunAsync(string busyText, Func<IssabelVoipProvider, Task<string>> action)
        {
            if (IsBusy) return;
            var provider = _engine.Issabel;
            if (provider is null || !_engine.ProviderConnected)
            {
                UpdateStatus();
                return;
            }

            IsBusy = true;
            StatusText = busyText;
            try
            {
                StatusText = await action(provider);
            }
            catch (Exception ex)
            {
                StatusText = "خطا: " + ex.Message;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void OnEngineStatusChanged(object? sender, EventArgs e)
        {
            // StatusChanged may be raised off the UI thread, so tracker swaps and StatusText
            // updates are queued onto the dispatcher.
            _dispatcher.BeginInvoke(() =>
            {
                AttachTracker();
                UpdateStatus();
            });
        }

        // ------- لیست زنده تماس‌ها -------

        private void AttachTracker()
        {
            var tracker = _engine.Issabel?.Tracker;
            // Reference equality makes repeated status events cheap and prevents subscribing twice
            // to the same tracker.
            if (ReferenceEquals(tracker, _tracker)) return;
            if (_tracker is not null) _tracker.SessionChanged -= OnSessionChanged;
            _tracker = tracker;
            if (_tracker is not null) _tracker.SessionChanged += OnSessionChanged;
            // Forces the next timer tick to rebuild Calls from the newly attached tracker.
            _dirty = true;
        }

        // رسیدن رشتهٔ دلخواه (رویداد AMI): فقط علامت کثیف — خود رندر در تایمر
        private void OnSessionChanged(CallSessionView session) => _dirty = true;

        private void RefreshCallsIfDirty()
        {
            if (!_dirty || _tracker is null) return;
            // The flag is cleared before taking the snapshot, so a session change that arrives
            // during the rebuild marks the list dirty again for the next tick.
            _dirty = false;

            string? selectedKey = SelectedCall?.Key;
            Calls.Clear();
            foreach (var call in _tracker.Snapshot())
                Calls.Add(CallTraceRow.From(call));
            // Restores the selection by Key. For example, if call B was selected and is still
            // present, B stays selected. If B ended, the first row is selected, or none when the
            // list is empty. If nothing was selected before, nothing is selected now.
            SelectedCall = Calls.FirstOrDefault(c => c.Key == selectedKey)
                ?? (selectedKey is null ? null : Calls.FirstOrDefault());
        }

        private void UpdateStatus()
        {
            if (IsBusy) return; // حین بارگذاری کاتالوگ سربرگ را قاطی نکن
            if (_engine.Issabel is null)
            {
                StatusText = "روش تماس روی VOIP ایزابل نیست — از «تنظیمات عمومی ← مدیریت تماس» آن را انتخاب کنید.";
            }
            else if (!_engine.IsRunning || !_engine.ProviderConnected)
            {
                StatusText = "Agent در حال اجرا یا متصل به سانترال نیست — از صفحهٔ «وضعیت» آن را شروع کنید.";
            }
            else
            {
                StatusText = "متصل به سانترال. ردیاب زنده فعال است؛ یک تماس بگیرید تا مسیرش را ببینید.";
            }
        }

        /// <summary>
        /// Unsubscribing from the engine and the tracker stops them from keeping this view model
        /// alive and invoking it after the screen is closed.
        /// </summary>
        public void Dispose()
        {
            _refreshTimer.Stop();
            _engine.StatusChanged -= OnEngineStatusChanged;
            if (_tracker is not null) _tracker.SessionChanged -= OnSessionChanged;
        }
    }
}
