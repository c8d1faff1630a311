/*
 * Lists accounting persons in a grid, marks the ones the CRM lookup already holds, and sends the
 * ticked ones to the CRM through one shared CrmSyncService. Load fills two parallel structures
 * from the same fetch: the grid's row list and a code-to-Account map that Sync uses to turn ticked
 * rows back into Accounts. Every button handler is async void and guarded by the _busy flag, which
 * SetBusy raises before any await and clears in finally, so only one load, sync or poll runs at a
 * time. Progress messages from the service reach the status label on the UI thread, and
 * RefreshSyncLabel reloads the last-sync text and the Poll button's visibility after each sync or
 * poll.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using BravoFen.Domains.Accounts;
using GalvaNo.DevExpressBase;
using BrateRio.Models.Api;
using BrateRio.Services;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrateRio.Forms;

public partial class FrmSyncCustomers : JJDevBaseForm
{
    /// <summary>
    /// One grid line per person with a non-blank code; OnCrm drives both the state text and the
    /// green cell colouring.
    /// </summary>
    private sealed class SyncItemRow
    {
        /// <summary>
        /// Set by the grid checkbox or by SelectAll; Sync reads it only at click time.
        /// </summary>
        public bool Selected { get; set; }
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Mobile { get; set; } = string.Empty;
        public bool OnCrm { get; set; }
        public string CrmState { get; set; } = string.Empty;
    }

    /// <summary>
    /// Shared by every handler; its ProgressChanged event is hooked once in the constructor.
    /// </summary>
    private readonly CrmSyncService _crm = new();
    private readonly BindingList<SyncItemRow> _rows = new();
    /// <summary>
    /// Case-insensitive, so "a1" and "A1" share one key and the later person read replaces the
    /// earlier in the map, while both rows stay in the grid.
    /// </summary>
    private readonly Dictionary<string, Account> _byCode = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Checked at the top of each async handler, because a click can arrive while an earlier
    /// awaited call is still running.
    /// </summary>
    private bool _busy;

    public FrmSyncCustomers()
    {
        InitializeComponent();
        gridItems.DataSource = _rows;

        // The service may raise progress off the UI thread, so the label update is queued with
        // BeginInvoke; a form already disposed is skipped.
        _crm.ProgressChanged += (_, e) =>
        {
            if (IsDisposed) return;
            BeginInvoke(() =>
            {
                // Blank messages are ignored so the label keeps its last text.
                if (!string.IsNullOrWhiteSpace(e.Message))
                    lblStatus.Text = e.Message;
            });
        };
    }

    private void FrmSyncCustomers_Load(object sender, EventArgs e) => RefreshSyncLabel();

    private async void btnLoad_Click(object sender, EventArgs e)
    {
        if (_busy) return;
        SetBusy(true);
        try
        {
            lblStatus.Text = "خواندن اشخاص از حسابداری…";
            // A failure here goes to the outer catch and leaves the previous grid untouched, since
            // nothing has been cleared yet.
            var persons = await _crm.FetchPersonsAsync();

            var onCrm = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // Without CRM configuration, or if the lookup throws below, onCrm stays empty and
            // every row is shown as new.
            if (_crm.IsConfigured)
            {
                try
                {
                    lblStatus.Text = "مقایسه با CRM (lookup)…";
                    onCrm = await _crm.FetchAllCustomerLookupAccCodesAsync();
                }
                catch (Exception lookupEx)
                {
                    XtraMessageBox.Show(
                        "لیست اشخاص بارگذاری شد ولی lookup سرور خطا داد:\n" + lookupEx.Message,
                        "هشدار lookup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Both structures are rebuilt together so every row's code is a key in _byCode.
            _byCode.Clear();
            _rows.Clear();
            foreach (var p in persons)
            {
                var code = (p.Code ?? string.Empty).Trim();
                // Codes are trimmed first, so a person coded "  " is dropped, and " A1 " is stored
                // as "A1" and matches an "a1" in the lookup.
                if (string.IsNullOrWhiteSpace(code)) continue;

                _byCode[code] = p;
                var inCrm = onCrm.Contains(code);
                _rows.Add(new SyncItemRow
                {
                    Code = code,
                    Name = (p.Name ?? string.Empty).Trim(),
                    Mobile = (p.Mobile ?? string.Empty).Trim(),
                    OnCrm = inCrm,
                    CrmState = inCrm ? "همگام‌شده" : "جدید"
                });
            }

            // RefreshData is needed because SyncItemRow raises no change notifications.
            viewItems.RefreshData();
            lblStatus.Text = $"تعداد اشخاص: {_rows.Count:N0} | همگام در CRM: {_rows.Count(r => r.OnCrm):N0}";
        }
        catch (Exception ex)
        {
            XtraMessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            lblStatus.Text = "خطا در بارگذاری";
        }
        finally
        {
            SetBusy(false);
        }
    }

    private void btnSelectAll_Click(object sender, EventArgs e) => SelectAll(true);

    private void btnSelectNone_Click(object sender, EventArgs e) => SelectAll(false);

    private void SelectAll(bool selected)
    {
        foreach (var row in _rows)
            row.Selected = selected;
        viewItems.RefreshData();
    }

    private async void btnSync_Click(object sender, EventArgs e)
    {
        if (_busy) return;
        // Rows whose code is missing from the map yield null and are removed by OfType, so the
        // batch can be smaller than the number of ticked rows.
        var batch = _rows
            .Where(r => r.Selected)
            .Select(r => _byCode.TryGetValue(r.Code, out var a) ? a : null)
            .OfType<Account>()
            .ToList();

        if (batch.Count == 0)
        {
            XtraMessageBox.Show("حداقل یک شخص را تیک بزنید.", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        SetBusy(true);
        try
        {
            var result = await _crm.SendSelectedCustomersAsync(batch);
            RefreshSyncLabel();
            XtraMessageBox.Show(
                result.Message,
                "سینک مشتریان",
                MessageBoxButtons.OK,
                result.Ok ? MessageBoxIcon.Information : MessageBoxIcon.Warning);

            // Unless every row went through, only those the CRM lookup now holds are marked synced.
            if (result.Ok)
            {
                // Status "completed" sets onCrm to null, which marks every sent row; any other
                // status fetches the lookup again, and an error from that fetch lands in the catch
                // below.
                var onCrm = string.Equals(result.Status, "completed", StringComparison.OrdinalIgnoreCase)
                    ? null : await _crm.FetchAllCustomerLookupAccCodesAsync();
                // Only the rows sent are marked: a row ticked while the sync ran was not in the batch.
                var sent = new HashSet<Account>(batch);
                // _byCode[r.Code] cannot miss here, because every row was added together with its
                // map entry.
                foreach (var row in _rows.Where(r => sent.Contains(_byCode[r.Code]) && (onCrm == null || onCrm.Contains(r.Code))))
                {
                    row.OnCrm = true;
                    row.CrmState = "همگام‌شده";
                }
                viewItems.RefreshData();
            }
        }
        catch (Exception ex)
        {
            RefreshSyncLabel();
            XtraMessageBox.Show(ex.Message, "خطا در سینک مشتریان", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            SetBusy(false);
        }
    }

    private async void btnPoll_Click(object sender, EventArgs e)
    {
        if (_busy) return;
        SetBusy(true);
        try
        {
            var result = await _crm.QueryCustomersJobAsync();
            RefreshSyncLabel();
            XtraMessageBox.Show(
                result.Message,
                "استعلام مشتریان",
                MessageBoxButtons.OK,
                result.Ok ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
        catch (Exception ex)
        {
            RefreshSyncLabel();
            XtraMessageBox.Show(ex.Message, "خطا در استعلام", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            SetBusy(false);
        }
    }

    /// <summary>
    /// Only the code and state columns are coloured, and only for rows with OnCrm set.
    /// </summary>
    private void viewItems_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (e.Column != colCode && e.Column != colCrmState) return;
        if (viewItems.GetRow(e.RowHandle) is not SyncItemRow row || !row.OnCrm) return;

        e.Appearance.BackColor = Color.FromArgb(198, 239, 206);
        e.Appearance.ForeColor = Color.FromArgb(0, 97, 0);
    }

    /// <summary>
    /// The Poll button appears only when the stored sync state has a positive job id.
    /// </summary>
    private void RefreshSyncLabel()
    {
        var state = _crm.GetCustomersSyncState();
        lblLastSync.Text = FrmSync.FormatLastSuccess(state);
        btnPoll.Visible = state.JobId is long id && id > 0;
    }

    /// <summary>
    /// Disables every action button while busy, so only the _busy guard and this state block a
    /// second click.
    /// </summary>
    private void SetBusy(bool busy)
    {
        _busy = busy;
        btnLoad.Enabled = !busy;
        btnSelectAll.Enabled = !busy;
        btnSelectNone.Enabled = !busy;
        btnSync.Enabled = !busy;
        btnPoll.Enabled = !busy;
        UseWaitCursor = busy;
    }
}
