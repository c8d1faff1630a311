using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;

namespace EvroNex.App.Views.Shared;

/// <summary>
/// يک ديالوگ عمومی برای انتخاب کد حسابداری با قابليت جستجو در کد و شرح.
/// <para>
/// فهرست از تابع <c>loader</c> هنگام بارگذاری ديالوگ دریافت می‌شود.
/// </para>
/// جستجو متن واردشده را (بدون حساسیت به حروف بزرگ و کوچک) در کد یا شرح می‌یابد.
/// </summary>
public partial class AccountingCodePickerDialog : Window
{
    private readonly Func<Task<List<AccountingPickItem>>> _loader;
    private ListCollectionView? _view;

    /// <summary>
    /// قلم برگزيده پس از پذيرش ديالوگ.
    /// </summary>
    public AccountingPickItem? SelectedItem { get; private set; }

    /// <summary>
    /// Private so callers go through Pick, which sets the owner or centers the window before
    /// showing it.
    /// </summary>
    private AccountingCodePickerDialog(string title, string hint, string initialSearch, Func<Task<List<AccountingPickItem>>> loader)
    {
        InitializeComponent();
        Title = title;
        HintLabel.Text = hint;
        _loader = loader;
        SearchBox.Text = initialSearch;

        // Loading waits for the window so that progress and loader errors show in the dialog's own
        // status label.
        Loaded += async (_, _) => await LoadItemsAsync();
    }

    private async Task LoadItemsAsync()
    {
        StatusLabel.Text = "در حال دریافت لیست از حسابداری…";
        try
        {
            var items = await _loader();
            // The filter reads SearchBox, so the initial search applies as soon as the view
            // exists.
            _view = new ListCollectionView(items) { Filter = FilterItem };
            ItemsGrid.ItemsSource = _view;
            if (_view.Count == 0 && !string.IsNullOrWhiteSpace(SearchBox.Text))
            {
                // Clearing the text raises TextChanged, which refreshes the view to show all
                // items.
                SearchBox.Text = string.Empty; // جستجوی پیشفرض نتیجه نداد — همه را نشان میدهیم.
            }

            UpdateStatus();
            SelectFirst();
            SearchBox.Focus();
            SearchBox.SelectAll();
        }
        catch (Exception ex)
        {
            StatusLabel.Text = "خطا: " + ex.Message;
        }
    }

    private bool FilterItem(object obj)
    {
        if (obj is not AccountingPickItem item) return false;
        // Empty or whitespace-only search shows every item.
        var q = SearchBox.Text?.Trim();
        if (string.IsNullOrEmpty(q)) return true;
        return item.Code.Contains(q, StringComparison.OrdinalIgnoreCase)
               || item.Name.Contains(q, StringComparison.OrdinalIgnoreCase);
    }

    private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Text set in the constructor fires this before loading finishes, when there is nothing to
        // filter yet.
        if (_view == null) return;
        _view.Refresh();
        UpdateStatus();
        SelectFirst();
    }

    private void SearchBox_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Down moves focus into the grid only when it has rows; otherwise the key stays with the
        // box.
        if (e.Key == Key.Down && ItemsGrid.Items.Count > 0)
        {
            ItemsGrid.Focus();
            e.Handled = true;
        }
    }

    private void UpdateStatus()
    {
        if (_view == null) return;
        StatusLabel.Text = $"{_view.Count:N0} مورد";
    }

    private void SelectFirst()
    {
        if (ItemsGrid.Items.Count > 0)
        {
            ItemsGrid.SelectedIndex = 0;
            ItemsGrid.ScrollIntoView(ItemsGrid.SelectedItem);
        }
    }

    private void ItemsGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        Accept();
    }

    private void Select_Click(object sender, RoutedEventArgs e)
    {
        Accept();
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
    }

    private void Accept()
    {
        // With no row selected, accepting does nothing and the dialog stays open.
        if (ItemsGrid.SelectedItem is AccountingPickItem item)
        {
            SelectedItem = item;
            DialogResult = true;
        }
    }

    /// <summary>
    /// نمایش ديالوگ انتخاب کد حسابداری. اگر ديالوگ بدون پذيرش بسته شود
    /// <c>null</c> و در غير اين صورت قلم برگزيده برگردانده می‌شود.
    /// </summary>
    public static AccountingPickItem? Pick(Window? owner, string title, string hint, string initialSearch, Func<Task<List<AccountingPickItem>>> loader)
    {
        var dialog = new AccountingCodePickerDialog(title, hint, initialSearch, loader);
        if (owner != null) dialog.Owner = owner;
        else dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        // Closing or cancelling returns null; SelectedItem is set only together with DialogResult
        // true.
        if (dialog.ShowDialog() != true) return null;
        return dialog.SelectedItem;
    }
}
