using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrateRio.Forms;

partial class FrmSyncCustomers
{
    private IContainer components = null;
    private SimpleButton btnLoad;
    private SimpleButton btnSelectAll;
    private SimpleButton btnSelectNone;
    private GridControl gridItems;
    private GridView viewItems;
    private GridColumn colSelected;
    private GridColumn colCode;
    private GridColumn colName;
    private GridColumn colMobile;
    private GridColumn colCrmState;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private SimpleButton btnSync;
    private Label lblLastSync;
    private SimpleButton btnPoll;
    private Label lblStatus;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        btnLoad = new SimpleButton();
        btnSelectAll = new SimpleButton();
        btnSelectNone = new SimpleButton();
        gridItems = new GridControl();
        viewItems = new GridView();
        colSelected = new GridColumn();
        repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
        colCode = new GridColumn();
        colName = new GridColumn();
        colMobile = new GridColumn();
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
        btnLoad.Text = "بارگذاری اشخاص";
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

        viewItems.Columns.AddRange(new GridColumn[] { colSelected, colCode, colName, colMobile, colCrmState });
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
        colName.Width = 190;

        colMobile.Caption = "موبایل";
        colMobile.FieldName = "Mobile";
        colMobile.Name = "colMobile";
        colMobile.OptionsColumn.AllowEdit = false;
        colMobile.Visible = true;
        colMobile.VisibleIndex = 3;
        colMobile.Width = 90;

        colCrmState.Caption = "وضعیت CRM";
        colCrmState.FieldName = "CrmState";
        colCrmState.Name = "colCrmState";
        colCrmState.OptionsColumn.AllowEdit = false;
        colCrmState.Visible = true;
        colCrmState.VisibleIndex = 4;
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
        Name = "FrmSyncCustomers";
        RightToLeft = RightToLeft.Yes;
        StartPosition = FormStartPosition.CenterParent;
        Text = "سینک مشتریان";
        Load += FrmSyncCustomers_Load;
        ((ISupportInitialize)gridItems).EndInit();
        ((ISupportInitialize)viewItems).EndInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ResumeLayout(false);
    }
}
