/*
 * Runs the application's main window. It hides navigation groups whose modules are off in the
 * settings, opens a starting page once loaded, and swaps the content area for a view resolved from
 * the service provider when a navigation button is clicked. The status bar view model is the
 * window's data context, and its busy flag gates both navigation and closing. Unless the
 * application is already shutting down, a close request is cancelled and turned into a
 * confirmation prompt. On Yes, the status bar is disposed and the application's shutdown routine
 * takes over.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EvroNex.App.ViewModels.Shell;
using EvroNex.App.Views.Accounting;
using EvroNex.App.Views.DalleVan;
using EvroNex.App.Views.Shared;
using EvroNex.App.Views.Voip;
using EvroNex.Core.Settings;
using Microsoft.Extensions.DependencyInjection;

namespace EvroNex.App.Views;

public partial class MainShellWindow : Window
{
    private readonly IServiceProvider _serviceProvider;
    private readonly StatusBarViewModel _statusBar;
    /// <summary>
    /// Holds the currently highlighted navigation button. It is null until the first navigation
    /// made through a button.
    /// </summary>
    private Button? _selectedNav;
    private readonly AppSettings _settings;

    public MainShellWindow(IServiceProvider serviceProvider, StatusBarViewModel statusBar, AppSettings settings)
    {
        _serviceProvider = serviceProvider;
        _statusBar = statusBar;
        _settings = settings;

        InitializeComponent();
        // XAML bindings in the window resolve against the status bar view model.
        DataContext = _statusBar;
        Closing += MainShellWindow_Closing;

        // This runs right after InitializeComponent because the named header and button elements
        // only exist from that point on.
        ApplyModuleVisibility();
        Loaded += (_, _) => ShowDefaultPage();
    }

    private void ApplyModuleVisibility()
    {
        // The Test Cloud entry is tied to the VoIP flag, not to a flag of its own.
        var voipVisibility = _settings.CallTelephony.VoipEnabled ? Visibility.Visible : Visibility.Collapsed;
        VoipHeader.Visibility = voipVisibility;
        NavVoipStatus.Visibility = voipVisibility;
        NavVoipSettings.Visibility = voipVisibility;
        NavVoipDiscovery.Visibility = voipVisibility;
        NavTestCloud.Visibility = voipVisibility;

        var callerIdVisibility = _settings.CallTelephony.CallerIdEnabled ? Visibility.Visible : Visibility.Collapsed;
        CallerIdHeader.Visibility = callerIdVisibility;
        NavCallerIdStatus.Visibility = callerIdVisibility;

        var accountingVisibility = _settings.Shell.AccountingEnabled ? Visibility.Visible : Visibility.Collapsed;
        AccountingHeader.Visibility = accountingVisibility;
        NavAccountingConnection.Visibility = accountingVisibility;
        NavApiKeySettings.Visibility = accountingVisibility;
        NavSyncCustomers.Visibility = accountingVisibility;
        NavSyncCatalog.Visibility = accountingVisibility;
        NavCrmToAccounting.Visibility = accountingVisibility;
        NavOrders.Visibility = accountingVisibility;
        // The DalleVan group follows the accounting flag. With accounting off, it disappears
        // together with the accounting entries.
        DalleVanHeader.Visibility = accountingVisibility;
        NavDalleVan.Visibility = accountingVisibility;
    }

    private void ShowDefaultPage()
    {
        // The first enabled module wins, checked in this order: accounting, VoIP, caller ID. For
        // example, with accounting off and VoIP on, the VoIP status page opens. The real button is
        // passed as sender so that it is highlighted as well.
        if (_settings.Shell.AccountingEnabled) NavOrders_Click(NavOrders, new RoutedEventArgs());
        else if (_settings.CallTelephony.VoipEnabled) NavVoipStatus_Click(NavVoipStatus, new RoutedEventArgs());
        else if (_settings.CallTelephony.CallerIdEnabled) NavCallerIdStatus_Click(NavCallerIdStatus, new RoutedEventArgs());
        else NavGeneralSettings_Click(NavGeneralSettings, new RoutedEventArgs());
    }

    private void Navigate(object sender, Func<object> viewFactory)
    {
        // While an operation is running, navigation is refused with a message and the current view
        // stays in place.
        if (_statusBar.IsBusy)
        {
            AppMessageBox.Show(
                "عملیاتی در حال انجام است. لطفاً تا پایان آن صبر کنید.",
                "در حال انجام",
                MessageBoxButton.OK,
                MessageBoxImage.Information);
            return;
        }

        // The view is built before the selection changes. If the factory throws, the old highlight
        // and content are left untouched.
        var view = viewFactory();
        if (_selectedNav is not null) _selectedNav.Tag = null;
        // A sender that is not a Button clears the old highlight but sets no new one. In that case
        // _selectedNav keeps its previous reference.
        if (sender is Button button)
        {
            button.Tag = "selected";
            _selectedNav = button;
        }

        ContentHost.Content = view;
    }

    private void ExitApp_Click(object sender, RoutedEventArgs e) => Close();

    /// <summary>Each nav button opens the view the DI list pairs with it.</summary>
    private void Show<TView>(object sender) where TView : notnull =>
        Navigate(sender, () => _serviceProvider.GetRequiredService<TView>());

    /// <summary>
    /// Each handler passes its own button through as sender, which is what moves the highlight.
    /// </summary>
    private void NavOrders_Click(object sender, RoutedEventArgs e) => Show<SyncInvoicesView>(sender);
    private void NavSyncCustomers_Click(object sender, RoutedEventArgs e) => Show<SyncCustomersView>(sender);
    private void NavSyncCatalog_Click(object sender, RoutedEventArgs e) => Show<SyncCatalogView>(sender);
    private void NavCrmToAccounting_Click(object sender, RoutedEventArgs e) => Show<CrmToAccountingView>(sender);
    private void NavAccountingConnection_Click(object sender, RoutedEventArgs e) => Show<AccountingConnectionView>(sender);
    private void NavApiKeySettings_Click(object sender, RoutedEventArgs e) => Show<ApiKeySettingsView>(sender);
    private void NavDalleVan_Click(object sender, RoutedEventArgs e) => Show<DalleVanConnectionView>(sender);
    private void NavVoipStatus_Click(object sender, RoutedEventArgs e) => Show<VoipStatusView>(sender);
    private void NavVoipSettings_Click(object sender, RoutedEventArgs e) => Show<VoipSettingsView>(sender);
    private void NavVoipDiscovery_Click(object sender, RoutedEventArgs e) => Show<VoipDiscoveryView>(sender);
    private void NavTestCloud_Click(object sender, RoutedEventArgs e) => Show<TestCloudView>(sender);
    // The engine's status page serves the caller-ID device as well as the PBX.
    private void NavCallerIdStatus_Click(object sender, RoutedEventArgs e) => Show<VoipStatusView>(sender);
    private void NavGeneralSettings_Click(object sender, RoutedEventArgs e) => Show<GeneralSettingsView>(sender);
    private void NavAbout_Click(object sender, RoutedEventArgs e) => Show<AboutView>(sender);

    private async void MainShellWindow_Closing(object? sender, CancelEventArgs e)
    {
        // When the application is already shutting down, the close proceeds without asking.
        if (((App)Application.Current).IsShuttingDown)
        {
            return;
        }

        // Closing is a synchronous event, so the close has to be cancelled before the first await.
        // Whether the app ends is then decided by the prompt below.
        e.Cancel = true;

        // The wording and icon depend on the busy flag. A running operation gets a warning, and
        // the idle case gets a plain question.
        var (message, icon) = _statusBar.IsBusy
            ? ("عملیاتی در حال انجام است. اگر برنامه را ببندید، نتیجهٔ آن نامشخص می\u200Cماند.\n\nآیا می\u200Cخواهید ببندید؟", MessageBoxImage.Warning)
            : ("آیا مطمئن هستید که می\u200Cخواهید برنامه را ببندید؟", MessageBoxImage.Question);

        if (AppMessageBox.Show(message, "بستن برنامه", MessageBoxButton.YesNo, icon) != MessageBoxResult.Yes)
        {
            return;
        }

        // The status bar is disposed only after the user confirms, and before the asynchronous
        // shutdown starts.
        _statusBar.Dispose();
        var app = (App)Application.Current;
        await app.ShutdownCleanlyAsync();
    }
}

public static class NavIcon
{
    /// <summary>
    /// Attached property that lets XAML hang an icon geometry on any element. It defaults to null,
    /// so GetGeometry returns null for elements that never set it.
    /// </summary>
    public static readonly DependencyProperty GeometryProperty =
        DependencyProperty.RegisterAttached(
            "Geometry",
            typeof(Geometry),
            typeof(NavIcon),
            new PropertyMetadata(null));

    public static void SetGeometry(DependencyObject element, Geometry value) => element.SetValue(GeometryProperty, value);
    public static Geometry? GetGeometry(DependencyObject element) => (Geometry?)element.GetValue(GeometryProperty);
}
