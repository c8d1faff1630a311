/*
 * Code-behind for the invoice sync screen. It gives SyncInvoicesViewModel a yes/no confirmation,
 * an information box for results, and a callback that opens the order preview for a row.
 */
using System.Windows;
using System.Windows.Controls;
using EvroNex.App.ViewModels.Accounting;
using EvroNex.App.Views.Shared;
using EvroNex.Core.Accounting;

namespace EvroNex.App.Views.Accounting;

/// <summary>
/// Interaction logic for SyncInvoicesView.xaml
/// </summary>
public partial class SyncInvoicesView : UserControl
{
    public SyncInvoicesView(SyncInvoicesViewModel viewModel, CrmSyncService crm)
    {
        InitializeComponent();
        viewModel.ConfirmSync = message =>
            AppMessageBox.Show(message, "تایید ثبت",
                MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        viewModel.SyncCompleted += (_, message) => AppMessageBox.Show(message, "نتیجه ثبت", MessageBoxButton.OK, MessageBoxImage.Information);
        // Opens OrderPreviewWindow as a modal dialog owned by this view's window, using the row's
        // Id and DocumentNumber. The view model receives true only when the preview reports a
        // registration.
        viewModel.ShowOrderPreview = (row, isQuote) =>
            OrderPreviewWindow.ShowFor(Window.GetWindow(this), crm, row.Id, isQuote, row.DocumentNumber);
        DataContext = viewModel;
    }
}
