/*
 * Modal login to the server. The URL and stored user name are prefilled, LoginAsync is awaited on
 * submit, and the dialog closes with a true result only on success. A failure keeps the dialog
 * open, shows the exception message, clears the password and refocuses it.
 */
namespace EvroNex.App.Views.DalleVan;

using EvroNex.Core.DalleVan;

using System;
using System.Windows;

public partial class DalleVanLoginDialog : Window
{
    private readonly DalleVanAuthService _auth;

    private DalleVanLoginDialog(DalleVanAuthService auth, string serverUrl)
    {
        this.InitializeComponent();
        this._auth = auth;
        this.ServerUrlBox.Text = serverUrl;
        this.UserNameBox.Text = auth.Current.UserName;
        // Focus goes to the user name box when it is empty, otherwise to the password box. It is
        // set on Loaded, once the controls are shown.
        this.Loaded += (_, _) =>
        {
            (string.IsNullOrWhiteSpace(this.UserNameBox.Text) ? this.UserNameBox as UIElement : this.PasswordBox).Focus();
        };
    }

    private async void Login_Click(object sender, RoutedEventArgs e)
    {
        this.SetBusy(true);
        this.ErrorLabel.Visibility = Visibility.Collapsed;
        try
        {
            await this._auth.LoginAsync(this.ServerUrlBox.Text, this.UserNameBox.Text, this.PasswordBox.Password);
            // Setting DialogResult closes the window and makes Show return true.
            this.DialogResult = true;
        }
        catch (Exception ex)
        {
            this.ErrorLabel.Text = ex.Message;
            this.ErrorLabel.Visibility = Visibility.Visible;
            this.PasswordBox.Clear();
            this.PasswordBox.Focus();
        }
        finally
        {
            this.SetBusy(false);
        }
    }

    private void SetBusy(bool busy)
    {
        this.BusyBar.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        this.LoginButton.IsEnabled = !busy;
        this.ServerUrlBox.IsEnabled = !busy;
        this.UserNameBox.IsEnabled = !busy;
        this.PasswordBox.IsEnabled = !busy;
    }

    public static bool Show(Window owner, DalleVanAuthService auth, string serverUrl)
    {
        var window = new DalleVanLoginDialog(auth, serverUrl);
        if (owner != null)
        {
            window.Owner = owner;
        }
        else
        {
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
        // Returns false when the user closes the dialog without a successful login, because
        // DialogResult is then not true.
        return window.ShowDialog() == true;
    }
}
