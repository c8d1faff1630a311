/*
 * Starts the WPF desktop app as a single instance, builds its dependency-injection container, and
 * owns the tray icon, main window and telephony engine for the life of the process. OnStartup sets
 * the process culture, takes the single-instance lock, builds services, then brings up the tray,
 * the optional telephony engine and the main window. ConfigureServices loads settings before
 * registering anything and routes CRM sync progress into the shared busy overlay. RestartAsync and
 * ShutdownCleanlyAsync tear down in one order: set the shutdown flag, stop the engine, dispose the
 * tray, release the lock, dispose the container, then call Shutdown.
 */
using System.Windows;
using EvroNex.App.Shell;
using EvroNex.App.ViewModels.Accounting;
using EvroNex.App.ViewModels.Shell;
using EvroNex.App.ViewModels.DalleVan;
using EvroNex.App.ViewModels.Voip;
using EvroNex.App.Views;
using EvroNex.App.Views.Accounting;
using EvroNex.App.Views.DalleVan;
using EvroNex.App.Views.Shared;
using EvroNex.App.Views.Voip;
using EvroNex.Core.Accounting;
using EvroNex.Core.Http;
using EvroNex.Core.DalleVan;
using EvroNex.Core.Settings;
using EvroNex.Core.Shell;
using EvroNex.Core.Voip;
using Microsoft.Extensions.DependencyInjection;
using System.Diagnostics;
using System.Globalization;

namespace EvroNex.App;

public partial class App : Application
{
    /// <summary>
    /// Built in OnStartup only after the single-instance check passes; it stays null when another
    /// instance holds the lock, which the teardown paths allow for with null checks.
    /// </summary>
    private ServiceProvider? _serviceProvider;
    private TrayIconService? _trayIconService;
    private MainShellWindow? _mainShellWindow;
    /// <summary>
    /// Assigned only when telephony mode is not "None"; while it is null, teardown skips StopAsync.
    /// </summary>
    private AgentEngine? _agentEngine;
    private const string RestartArgument = "--restarted";

    /// <summary>True once shutdown (clean exit or restart) has been initiated.</summary>
    public bool IsShuttingDown { get; private set; }

    protected override async void OnStartup(StartupEventArgs e)
    {
        // Runs before base.OnStartup so the fa-IR culture is in place before anything else starts
        // up.
        ApplyProcessCulture();
        base.OnStartup(e);

        // A relaunch from RestartAsync passes --restarted and gets up to 10 seconds to take the
        // lock while the old process exits; a normal launch gives up at once.
        var duringRestart = e.Args.Contains(RestartArgument);
        var singleInstanceAcquired = duringRestart
            ? SingleInstanceGuard.TryAcquireWithWait(TimeSpan.FromSeconds(10))
            : SingleInstanceGuard.TryAcquire();
        // Another instance is running, so this one exits before building services or showing a
        // tray icon.
        if (!singleInstanceAcquired)
        {
            Shutdown();
            return;
        }

        var services = ConfigureServices();
        _serviceProvider = services.BuildServiceProvider();

        // Seed the global busy notifier before any overlay is constructed.
        AppBusy.Initialize(_serviceProvider.GetRequiredService<BusyNotifier>());

        // Construct the overlay host on the UI thread at startup.
        _serviceProvider.GetRequiredService<BusyOverlayService>();

        _trayIconService = new TrayIconService(
            onOpen: ShowMainShell,
            onExit: ExitApplication);
        _trayIconService.Initialize();
        DesktopShortcutService.EnsureCreated();

        var settings = _serviceProvider.GetRequiredService<AppSettings>();
        // The comparison ignores case, so "none" or "NONE" also turn telephony off.
        if (!string.Equals(settings.CallTelephony.Mode, "None", StringComparison.OrdinalIgnoreCase))
        {
            _agentEngine = _serviceProvider.GetRequiredService<AgentEngine>();
            // Only InvalidOperationException is caught here; _agentEngine stays set, so shutdown
            // still calls StopAsync on it.
            try
            {
                await _agentEngine.StartAsync();
            }
            catch (InvalidOperationException)
            {
                // Telephony backend unreachable; continue without it.
            }
        }

        // Unless autostarted minimized to the tray, offer a pending update, then show the main window.
        if (!e.Args.Contains("--autostart") || !settings.Shell.StartMinimizedToTray)
        {
            // Awaited first, so any update prompt is dealt with before the main window appears.
            await UpdatePromptWindow.ShowIfUpdateAvailableAsync();
            ShowMainShell();
        }
    }

    /// <summary>
    /// Make the whole process fa-IR while pinning invariant date and number formats.
    /// </summary>
    private static void ApplyProcessCulture()
    {
        // Cloned because GetCultureInfo returns a read-only cached culture whose format objects
        // cannot be replaced.
        var culture = (CultureInfo)CultureInfo.GetCultureInfo("fa-IR").Clone();
        // Invariant formats keep dates on the Gregorian calendar and numbers in invariant style,
        // while the culture's language stays fa-IR.
        culture.DateTimeFormat = (DateTimeFormatInfo)CultureInfo.InvariantCulture.DateTimeFormat.Clone();
        culture.NumberFormat = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();

        // The defaults apply to threads created later; the Current properties cover the UI thread
        // that is already running.
        CultureInfo.DefaultThreadCurrentCulture = culture;
        CultureInfo.DefaultThreadCurrentUICulture = culture;
        CultureInfo.CurrentCulture = culture;
        CultureInfo.CurrentUICulture = culture;
    }

    private IServiceCollection ConfigureServices()
    {
        var services = new ServiceCollection();

        // Settings are loaded before any registration, so every singleton below is built against
        // this one instance.
        var store = new AppSettingsStore();
        AppSettings settings;
        try
        {
            settings = store.Load();
        }
        catch (Exception ex)
        {
            // When loading fails, the user is warned with the exception text and the app carries
            // on with default settings.
            AppMessageBox.Show(
                "فایل تنظیمات قابل خواندن نبود و با مقادیر پیش‌فرض جایگزین شد.\n\nخطا: " + ex.Message,
                "توجه", MessageBoxButton.OK, MessageBoxImage.Warning);
            settings = new AppSettings();
        }

        services.AddSingleton(store);
        services.AddSingleton(settings);
        // Only the BaseUrl string is passed here, so later edits to settings.Crm.BaseUrl do not
        // reach this client.
        services.AddSingleton(new BrateRioHttpClient(settings.Crm.BaseUrl));
        services.AddSingleton<AgentEngine>();
        services.AddSingleton<BusyNotifier>();
        services.AddSingleton<BusyOverlayService>();
        services.AddSingleton(sp =>
        {
            // Route the service's progress events into the global busy overlay.
            var service = new CrmSyncService(
                sp.GetRequiredService<AppSettings>(),
                sp.GetRequiredService<AppSettingsStore>(),
                sp.GetRequiredService<BrateRioHttpClient>());
            var busy = sp.GetRequiredService<BusyNotifier>();
            // Captured by the handler below, it holds the open busy session between progress
            // events.
            IDisposable? scope = null;
            service.ProgressChanged += (_, e) =>
            {
                // Example: an event at 10% busy opens a scope, 50% reports into it, and 100% or
                // IsBusy false disposes it and resets it to null, so the next sync opens a fresh
                // one.
                if (!e.IsBusy || e.Percent >= 100)
                {
                    scope?.Dispose();
                    scope = null;
                }
                else if (scope is null)
                    scope = busy.Begin(e.Message, e.Percent);
                else
                    busy.Report(e.Message, e.Percent);
            };
            return service;
        });
        // Singletons live as long as the container; each transient view or view-model is created
        // anew every time it is resolved.
        services.AddSingleton<StatusBarViewModel>();
        services.AddTransient<AboutViewModel>();
        services.AddTransient<AboutView>();
        services.AddTransient<GeneralSettingsViewModel>();
        services.AddTransient<GeneralSettingsView>();
        services.AddTransient<VoipStatusViewModel>();
        services.AddTransient<VoipStatusView>();
        services.AddTransient<VoipSettingsViewModel>();
        services.AddTransient<VoipSettingsView>();
        services.AddTransient<TestCloudViewModel>();
        services.AddTransient<TestCloudView>();
        services.AddTransient<VoipDiscoveryViewModel>();
        services.AddTransient<VoipDiscoveryView>();
        services.AddTransient<SyncInvoicesViewModel>();
        services.AddTransient<SyncInvoicesView>();
        services.AddTransient<DatabaseServerPickerViewModel>();
        services.AddTransient<AccountingConnectionView>();
        services.AddTransient<ApiKeySettingsViewModel>();
        services.AddTransient<ApiKeySettingsView>();
        services.AddTransient<SyncCustomersViewModel>();
        services.AddTransient<SyncCustomersView>();
        services.AddTransient<SyncCatalogViewModel>();
        services.AddTransient<SyncCatalogView>();
        services.AddTransient<CrmToAccountingViewModel>();
        services.AddTransient<CrmToAccountingView>();
        services.AddSingleton<DalleVanAuthService>();
        services.AddSingleton<DalleVanSyncService>();
        services.AddTransient<DalleVanConnectionViewModel>();
        services.AddTransient<DalleVanConnectionView>();
        services.AddSingleton<MainShellWindow>();

        return services;
    }

    private void ShowMainShell()
    {
        // Resolved on first open, so an autostart to the tray does not create the window.
        _mainShellWindow ??= _serviceProvider!.GetRequiredService<MainShellWindow>();
        _mainShellWindow.Show();
        // Set after each Show, so reopening from the tray also restores a minimized window.
        _mainShellWindow.WindowState = WindowState.Maximized;
        _mainShellWindow.Activate();
    }

    private async void ExitApplication()
    {
        var result = AppMessageBox.Show(
            "آیا مطمئن به خروج از برنامه هستید؟",
            "توجه",
            MessageBoxButton.YesNo,
            MessageBoxImage.Question);

        // Any answer other than Yes leaves the app running.
        if (result != MessageBoxResult.Yes)
            return;

        await ShutdownCleanlyAsync();
    }

    /// <summary>
    /// Graceful restart. Relaunches the same executable with <see cref="RestartArgument"/>
    /// but without --autostart, so the update prompt window appears on the new instance.
    /// </summary>
    public async Task RestartAsync()
    {
        // Set before the engine stop is awaited, so code checking IsShuttingDown sees it during
        // teardown.
        IsShuttingDown = true;
        var exePath = Environment.ProcessPath;

        if (_agentEngine is not null)
            await _agentEngine.StopAsync();

        _trayIconService?.Dispose();
        // Released before the new process starts, so the relaunched instance can take the lock.
        SingleInstanceGuard.Release();

        // When ProcessPath is empty or unavailable, the app exits without relaunching.
        if (!string.IsNullOrWhiteSpace(exePath))
            Process.Start(new ProcessStartInfo { FileName = exePath, Arguments = RestartArgument, UseShellExecute = true });

        // Disposed only after the engine, which came from this container, has stopped.
        _serviceProvider?.Dispose();
        Shutdown();
    }

    /// <summary>
    /// Uses the same teardown order as RestartAsync but starts no new process.
    /// </summary>
    public async Task ShutdownCleanlyAsync()
    {
        IsShuttingDown = true;

        if (_agentEngine is not null)
            await _agentEngine.StopAsync();

        _trayIconService?.Dispose();
        SingleInstanceGuard.Release();
        _serviceProvider?.Dispose();
        Shutdown();
    }
}
