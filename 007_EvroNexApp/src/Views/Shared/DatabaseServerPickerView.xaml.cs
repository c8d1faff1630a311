/*
 * Hosts the database server picker and gives its view model the dialogs it calls: a password
 * prompt, a server list and a database list. Each dialog opens over the window that contains this
 * control, or centred on screen when there is none.
 */
using System.Threading.Tasks;
using EvroNex.App.ViewModels.Accounting;
using CyviTec.Model;
using System.Windows;
using System.Windows.Controls;

namespace EvroNex.App.Views.Shared;

public partial class DatabaseServerPickerView : UserControl
{
    public DatabaseServerPickerViewModel ViewModel { get; }

    public DatabaseServerPickerView(DatabaseServerPickerViewModel viewModel)
    {
        ViewModel = viewModel;
        InitializeComponent();

        ViewModel.PromptForPassword = PromptForPassword;
        ViewModel.ShowServerListDialog = PickServerAsync;
        ViewModel.ShowDatabaseListDialog = PickDatabaseAsync;

        DataContext = ViewModel;
    }

    private string? PromptForPassword()
    {
        Window? owner = Window.GetWindow(this);
        return InputPasswordDialog.Prompt("کلمه عبور بانک اطلاعاتی را وارد کنید", owner);
    }

    private Task<string?> PickServerAsync()
        => ServerListDialog.PickAsync(Window.GetWindow(this));

    /// <summary>
    /// The user name goes to the database dialog only when UseSa is on. Otherwise an empty string
    /// is sent, along with the view model's current server, password and database.
    /// </summary>
    private Task<KeyValue?> PickDatabaseAsync(string softName)
        => DatabaseListDialog.PickAsync(
            Window.GetWindow(this),
            ViewModel.Server,
            ViewModel.UseSa ? ViewModel.User : "",
            ViewModel.Password,
            softName,
            ViewModel.Database);
}
