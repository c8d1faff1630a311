/*
 * Shows the company's CRM integration tokens from the server next to the single token saved on
 * this computer, and lets the user copy the saved token, issue a new one or revoke any listed
 * token. The saved token is read from _auth.Current, and the server list is kept in _tokens. That
 * list only counts once _listLoaded is set. Each action that changes server state reloads the list
 * through LoadTokensAsync, whose finally block re-runs ShowSavedToken so the saved-token status
 * follows the latest list. SetBusy disables input while a server call runs.
 */
namespace EvroNex.App.Views.DalleVan;

using EvroNex.App.Shell;
using EvroNex.Core;
using EvroNex.Core.DalleVan;
using EvroNex.App.Views.Shared;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

/// <summary>
/// مدیریت توکن‌های CRMAgent شرکت: فهرست توکن‌های سرور، آخرین توکنِ
/// ساخته‌شده در همین کامپیوتر، ساخت توکن جدید و لغو دستی.
/// </summary>
public partial class CrmTokenWindow : Window
{
    private readonly DalleVanAuthService _auth;
    /// <summary>
    /// Set only after a successful fetch. Until then ShowSavedToken leaves the active/revoked state
    /// blank rather than judging the saved token against an empty list.
    /// </summary>
    private bool _listLoaded;
    /// <summary>
    /// Starts empty so the lookups in ShowSavedToken and Issue_Click work before the first load; a
    /// failed load keeps the previous contents.
    /// </summary>
    private List<DalleVanIntegrationTokenItem> _tokens = new List<DalleVanIntegrationTokenItem>();

    private CrmTokenWindow(DalleVanAuthService auth)
    {
        this.InitializeComponent();
        this._auth = auth;
        // Filled from local state right away; the active/revoked label stays blank until the
        // server list arrives.
        this.ShowSavedToken();
        // The fetch starts when the window is loaded, so the dialog is already visible while the
        // network call runs.
        this.Loaded += async (_, _) => await this.LoadTokensAsync();
    }

    /// <summary>
    /// Opens the window modally; with no owner it is centred on the screen instead of over the
    /// owner.
    /// </summary>
    public static void Show(Window owner, DalleVanAuthService auth)
    {
        var window = new CrmTokenWindow(auth);
        if (owner != null)
        {
            window.Owner = owner;
        }
        else
        {
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
        window.ShowDialog();
    }

    private string SavedJti => this._auth.Current.CrmIntegrationTokenJti;

    /// <summary>
    /// The token text, not the jti, decides whether a saved token exists; a whitespace-only token
    /// counts as none.
    /// </summary>
    private bool HasSavedToken => !string.IsNullOrWhiteSpace(this._auth.Current.CrmIntegrationToken);

    private void ShowSavedToken()
    {
        var section = this._auth.Current;
        this.SavedTokenBox.Text = this.HasSavedToken ? section.CrmIntegrationToken : "";
        this.CopyButton.IsEnabled = this.HasSavedToken;
        this.SavedTokenInfo.Text = this.HasSavedToken
            ? "ساخته‌شده: " + ShamsiDisplay.Format(section.CrmIntegrationTokenIssuedAt)
            : "توکنی در این کامپیوتر ساخته نشده است.";

        // Matches by jti, ignoring case. If no listed token matches, saved is null and the check
        // below treats it as revoked once the list is loaded.
        var saved = this._tokens.FirstOrDefault(t =>
            string.Equals(t.Jti, this.SavedJti, StringComparison.OrdinalIgnoreCase));
        if (!this.HasSavedToken || !this._listLoaded)
        {
            this.SavedTokenState.Text = "";
            return;
        }

        if (saved?.IsActive == true)
        {
            this.SavedTokenState.Text = "● فعال";
            this.SavedTokenState.Foreground = new System.Windows.Media.SolidColorBrush(
                System.Windows.Media.Color.FromRgb(46, 125, 50));
        }
        else
        {
            this.SavedTokenState.Text = "● لغو شده — توکن جدید بسازید";
            this.SavedTokenState.Foreground = new System.Windows.Media.SolidColorBrush(
                System.Windows.Media.Color.FromRgb(198, 40, 40));
        }
    }

    private async Task LoadTokensAsync()
    {
        this.SetBusy(true);
        try
        {
            // If this throws, _tokens and _listLoaded keep their earlier values, so the grid and
            // saved-token state still reflect the last successful load.
            this._tokens = await this._auth.ListIntegrationTokensAsync();
            this._listLoaded = true;
            // Each row flags the token whose jti equals the saved one; its state text gets a
            // this-computer suffix, e.g. an active saved token shows the active word plus that
            // suffix.
            this.TokensGrid.ItemsSource = this._tokens.Select(t => new CrmTokenRow
            {
                Jti = t.Jti,
                AppName = t.AppName,
                Label = t.Label,
                IssuedAt = ShamsiDisplay.Format(InvariantDate.Stamp(t.IssuedAt)),
                IsActive = t.IsActive,
                IsThisComputer = string.Equals(t.Jti, this.SavedJti, StringComparison.OrdinalIgnoreCase),
                StateText = (t.IsActive ? "فعال" : "لغو شده")
                    + (string.Equals(t.Jti, this.SavedJti, StringComparison.OrdinalIgnoreCase)
                        ? " (این کامپیوتر)" : ""),
            }).ToList();
            // N0 formatting groups digits, e.g. 3 active tokens out of 5 listed.
            this.StatusLabel.Text = $"{this._tokens.Count(t => t.IsActive):N0} توکن فعال از {this._tokens.Count:N0} توکن.";
        }
        catch (Exception ex)
        {
            this.StatusLabel.Text = "خطا: " + ex.Message;
        }
        finally
        {
            this.ShowSavedToken();
            this.SetBusy(false);
        }
    }

    private void Copy_Click(object sender, RoutedEventArgs e)
    {
        if (!this.HasSavedToken)
        {
            return;
        }

        this.CopyToClipboard(this._auth.Current.CrmIntegrationToken);
    }

    private async void Issue_Click(object sender, RoutedEventArgs e)
    {
        // توکن ذخیره‌شدهٔ فعال همیشه قابل کپی است؛ ساخت توکن جدید فقط
        // وقتی هشدار می‌دهد که چیزی لغو شود (توکن فعالِ همین کامپیوتر در
        // فهرست، یا وجود توکن فعال دیگری از این برنامه).
        var savedActive = this.HasSavedToken && this._tokens.Any(t =>
            t.IsActive && string.Equals(t.Jti, this.SavedJti, StringComparison.OrdinalIgnoreCase));
        // Any active token whose AppName is BrateRio triggers the warning, whether or not it
        // was issued on this computer.
        var anyOtherApp = this._tokens.Any(t =>
            t.IsActive && string.Equals(t.AppName, "BrateRio", StringComparison.OrdinalIgnoreCase));
        // With neither condition there is no confirmation, e.g. when the list is empty or every
        // token is revoked. Both checks use the list as last loaded.
        if (savedActive || anyOtherApp)
        {
            // The extra hint appears only when the saved token is still active, pointing the user
            // to copying it instead.
            var hint = savedActive
                ? "توکن فعلی این کامپیوتر هنوز فعال است و می‌توانید فقط آن را کپی کنید.\n\n"
                : "";
            if (AppMessageBox.Show(
                    hint + "با ساخت توکن جدید، توکن قبلی CRM لغو می‌شود و پنل CRM تا ثبت توکن جدید به داده‌ها دسترسی نخواهد داشت.\nتوکن جدید ساخته شود؟",
                    "توکن پنل وب CRM",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }
        }

        this.SetBusy(true);
        try
        {
            // The copy at the end reads the token from _auth.Current after this call and the
            // reload.
            await this._auth.IssueCrmIntegrationTokenAsync();
        }
        catch (Exception ex)
        {
            this.StatusLabel.Text = "خطا: " + ex.Message;
            // Busy must be cleared here because the early return skips LoadTokensAsync, which
            // otherwise clears it.
            this.SetBusy(false);
            return;
        }

        // Reloading first refreshes the saved-token box. If the clipboard then fails, the text
        // selected for Ctrl+C is the current token.
        await this.LoadTokensAsync();
        this.CopyToClipboard(
            this._auth.Current.CrmIntegrationToken,
            "توکن جدید ساخته و در کلیپ‌بورد کپی شد — آن را در پنل وب CRM ثبت کنید.");
    }

    private async void Revoke_Click(object sender, RoutedEventArgs e)
    {
        // The button sits inside a grid row, so its row comes from the clicked element's
        // DataContext; any other sender is ignored.
        if (sender is not FrameworkElement el || el.DataContext is not CrmTokenRow row)
        {
            return;
        }

        // Revoking this computer's own token gets a stronger warning; other tokens are named by
        // their label.
        if (AppMessageBox.Show(
                row.IsThisComputer
                    ? "این همان توکن ذخیره‌شده در این کامپیوتر است؛ با لغو آن پنل CRM دیگر به داده‌ها دسترسی نخواهد داشت.\nلغو شود؟"
                    : $"توکن «{row.Label}» لغو شود؟",
                "لغو توکن",
                MessageBoxButton.YesNo,
                MessageBoxImage.Question) != MessageBoxResult.Yes)
        {
            return;
        }

        this.SetBusy(true);
        try
        {
            await this._auth.RevokeIntegrationTokenAsync(row.Jti);
        }
        catch (Exception ex)
        {
            this.StatusLabel.Text = "خطا: " + ex.Message;
            this.SetBusy(false);
            return;
        }

        await this.LoadTokensAsync();
        // Written after the reload, replacing the count message LoadTokensAsync leaves in the
        // label.
        this.StatusLabel.Text = "توکن لغو شد.";
    }

    private async void Refresh_Click(object sender, RoutedEventArgs e) => await this.LoadTokensAsync();

    private void Close_Click(object sender, RoutedEventArgs e) => this.Close();

    /// <summary>
    /// On clipboard failure the saved-token box is focused and fully selected so the user can copy
    /// by hand; the text passed in is not written to the box.
    /// </summary>
    private void CopyToClipboard(string? text, string successMessage = "توکن در کلیپ‌بورد کپی شد.")
    {
        if (ClipboardText.TrySet(text))
        {
            this.StatusLabel.Text = successMessage;
        }
        else
        {
            this.SavedTokenBox.Focus();
            this.SavedTokenBox.SelectAll();
            this.StatusLabel.Text = "کلیپ‌بورد در دسترس نبود — توکن انتخاب شد، با Ctrl+C کپی کنید.";
        }
    }

    private void SetBusy(bool busy)
    {
        this.BusyBar.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        this.IssueButton.IsEnabled = !busy;
        this.RefreshButton.IsEnabled = !busy;
        this.TokensGrid.IsEnabled = !busy;
        // The copy button stays disabled after busy ends when no token is saved.
        this.CopyButton.IsEnabled = !busy && this.HasSavedToken;
    }
}
