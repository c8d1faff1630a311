/*
 * Shows the general settings and, when its view model reports that a change needs a restart, tells
 * the user and restarts the app.
 */
using System.Windows;
using System.Windows.Controls;
using EvroNex.App.ViewModels.Shell;

namespace EvroNex.App.Views.Shared;

/// <summary>
/// تنظیمات عمومی برنامه.
/// </summary>
public partial class GeneralSettingsView : UserControl
{
    public GeneralSettingsViewModel ViewModel { get; }

    public GeneralSettingsView(GeneralSettingsViewModel viewModel)
    {
        ViewModel = viewModel;
        InitializeComponent();

        ViewModel.RestartRequired = RestartRequired;

        DataContext = viewModel;
    }

    /// <summary>
    /// The message box is modal, so RestartAsync runs only after the user dismisses it.
    /// </summary>
    private async void RestartRequired()
    {
        AppMessageBox.Show(
            "برای اعمال تغییرات، برنامه باید دوباره اجرا شود.\n\nبرنامه هم‌اکنون بسته و دوباره باز می‌شود.",
            "راه‌اندازی مجدد", MessageBoxButton.OK, MessageBoxImage.Information);
        await ((App)Application.Current).RestartAsync();
    }
}
