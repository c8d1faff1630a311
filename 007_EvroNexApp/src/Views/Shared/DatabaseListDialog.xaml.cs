/*
 * Shows a modal list of databases or fiscal years on a given SQL server and returns the row the
 * user picks. PickAsync builds the dialog and blocks on ShowDialog. When the window loads,
 * LoadItemsAsync fetches the list through DatabaseService using the stored connection values. Only
 * Accept fills SelectedItem, so a cancelled or closed dialog yields null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BravoFen.Model;
using BravoFen.Services;
using CyviTec.Model;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EvroNex.App.Views.Shared;

/// <summary>
/// پیدا کردن لیست بانک‌های اطلاعاتی روی سرور مشخص شده.
/// </summary>
public partial class DatabaseListDialog : Window
{
    private readonly string _server;
    private readonly string _user;
    private readonly string _password;
    private readonly string? _softName;
    private readonly string? _database;

    /// <summary>
    /// گزینهٔ انتخاب‌شده — پس از OK موفق مقدار می‌گیرد.
    /// </summary>
    public KeyValue? SelectedItem { get; private set; }

    public DatabaseListDialog(
        string server,
        string user,
        string password,
        string? softName,
        string? database,
        string titleForm)
    {
        InitializeComponent();
        _server = server;
        _user = user;
        _password = password;
        _softName = softName;
        _database = database;
        Title = titleForm;

        // Loading starts only once the window has loaded, so the constructor returns before any
        // server call.
        Loaded += async (_, _) => await LoadItemsAsync();
    }

    private async Task LoadItemsAsync()
    {
        StatusLabel.Text = "در حال دریافت لیست…";
        try
        {
            List<KeyValue> list = await DatabaseService.With(new ConnectionStringModel(
                _server,
                _database,
                _user,
                _password,
                _softName,
                "",
                0)).FetchFiscalYears(_server, _softName, _user, _password, _database);

            ItemsList.ItemsSource = list;
            // N0 adds group separators, so 1234 items read as 1,234 under an English culture.
            StatusLabel.Text = $"{list.Count:N0} مورد پیدا شد";

            // Preselecting the first row lets Select work at once. An empty list leaves nothing
            // selected, so Accept does nothing.
            if (list.Count > 0)
            {
                ItemsList.SelectedIndex = 0;
            }
        }
        catch (Exception ex)
        {
            // A failure, including a bad login, only shows its message here. The list stays
            // unfilled and the dialog stays open.
            StatusLabel.Text = "خطا: " + ex.Message;
        }
    }

    private void Select_Click(object sender, RoutedEventArgs e) => Accept();
    private void ItemsList_MouseDoubleClick(object sender, MouseButtonEventArgs e) => Accept();

    private void Accept()
    {
        // With no row selected, the click or double-click is ignored and the dialog stays open.
        if (ItemsList.SelectedItem is KeyValue selected)
        {
            SelectedItem = selected;
            DialogResult = true;
        }
    }

    private void Cancel_Click(object sender, RoutedEventArgs e) => DialogResult = false;

    public static Task<KeyValue?> PickAsync(
        Window? owner,
        string server,
        string user,
        string password,
        string? softName,
        string? database)
    {
        // Only the exact softName "SolrirexPlus" gets the fiscal-year title. Any other value,
        // including null, gets the database title.
        string title = softName == "SolrirexPlus"
            ? "سال مالی شرکت را انتخاب کنید"
            : "بانک اطلاعاتی شرکت را انتخاب کنید";
        DatabaseListDialog dialog = new(server, user, password, softName, database, title);
        if (owner is not null)
        {
            dialog.Owner = owner;
        }
        else
        {
            dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        // ShowDialog blocks until the dialog closes, so the returned task is already complete. The
        // result is null unless Accept set DialogResult to true.
        return Task.FromResult(dialog.ShowDialog() == true ? dialog.SelectedItem : null);
    }
}
