/*
 * Loads accounting entities into rows through abstract fetch and send hooks that a derived class
 * supplies, shows them through a filtered collection view, and pushes selected rows to the CRM.
 * Loading, sending and polling share the IsBusy flag, so each returns at once while another is
 * running. After a send or poll, rows, counts and the last-sync label are rebuilt from
 * GetSyncState and the rows' OnCrm flags. The constructor does not call GetSyncState; Initialize
 * does, so the label keeps its default text until then.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CyviTec.Tools;
using EvroNex.App.Shell;
using EvroNex.Core.Accounting;
using EvroNex.Core.Accounting.Models.Api;

namespace EvroNex.App.ViewModels.Accounting;

public abstract partial class SyncEntityListViewModelBase : ObservableObject
{
    public const int FilterAll = 0;
    public const int FilterUnsynced = 1;
    public const int FilterSynced = 2;

    protected readonly CrmSyncService Crm;

    [ObservableProperty]
    private bool _isBusy;

    [ObservableProperty]
    private bool _canPoll;

    [ObservableProperty]
    private string _statusText = "";

    [ObservableProperty]
    private string _lastSyncText = "آخرین سینک موفق: —";

    [ObservableProperty]
    private string _countsText = "";

    [ObservableProperty]
    private int _filterIndex;

    [ObservableProperty]
    private string _searchText = "";

    [ObservableProperty]
    private ICollectionView _rowsView;

    protected SyncEntityListViewModelBase(CrmSyncService crm)
    {
        Crm = crm;
        // _rows is still the empty list from its initializer here, and the view is assigned to the
        // backing field, so no change notification fires during construction.
        _rowsView = CreateView(_rows);
        Crm.ProgressChanged += (_, e) =>
        {
            // Blank progress messages are skipped so the current status text stays visible.
            if (!string.IsNullOrWhiteSpace(e.Message))
                StatusText = e.Message;
        };
    }

    protected abstract string EntityLabel { get; }

    protected abstract Task<List<SyncEntityRow>> FetchRowsAsync();

    protected abstract Task<SyncOperationResult> SendRowsAsync(List<SyncEntityRow> rows);

    protected virtual Task<SyncOperationResult> QueryJobAsync() =>
        throw new NotSupportedException();

    protected virtual void MarkSent(List<SyncEntityRow> rows, SyncOperationResult result)
    {
        // On a failed send no row is marked, so rows keep their previous OnCrm value.
        if (!result.Ok)
            return;

        foreach (var r in rows)
            r.OnCrm = true;
    }

    protected abstract SyncOperationResult GetSyncState();

    protected void Initialize() => RefreshSyncLabel();

    public event EventHandler<string>? SyncCompleted;

    private List<SyncEntityRow> _rows = [];

    /// <summary>اگر import جزئی بود، پیام هشدار اینجا ست می‌شود.</summary>
    protected string? LoadWarning { get; set; }

    partial void OnFilterIndexChanged(int value)
    {
        RowsView.Refresh();
        UpdateCounts();
    }

    partial void OnSearchTextChanged(string value)
    {
        RowsView.Refresh();
        UpdateCounts();
    }

    [RelayCommand]
    private async Task LoadAsync()
    {
        if (IsBusy)
            return;

        IsBusy = true; 
        try
        {
            // Cleared before fetching so FetchRowsAsync can set a fresh warning, which then
            // replaces the count message below.
            LoadWarning = null;
            using (AppBusy.Begin($"بارگذاری {EntityLabel} از حسابداری…"))
            {
                var list = await FetchRowsAsync();
                ReplaceRows(list);
                StatusText = LoadWarning ?? $"{list.Count:N0} {EntityLabel} از حسابداری بارگذاری شد.";
            }
        }
        catch (Exception ex)
        {
            StatusText = "خطا در بارگذاری: " + ex.Message;
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private void SelectAll()
    {
        // Only rows passing the current filter and search get selected; SelectNone below clears
        // every row, hidden ones included.
        foreach (var r in VisibleRows())
            r.Selected = true;
    }

    [RelayCommand]
    private void SelectNone()
    {
        foreach (var r in _rows)
            r.Selected = false;
    }

    [RelayCommand]
    private void SelectUnsynced()
    {
        // Also deselects visible rows that are already synced.
        foreach (var r in VisibleRows())
            r.Selected = !r.OnCrm;
    }

    [RelayCommand]
    private async Task SyncAsync() =>
        await SyncRowsAsync(_rows.Where(r => r.Selected).ToList());

    [RelayCommand]
    private async Task SyncRowAsync(SyncEntityRow? row)
    {
        if (row is null)
            return;

        await SyncRowsAsync([row]);
    }

    private async Task SyncRowsAsync(List<SyncEntityRow> targetRows)
    {
        // The busy check comes before the empty check, so a click during another operation leaves
        // the status text unchanged.
        if (IsBusy)
            return;

        if (targetRows.Count == 0)
        {
            StatusText = $"حداقل یک {EntityLabel} را تیک بزنید.";
            return;
        }

        IsBusy = true; 
        try
        {
            SyncOperationResult result;
            using (AppBusy.Begin($"ارسال {targetRows.Count:N0} {EntityLabel} به CRM…"))
                result = await SendRowsAsync(targetRows);
            // Runs after the busy scope closes; an override decides which rows count as sent.
            MarkSent(targetRows, result);

            foreach (var row in targetRows)
                row.CrmState = StateText(row.OnCrm);

            // OnCrm changes can move rows out of the current filter, e.g. with FilterUnsynced,
            // newly synced rows disappear after this refresh.
            RowsView.Refresh();
            UpdateCounts();
            RefreshSyncLabel();
            SyncCompleted?.Invoke(this, result.Message);
        }
        catch (Exception ex)
        {
            // The label is refreshed even on failure, so any job state recorded by the service
            // still shows; SyncCompleted is not raised.
            RefreshSyncLabel();
            StatusText = "خطا در ارسال " + EntityLabel + ": " + ex.Message;
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private async Task PollAsync()
    {
        if (IsBusy)
            return;

        IsBusy = true; 
        try
        {
            SyncOperationResult state;
            using (AppBusy.Begin("استعلام وضعیت ارسال…"))
                state = await QueryJobAsync();

            RefreshSyncLabel();
            SyncCompleted?.Invoke(this, state.Message);
        }
        catch (Exception ex)
        {
            RefreshSyncLabel();
            StatusText = "خطا در استعلام: " + ex.Message;
        }
        finally
        {
            IsBusy = false;
        }
    }

    protected static string StateText(bool onCrm) =>
        onCrm ? "همگام‌شده" : "همگام‌نشده";

    protected virtual bool SupportsPolling => true;

    private void ReplaceRows(List<SyncEntityRow> rows)
    {
        // Handlers on the old rows are removed so rows that are no longer shown stop triggering
        // count updates.
        foreach (var r in _rows)
            r.PropertyChanged -= Row_PropertyChanged;

        _rows = rows;
        foreach (var r in _rows)
        {
            r.CrmState = StateText(r.OnCrm);
            r.PropertyChanged += Row_PropertyChanged;
        }

        // A new view is built because a ListCollectionView wraps one specific list instance.
        RowsView = CreateView(_rows);
        UpdateCounts();
    }

    private ICollectionView CreateView(List<SyncEntityRow> rows)
    {
        var view = new ListCollectionView(rows);
        view.Filter = FilterRow;
        return view;
    }

    private bool FilterRow(object? item)
    {
        if (item is not SyncEntityRow row)
            return false;

        if (FilterIndex == FilterUnsynced && row.OnCrm)
            return false;
        if (FilterIndex == FilterSynced && !row.OnCrm)
            return false;

        if (!ExtraFilter(row))
            return false;

        // Search is trimmed and matched case-insensitively as a substring, e.g. " 12 " matches a
        // code "1203" or a name containing "12".
        var term = SearchText?.Trim();
        if (string.IsNullOrEmpty(term))
            return true;

        return row.Code.Contains(term, StringComparison.OrdinalIgnoreCase)
               || row.Name.Contains(term, StringComparison.OrdinalIgnoreCase)
               || row.ParentName.Contains(term, StringComparison.OrdinalIgnoreCase);
    }

    protected virtual bool ExtraFilter(SyncEntityRow row) => true;

    /// <summary>
    /// Lets derived classes re-apply the view after their ExtraFilter criteria change.
    /// </summary>
    protected void RefreshFilter()
    {
        RowsView.Refresh();
        UpdateCounts();
    }

    private IEnumerable<SyncEntityRow> VisibleRows() =>
        RowsView.Cast<SyncEntityRow>().ToList();

    private void Row_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only selection changes recount here; OnCrm changes are recounted explicitly after a
        // send.
        if (e.PropertyName == nameof(SyncEntityRow.Selected))
            UpdateCounts();
    }

    private void UpdateCounts()
    {
        var total = _rows.Count;
        var synced = _rows.Count(r => r.OnCrm);
        var selected = _rows.Count(r => r.Selected);
        // With 10 rows, 4 synced and FilterUnsynced and no search, this gives total 10, synced 4,
        // unsynced 6, visible 6; the selected count covers hidden rows too.
        var visible = RowsView.Cast<object>().Count();
        CountsText = $"کل: {total:N0}  |  همگام‌شده: {synced:N0}  |  همگام‌نشده: {total - synced:N0}  |  نمایش: {visible:N0}  |  انتخاب‌شده: {selected:N0}";
    }

    protected void RefreshSyncLabel()
    {
        var state = GetSyncState();
        LastSyncText = FormatLastSuccess(state);
        // A null JobId fails the pattern, so polling stays off until a job id above zero exists.
        CanPoll = SupportsPolling && state.JobId is > 0;
    }

    private static string FormatLastSuccess(SyncOperationResult state)
    {
        // These three statuses count as success, but only when a finish time was recorded.
        if ((string.Equals(state.Status, "completed", StringComparison.OrdinalIgnoreCase)
             || string.Equals(state.Status, "completed_with_errors", StringComparison.OrdinalIgnoreCase)
             || string.Equals(state.Status, "already_processed", StringComparison.OrdinalIgnoreCase))
            && state.FinishedAt > DateTime.MinValue)
        {
            var time = DateUtils.GetShamsiDateTime(state.FinishedAt);
            return $"آخرین سینک موفق: {time}";
        }

        // Any other non-blank status with a finish time is shown translated instead of as a
        // success.
        if (state.FinishedAt > DateTime.MinValue && !string.IsNullOrWhiteSpace(state.Status))
        {
            var time = DateUtils.GetShamsiDateTime(state.FinishedAt);
            return $"آخرین وضعیت: {CrmSyncService.TranslateStatus(state.Status)} — {time}";
        }

        // Same text as the initial LastSyncText value.
        return "آخرین سینک موفق: —";
    }
}
