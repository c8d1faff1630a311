/*
 * Checks for a version newer than AppConstants.Version. Only when one is available does it show a
 * modal update window, which its view model can close through CloseRequested.
 */
using System.Threading.Tasks;
using EvroNex.App.ViewModels.Shell;
using EvroNex.Core;
using EvroNex.Core.Accounting;
using System.Windows;

namespace EvroNex.App.Views.Shared;

/// <summary>
/// پنجرهٔ مودال بررسی/نصب به‌روزرسانی.
/// </summary>
public partial class UpdatePromptWindow : Window
{
    public UpdatePromptWindow(UpdatePromptViewModel viewModel)
    {
        InitializeComponent();

        // The argument passed to CloseRequested is ignored, so any request closes the window.
        viewModel.CloseRequested = _ => Close();
        DataContext = viewModel;
    }

    public static async Task ShowIfUpdateAvailableAsync()
    {
        var result = await AppUpdateService.CheckNowAsync(AppConstants.Version);
        if (!result.UpdateAvailable)
        {
            return;
        }

        var vm = new UpdatePromptViewModel();
        new UpdatePromptWindow(vm).ShowDialog();
    }
}
