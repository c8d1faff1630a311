/*
 * Binds the discovery screen to its view model, gives it a save-file prompt for raw AMI event
 * text, and disposes it on unload.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using EvroNex.App.ViewModels.Voip;
using Microsoft.Win32;

namespace EvroNex.App.Views.Voip;

public partial class VoipDiscoveryView : UserControl
{
    public VoipDiscoveryView(VoipDiscoveryViewModel viewModel)
    {
        InitializeComponent();

        viewModel.PickSavePath = () =>
        {
            var dialog = new SaveFileDialog
            {
                Title = "ذخیرهٔ رویدادهای خام AMI",
                Filter = "Text|*.txt",
                FileName = $"ami-events-{DateTime.Now:yyyyMMdd-HHmmss}.txt"
            };
            // Returns null when the user cancels the dialog.
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        };

        DataContext = viewModel;
        Unloaded += (_, _) => viewModel.Dispose();
    }
}
