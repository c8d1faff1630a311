/*
 * Hosts the API key settings screen; the injected view model becomes its data context once the
 * XAML is loaded.
 */
namespace EvroNex.App.Views.Accounting;

using EvroNex.App.ViewModels.Accounting;

using System.Windows.Controls;

public partial class ApiKeySettingsView : UserControl
{
    public ApiKeySettingsView(ApiKeySettingsViewModel viewModel)
    {
        this.InitializeComponent();
        this.DataContext = viewModel;
    }
}
