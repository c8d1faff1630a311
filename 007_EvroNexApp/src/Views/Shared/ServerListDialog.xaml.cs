/*
 * Looks for SQL Server instances through SqlServerDiscoveryService when the window loads, and
 * lists them for the user to pick. PickAsync opens the dialog modally. Select or a double-click
 * stores the chosen name and closes with a true result. Cancel or closing the window leaves
 * SelectedServer null.
 */
using System.Threading.Tasks;
using EvroNex.Core.Accounting;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EvroNex.App.Views.Shared;

/// <summary>
/// دیالوگ جست‌وجوی SQL Server.
/// </summary>
public partial class ServerListDialog : Window
{
    /// <summary>
    /// سروری که کاربر انتخاب کرد (مثلاً `.\SQL2022`) وقتی OK یا دبل-کلیک می‌خورد.
    /// null مانده تا کاربر صریحاً چیزی را برنداشته.
    /// </summary>
    public string? SelectedServer { get; private set; }

    public ServerListDialog()
    {
        InitializeComponent();
        Loaded += async (_, _) => await LoadServersAsync();
    }

    private async Task LoadServersAsync()
    {
        // The status text stays on this message for as long as discovery runs.
        StatusLabel.Text = "صبور باشید... در حال جستجوی سرور";
        var servers = await SqlServerDiscoveryService.DiscoverServersAsync();
        ServersList.ItemsSource = servers;
        StatusLabel.Text = $"{servers.Count:N0} سرور پیدا شد";
    }

    private void Select_Click(object sender, RoutedEventArgs e) => Accept();
    private void ServersList_MouseDoubleClick(object sender, MouseButtonEventArgs e) => Accept();

    private void Accept()
    {
        // Only string items are accepted. With nothing selected, the click does nothing.
        if (ServersList.SelectedItem is string selected)
        {
            SelectedServer = selected;
            DialogResult = true;
        }
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
    }

    public static Task<string?> PickAsync(Window? owner)
    {
        ServerListDialog dialog = new();
        if (owner is not null)
        {
            dialog.Owner = owner;
        }
        else
        {
            dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        // The returned task is already complete, because ShowDialog blocks until the dialog
        // closes.
        return Task.FromResult(dialog.ShowDialog() == true ? dialog.SelectedServer : null);
    }
}
