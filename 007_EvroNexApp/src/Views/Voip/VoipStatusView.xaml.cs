/*
 * Binds the VoIP status screen to its view model and disposes that view model when the screen is
 * unloaded.
 */
using System.Windows;
using System.Windows.Controls;
using EvroNex.App.ViewModels.Voip;

namespace EvroNex.App.Views.Voip;

public partial class VoipStatusView : UserControl
{
    public VoipStatusView(VoipStatusViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        Unloaded += (_, _) => viewModel.Dispose();
    }
}
