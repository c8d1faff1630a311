/*
 * Hosts the about screen: binds its view model and gives it a restart confirmation that returns
 * true only when the user answers Yes.
 */
using System.Windows;
using System.Windows.Controls;
using EvroNex.App.ViewModels.Shell;

namespace EvroNex.App.Views.Shared;

public partial class AboutView : UserControl
{
    public AboutView(AboutViewModel viewModel)
    {
        InitializeComponent();
        // Set before DataContext so the view model can ask for confirmation as soon as bindings
        // run.
        viewModel.ConfirmRestart = ConfirmRestart;
        DataContext = viewModel;
    }

    private bool ConfirmRestart(string message)
    {
        return AppMessageBox.Show(message, "بروزرسانی",
            MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
    }
}
