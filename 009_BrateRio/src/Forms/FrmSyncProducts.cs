/*
 * Loads products from the accounting side, compares their codes with the CRM product lookup, and
 * shows them in a grid where the user ticks the rows to send to the CRM. `btnLoad_Click` fills
 * `_byCode` and `_rows` together, both keyed by trimmed code. `btnSync_Click` then maps ticked
 * rows back to their `Product` objects through `_byCode`. `_busy` and `SetBusy` let only one
 * service call run at a time. Progress messages raised by `CrmSyncService` are marshalled onto the
 * UI thread into `lblStatus`.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BravoFen.Domains.Products;
using CyviTec.Tools;
using GalvaNo.DevExpressBase;
using BrateRio.Models.Api;
using BrateRio.Services;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrateRio.Forms;

public class FrmSyncProducts : JJDevBaseForm
{
    /// <summary>
    /// One grid row, bound through `_rows`. `Selected` is toggled by the check-box column, `OnCrm`
    /// drives the green cell drawing, and `CrmState` is the text shown in the state column.
    /// </summary>
    private sealed class SyncItemRow
    {
        public bool Selected { get; set; }
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public bool OnCrm { get; set; }
        public string CrmState { get; set; } = string.Empty;
    }

    private readonly CrmSyncService _crm = new();
    private readonly BindingList<SyncItemRow> _rows = new();
    /// <summary>
    /// Keys are the same trimmed codes stored in `SyncItemRow.Code`, compared ignoring case. If two
    /// products share a code, each gets its own row but both rows resolve to the product added
    /// last.
    /// </summary>
    private readonly Dictionary<string, Product> _byCode = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Written only by `SetBusy`. Each async handler returns at once while it is true, so clicks
    /// made during an await are ignored.
    /// </summary>
    private bool _busy;

    private IContainer components;
    private SimpleButton btnLoad;
    private SimpleButton btnSelectAll;
    private SimpleButton btnSelectNone;
    private GridControl gridItems;
    private GridView viewItems;
    private GridColumn colSelected;
    private GridColumn colCode;
    private GridColumn colName;
    private GridColumn colCrmState;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private SimpleButton btnSync;
    private Label lblLastSync;
    private SimpleButton btnPoll;
    private Label lblStatus;

    public FrmSyncProducts()
    {
        InitializeComponent();
        gridItems.DataSource = _rows;

        // `BeginInvoke` moves the update onto the UI thread; the `IsDisposed` check skips it once
        // the form is gone. A blank message leaves the label as it was.
        _crm.ProgressChanged += (_, e) =>
        {
            if (IsDisposed) return;
            BeginInvoke(() =>
            {
                if (!string.IsNullOrWhiteSpace(e.Message))
                    lblStatus.Text = e.Message;
            });
        };
    }

    /// <summary>
    /// Shows the stored sync state and poll-button visibility before anything is loaded.
    /// </summary>
    private void FrmSyncProducts_Load(object sender, EventArgs e) => RefreshSyncLabel();

    private async void btnLoad_Click(object sender, EventArgs e)
    {
        if (_busy) return;
        SetBusy(true);
        try
        {
            lblStatus.Text = "خواندن کالاها از حسابداری…";
            var products = await _crm.FetchProductsAsync();

            // Stays empty when the CRM is not configured or the lookup throws, so every row then
            // shows as new. A lookup failure only warns, and loading goes on.
            var onCrm = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (_crm.IsConfigured)
            {
                try
                {
                    lblStatus.Text = "مقایسه با CRM (lookup)…";
                    onCrm = await _crm.FetchAllProductLookupAccCodesAsync();
                }
                catch (Exception lookupEx)
                {
                    XtraMessageBox.Show(
                        "لیست کالاها بارگذاری شد ولی lookup سرور خطا داد:\n" + lookupEx.Message,
                        "هشدار lookup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Both collections are cleared together so no product from an earlier load can remain
            // selectable or be sent.
            _byCode.Clear();
            _rows.Clear();
            foreach (var p in products)
            {
                // Codes are trimmed before use, so " A1 " is stored and shown as "A1". Products
                // with a blank code get no row and can never be synced.
                var code = (p.Code ?? string.Empty).Trim();
                if (string.IsNullOrWhiteSpace(code)) continue;

                _byCode[code] = p;
                var inCrm = onCrm.Contains(code);
                _rows.Add(new SyncItemRow
                {
                    Selected = false,
                    Code = code,
                    Name = (p.Name ?? string.Empty).Trim(),
                    OnCrm = inCrm,
                    CrmState = inCrm ? "همگام‌شده" : "جدید"
                });
            }

            viewItems.RefreshData();
            lblStatus.Text = $"تعداد کالا: {_rows.Count:N0} | همگام در CRM: {_rows.Count(r => r.OnCrm):N0}";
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
        foreach (var row in _rows)
            row.Selected = true;
        viewItems.RefreshData();
    }
    private void btnSelectNone_Click(object sender, EventArgs e)
    {
        foreach (var row in _rows)
            row.Selected = false;
        viewItems.RefreshData();
    }

    private async void btnSync_Click(object sender, EventArgs e)
    {
        if (_busy) return;
        // Ticked rows are resolved to their `Product`; a code missing from `_byCode` yields null
        // and is dropped. `Cast` only narrows the type.
        var batch = _rows
            .Where(r => r.Selected)
            .Select(r => _byCode.TryGetValue(r.Code, out var p) ? p : null)
            .Where(p => p != null)
            .Cast<Product>()
            .ToList();

        if (batch.Count == 0)
        {
            XtraMessageBox.Show("حداقل یک کالا را تیک بزنید.", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        SetBusy(true);
        try
        {
            var result = await _crm.SendSelectedProductsAsync(batch);
            // Runs after success and in the catch below, so the label and the poll button follow
            // the service state either way.
            RefreshSyncLabel();
            XtraMessageBox.Show(
                result.Message,
                "سینک کالاها",
                MessageBoxButtons.OK,
                result.Ok ? MessageBoxIcon.Information : MessageBoxIcon.Warning);

            // Unless every row went through, only those the CRM lookup now holds are marked synced.
            if (result.Ok)
            {
                // A "completed" status leaves `onCrm` null, which marks every sent row. Any other
                // OK status re-reads the lookup, and only codes found there are marked. If this
                // second lookup throws, the catch below reports it as a sync error.
                var onCrm = string.Equals(result.Status, "completed", StringComparison.OrdinalIgnoreCase)
                    ? null : await _crm.FetchAllProductLookupAccCodesAsync();
                // Only the rows sent are marked: a row ticked while the sync ran was not in the batch.
                var sent = new HashSet<Product>(batch);
                // The indexer cannot miss, because every row's code was added to `_byCode` in the
                // same load loop.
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
            XtraMessageBox.Show(ex.Message, "خطا در سینک کالاها", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            // Asks the service about the product job. `btnPoll` is visible only when a job id
            // exists.
            var result = await _crm.QueryProductsJobAsync();
            RefreshSyncLabel();
            XtraMessageBox.Show(
                result.Message,
                "استعلام کالاها",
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
    /// Only the Code and CRM-state cells of rows with `OnCrm` set are painted green. Other cells
    /// keep the default look.
    /// </summary>
    private void viewItems_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (e.Column != colCode && e.Column != colCrmState) return;
        if (viewItems.GetRow(e.RowHandle) is not SyncItemRow row || !row.OnCrm) return;

        e.Appearance.BackColor = Color.FromArgb(198, 239, 206);
        e.Appearance.ForeColor = Color.FromArgb(0, 97, 0);
    }

    private void RefreshSyncLabel()
    {
        var state = _crm.GetProductsSyncState();
        lblLastSync.Text = FormatLastSuccess(state);
        // A null or non-positive `JobId` hides the poll button.
        btnPoll.Visible = state.JobId is long id && id > 0;
    }

    /// <summary>
    /// Three statuses count as a success, but only when `FinishedAt` is set. Any other non-blank
    /// status with a finish time shows its translated text and the time. With no finish time
    /// (`DateTime.MinValue`), the placeholder is shown whatever the status.
    /// </summary>
    private static string FormatLastSuccess(SyncOperationResult state)
    {
        if ((string.Equals(state.Status, "completed", StringComparison.OrdinalIgnoreCase)
             || string.Equals(state.Status, "completed_with_errors", StringComparison.OrdinalIgnoreCase)
             || string.Equals(state.Status, "already_processed", StringComparison.OrdinalIgnoreCase))
            && state.FinishedAt > DateTime.MinValue)
            return $"آخرین سینک موفق: {state.FinishedAt:yyyy/MM/dd HH:mm}";

        if (state.FinishedAt > DateTime.MinValue && !string.IsNullOrWhiteSpace(state.Status))
            return $"آخرین وضعیت: {CrmSyncService.TranslateStatus(state.Status)} — {state.FinishedAt:yyyy/MM/dd HH:mm}";

        return "آخرین سینک موفق: —";
    }

    /// <summary>
    /// Handlers call this with true before awaiting and with false in `finally`, so the buttons
    /// come back even after an exception.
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

    private void simpleButton1_Click(object sender, EventArgs e)
    {
        MessageBox.Show(DateUtils.GetShamsiDate(DateTime.Now));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Grid columns bind by `FieldName` to the `SyncItemRow` properties, and
    /// `btnPoll` starts hidden until `RefreshSyncLabel` decides otherwise.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(FrmSyncProducts));
        btnLoad = new SimpleButton();
        btnSelectAll = new SimpleButton();
        btnSelectNone = new SimpleButton();
        gridItems = new GridControl();
        viewItems = new GridView();
        colSelected = new GridColumn();
        repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
        colCode = new GridColumn();
        colName = new GridColumn();
        colCrmState = new GridColumn();
        btnSync = new SimpleButton();
        lblLastSync = new Label();
        btnPoll = new SimpleButton();
        lblStatus = new Label();
        ((ISupportInitialize)gridItems).BeginInit();
        ((ISupportInitialize)viewItems).BeginInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        SuspendLayout();

        btnLoad.Location = new Point(499, 10);
        btnLoad.Name = "btnLoad";
        btnLoad.Size = new Size(116, 28);
        btnLoad.TabIndex = 0;
        btnLoad.Text = "بارگذاری کالاها";
        btnLoad.Click += btnLoad_Click;

        btnSelectAll.Location = new Point(377, 10);
        btnSelectAll.Name = "btnSelectAll";
        btnSelectAll.Size = new Size(116, 28);
        btnSelectAll.TabIndex = 1;
        btnSelectAll.Text = "انتخاب همه";
        btnSelectAll.Click += btnSelectAll_Click;

        btnSelectNone.Location = new Point(255, 10);
        btnSelectNone.Name = "btnSelectNone";
        btnSelectNone.Size = new Size(116, 28);
        btnSelectNone.TabIndex = 2;
        btnSelectNone.Text = "حذف انتخاب";
        btnSelectNone.Click += btnSelectNone_Click;

        gridItems.Location = new Point(6, 44);
        gridItems.MainView = viewItems;
        gridItems.Name = "gridItems";
        gridItems.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit1 });
        gridItems.Size = new Size(609, 380);
        gridItems.TabIndex = 3;
        gridItems.ViewCollection.AddRange(new BaseView[] { viewItems });

        viewItems.Columns.AddRange(new GridColumn[] { colSelected, colCode, colName, colCrmState });
        viewItems.GridControl = gridItems;
        viewItems.Name = "viewItems";
        viewItems.OptionsSelection.EnableAppearanceFocusedCell = false;
        viewItems.OptionsView.ShowGroupPanel = false;
        viewItems.CustomDrawCell += viewItems_CustomDrawCell;

        colSelected.Caption = "انتخاب";
        colSelected.ColumnEdit = repositoryItemCheckEdit1;
        colSelected.FieldName = "Selected";
        colSelected.Name = "colSelected";
        colSelected.Visible = true;
        colSelected.VisibleIndex = 0;
        colSelected.Width = 55;

        repositoryItemCheckEdit1.AutoHeight = false;
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";

        colCode.Caption = "کد";
        colCode.FieldName = "Code";
        colCode.Name = "colCode";
        colCode.OptionsColumn.AllowEdit = false;
        colCode.Visible = true;
        colCode.VisibleIndex = 1;
        colCode.Width = 100;

        colName.Caption = "نام";
        colName.FieldName = "Name";
        colName.Name = "colName";
        colName.OptionsColumn.AllowEdit = false;
        colName.Visible = true;
        colName.VisibleIndex = 2;
        colName.Width = 280;

        colCrmState.Caption = "وضعیت CRM";
        colCrmState.FieldName = "CrmState";
        colCrmState.Name = "colCrmState";
        colCrmState.OptionsColumn.AllowEdit = false;
        colCrmState.Visible = true;
        colCrmState.VisibleIndex = 3;
        colCrmState.Width = 100;

        btnSync.Location = new Point(499, 436);
        btnSync.Name = "btnSync";
        btnSync.Size = new Size(116, 28);
        btnSync.TabIndex = 4;
        btnSync.Text = "سینک انتخاب\u200Cشده";
        btnSync.Click += btnSync_Click;

        lblLastSync.Location = new Point(154, 436);
        lblLastSync.Name = "lblLastSync";
        lblLastSync.Size = new Size(260, 28);
        lblLastSync.TabIndex = 5;
        lblLastSync.Text = "آخرین سینک موفق: —";
        lblLastSync.TextAlign = ContentAlignment.MiddleRight;

        btnPoll.Location = new Point(6, 436);
        btnPoll.Name = "btnPoll";
        btnPoll.Size = new Size(116, 28);
        btnPoll.TabIndex = 6;
        btnPoll.Text = "استعلام";
        btnPoll.Visible = false;
        btnPoll.Click += btnPoll_Click;

        lblStatus.Location = new Point(6, 474);
        lblStatus.Name = "lblStatus";
        lblStatus.Size = new Size(609, 28);
        lblStatus.TabIndex = 7;
        lblStatus.TextAlign = ContentAlignment.MiddleRight;

        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new SizeF(6f, 19f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(619, 507);
        Controls.Add(lblStatus);
        Controls.Add(btnPoll);
        Controls.Add(lblLastSync);
        Controls.Add(btnSync);
        Controls.Add(gridItems);
        Controls.Add(btnSelectNone);
        Controls.Add(btnSelectAll);
        Controls.Add(btnLoad);
        IconOptions.Icon = (Icon)resources.GetObject("FrmSyncProducts.IconOptions.Icon");
        Name = "FrmSyncProducts";
        RightToLeft = RightToLeft.Yes;
        StartPosition = FormStartPosition.CenterParent;
        Text = "سینک کالاها";
        Load += FrmSyncProducts_Load;
        ((ISupportInitialize)gridItems).EndInit();
        ((ISupportInitialize)viewItems).EndInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ResumeLayout(false);
    }
}
