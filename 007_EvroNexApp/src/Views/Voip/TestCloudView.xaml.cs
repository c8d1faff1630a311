/*
 * Shows the cloud test screen, using the injected view model as its binding context.
 */
using System.Windows.Controls;
using EvroNex.App.ViewModels.Voip;

namespace EvroNex.App.Views.Voip;

public partial class TestCloudView : UserControl
{
    public TestCloudView(TestCloudViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
    }
}
