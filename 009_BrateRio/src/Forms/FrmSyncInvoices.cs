/*
 * Loads CRM invoices or quotes into a BindingList bound to the grid, lets the user tick rows, and
 * sends ticked rows without an accounting code to RegisterDocumentsAsync. Each result is matched
 * back by CRM id, writing its message, success flag and any new code onto the row, which the draw
 * handler then colours. The _busy flag blocks a second load or registration while one is awaited.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using GalvaNo.DevExpressBase;
using BrateRio.Services;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrateRio.Forms;

/// <summary>ثبت فاکتورها و پیش‌فاکتورهای CRM که کد حسابداری ندارند در نرم‌افزار حسابداری.</summary>
public partial class FrmSyncInvoices : JJDevBaseForm
{
    /// <summary>
    /// Result stays empty until a registration attempt, which leaves the row uncoloured; Ok then
    /// picks green or red.
    /// </summary>
    private sealed class DocumentRow
    {
        public bool Selected { get; set; }
        public long Id { get; set; }
        public string DocumentNumber { get; set; } = string.Empty;
        public string CustomerName { get; set; } = string.Empty;
        public decimal TotalAmount { get; set; }
        public string IssuedAt { get; set; } = string.Empty;
        public string AccCode { get; set; } = string.Empty;
        public string Result { get; set; } = string.Empty;
        public bool Ok { get; set; }
    }

    private readonly CrmSyncService _crm = new();
    private readonly BindingList<DocumentRow> _rows = new();
    /// <summary>
    /// Changed only through SetBusy; it stops the async void handlers from running twice at once.
    /// </summary>
    private bool _busy;

    public FrmSyncInvoices()
    {
        InitializeComponent();
        gridItems.DataSource = _rows;

        _crm.ProgressChanged += (_, e) =>
        {
            if (IsDisposed) return;
            // BeginInvoke posts the update onto the UI thread, whichever thread raises the event;
            // blank messages are ignored, so the last text stays.
            BeginInvoke(() =>
            {
                if (!string.IsNullOrWhiteSpace(e.Message))
                    lblStatus.Text = e.Message;
            });
        };
    }

    /// <summary>
    /// rbInvoice starts checked, so loading defaults to invoices.
    /// </summary>
    private bool IsQuote => rbQuote.Checked;

    /// <summary>
    /// Only rbInvoice wires this handler, but switching either radio button flips rbInvoice's
    /// Checked state, so both directions clear the list.
    /// </summary>
    private void rbType_CheckedChanged(object sender, EventArgs e)
    {
        // The loaded rows belong to the other document type.
        _rows.Clear();
        lblStatus.Text = string.Empty;
    }

    private async void btnLoad_Click(object sender, EventArgs e)
    {
        if (_busy) return;
        SetBusy(true);
        try
        {
            var list = await _crm.FetchDocumentLookupAsync(IsQuote);
            _rows.Clear();
            foreach (var item in list)
                _rows.Add(new DocumentRow
                {
                    Id = item.Id,
                    DocumentNumber = item.DocumentNumber ?? item.Id.ToString(),
                    CustomerName = item.CustomerName ?? string.Empty,
                    TotalAmount = item.TotalAmount,
                    IssuedAt = item.JalaliIssuedAt ?? string.Empty,
                    AccCode = item.AccCode ?? string.Empty
                });

            viewItems.RefreshData();
            lblStatus.Text = $"تعداد اسناد بدون کد حسابداری: {_rows.Count:N0}";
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

    private void btnSelectAll_Click(object sender, EventArgs e)
    {
        // Documents that already have an accounting code are never ticked again.
        foreach (var row in _rows)
            row.Selected = string.IsNullOrWhiteSpace(row.AccCode);
        viewItems.RefreshData();
    }

    private void btnSelectNone_Click(object sender, EventArgs e)
    {
        foreach (var row in _rows)
            row.Selected = false;
        viewItems.RefreshData();
    }

    private async void btnRegister_Click(object sender, EventArgs e)
    {
        if (_busy) return;
        // Rows that already have a code are left out, and grouping by Id sends each CRM document
        // once; e.g. ticked ids 5, 5 and 7 send the keys 5 and 7.
        var byId = _rows.Where(r => r.Selected && string.IsNullOrWhiteSpace(r.AccCode)).GroupBy(r => r.Id).ToDictionary(g => g.Key, g => g.First());
        if (byId.Count == 0)
        {
            XtraMessageBox.Show("حداقل یک سند را تیک بزنید.", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        SetBusy(true);
        try
        {
            var results = await _crm.RegisterDocumentsAsync(byId.Keys, IsQuote);
            var okCount = 0;
            foreach (var r in results)
            {
                // Results for ids that were not sent are skipped but still count in the totals
                // below.
                if (!byId.TryGetValue(r.CrmId, out var row)) continue;
                row.Result = r.Message;
                row.Ok = r.Ok;
                // A document booked in accounting keeps its code even when the write-back failed,
                // so it is not ticked and booked a second time.
                if (!string.IsNullOrWhiteSpace(r.AccCode))
                {
                    row.AccCode = r.AccCode;
                    row.Selected = false;
                }
                if (r.Ok) okCount++;
            }

            viewItems.RefreshData();
            // Totals count every returned result, e.g. 2 ok of 3 shows "2 of 3" with a warning
            // icon; the information icon appears only when all succeed, which includes an empty
            // result list.
            lblStatus.Text = $"ثبت شد: {okCount:N0} از {results.Count:N0}";
            XtraMessageBox.Show(
                $"{okCount:N0} از {results.Count:N0} سند با موفقیت ثبت شد.\nجزئیات هر سند در ستون «نتیجه» آمده است.",
                "ثبت اسناد", MessageBoxButtons.OK,
                okCount == results.Count ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
        catch (Exception ex)
        {
            // On failure, rows keep their earlier Result and AccCode, and finally still clears the
            // busy state.
            XtraMessageBox.Show(ex.Message, "خطا در ثبت اسناد", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            SetBusy(false);
        }
    }

    private void viewItems_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        // Colours only the code and result cells, and only on rows that already carry a Result.
        if (e.Column != colAccCode && e.Column != colResult) return;
        if (viewItems.GetRow(e.RowHandle) is not DocumentRow row || string.IsNullOrWhiteSpace(row.Result)) return;

        e.Appearance.BackColor = row.Ok ? Color.FromArgb(198, 239, 206) : Color.FromArgb(255, 199, 206);
        e.Appearance.ForeColor = row.Ok ? Color.FromArgb(0, 97, 0) : Color.FromArgb(156, 0, 6);
    }

    private void SetBusy(bool busy)
    {
        // Disables every button and both type switches and shows the wait cursor, so no load,
        // registration or type change starts while busy.
        _busy = busy;
        btnLoad.Enabled = !busy;
        btnSelectAll.Enabled = !busy;
        btnSelectNone.Enabled = !busy;
        btnRegister.Enabled = !busy;
        rbInvoice.Enabled = !busy;
        rbQuote.Enabled = !busy;
        UseWaitCursor = busy;
    }
}
