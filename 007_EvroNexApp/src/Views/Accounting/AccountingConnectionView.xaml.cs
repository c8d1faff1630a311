/*
 * Builds the accounting connection screen. It places a new DatabaseServerPickerView for the given
 * picker view model into ServerPickerHost, then binds the screen to a view model that shares that
 * same picker view model.
 */
namespace EvroNex.App.Views.Accounting;

using EvroNex.App.ViewModels.Accounting;
using EvroNex.App.Views.Shared;
using EvroNex.Core.Accounting;

using System.Windows.Controls;

public partial class AccountingConnectionView : UserControl
{
    public AccountingConnectionView(CrmSyncService crm, DatabaseServerPickerViewModel serverPickerViewModel)
    {
        this.InitializeComponent();
        var serverPicker = new DatabaseServerPickerView(serverPickerViewModel);
        this.ServerPickerHost.Content = serverPicker;
        this.DataContext = new AccountingConnectionViewModel(crm, serverPickerViewModel);
    }
}
