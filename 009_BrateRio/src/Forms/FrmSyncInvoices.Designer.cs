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

partial class FrmSyncInvoices
{
    private IContainer components = null;
    private RadioButton rbInvoice;
    private RadioButton rbQuote;
    private SimpleButton btnLoad;
    private SimpleButton btnSelectAll;
    private SimpleButton btnSelectNone;
    private GridControl gridItems;
    private GridView viewItems;
    private GridColumn colSelected;
    private GridColumn colDocumentNumber;
    private GridColumn colCustomerName;
    private GridColumn colTotalAmount;
    private GridColumn colIssuedAt;
    private GridColumn colAccCode;
    private GridColumn colResult;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private SimpleButton btnRegister;
    private Label lblStatus;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private static GridColumn Column(string caption, string field, int index, int width) => new()
    {
        Caption = caption,
        FieldName = field,
        Name = "col" + field,
        Visible = true,
        VisibleIndex = index,
        Width = width
    };

    private void InitializeComponent()
    {
        rbInvoice = new RadioButton();
        rbQuote = new RadioButton();
        btnLoad = new SimpleButton();
        btnSelectAll = new SimpleButton();
        btnSelectNone = new SimpleButton();
        gridItems = new GridControl();
        viewItems = new GridView();
        colSelected = new GridColumn();
        repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
        colDocumentNumber = Column("شماره سند", "DocumentNumber", 1, 90);
        colCustomerName = Column("مشتری", "CustomerName", 2, 150);
        colTotalAmount = Column("مبلغ کل", "TotalAmount", 3, 90);
        colIssuedAt = Column("تاریخ", "IssuedAt", 4, 80);
        colAccCode = Column("کد حسابداری", "AccCode", 5, 80);
        colResult = Column("نتیجه", "Result", 6, 260);
        btnRegister = new SimpleButton();
        lblStatus = new Label();
        ((ISupportInitialize)gridItems).BeginInit();
        ((ISupportInitialize)viewItems).BeginInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        SuspendLayout();

        rbInvoice.Checked = true;
        rbInvoice.Location = new Point(709, 12);
        rbInvoice.Name = "rbInvoice";
        rbInvoice.Size = new Size(90, 24);
        rbInvoice.TabIndex = 0;
        rbInvoice.Text = "فاکتور";
        rbInvoice.CheckedChanged += rbType_CheckedChanged;

        rbQuote.Location = new Point(613, 12);
        rbQuote.Name = "rbQuote";
        rbQuote.Size = new Size(90, 24);
        rbQuote.TabIndex = 1;
        rbQuote.Text = "پیش‌فاکتور";

        btnLoad.Location = new Point(491, 10);
        btnLoad.Name = "btnLoad";
        btnLoad.Size = new Size(116, 28);
        btnLoad.TabIndex = 2;
        btnLoad.Text = "بارگذاری اسناد";
        btnLoad.Click += btnLoad_Click;

        btnSelectAll.Location = new Point(369, 10);
        btnSelectAll.Name = "btnSelectAll";
        btnSelectAll.Size = new Size(116, 28);
        btnSelectAll.TabIndex = 3;
        btnSelectAll.Text = "انتخاب همه";
        btnSelectAll.Click += btnSelectAll_Click;

        btnSelectNone.Location = new Point(247, 10);
        btnSelectNone.Name = "btnSelectNone";
        btnSelectNone.Size = new Size(116, 28);
        btnSelectNone.TabIndex = 4;
        btnSelectNone.Text = "حذف انتخاب";
        btnSelectNone.Click += btnSelectNone_Click;

        gridItems.Location = new Point(6, 44);
        gridItems.MainView = viewItems;
        gridItems.Name = "gridItems";
        gridItems.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit1 });
        gridItems.Size = new Size(799, 380);
        gridItems.TabIndex = 5;
        gridItems.ViewCollection.AddRange(new BaseView[] { viewItems });

        viewItems.Columns.AddRange(new GridColumn[]
            { colSelected, colDocumentNumber, colCustomerName, colTotalAmount, colIssuedAt, colAccCode, colResult });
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
        foreach (var col in new[] { colDocumentNumber, colCustomerName, colTotalAmount, colIssuedAt, colAccCode, colResult })
            col.OptionsColumn.AllowEdit = false;

        repositoryItemCheckEdit1.AutoHeight = false;
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";

        btnRegister.Location = new Point(689, 436);
        btnRegister.Name = "btnRegister";
        btnRegister.Size = new Size(116, 28);
        btnRegister.TabIndex = 6;
        btnRegister.Text = "ثبت در حسابداری";
        btnRegister.Click += btnRegister_Click;

        lblStatus.Location = new Point(6, 436);
        lblStatus.Name = "lblStatus";
        lblStatus.Size = new Size(677, 28);
        lblStatus.TabIndex = 7;
        lblStatus.TextAlign = ContentAlignment.MiddleRight;

        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new SizeF(6f, 19f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(809, 472);
        Controls.Add(lblStatus);
        Controls.Add(btnRegister);
        Controls.Add(gridItems);
        Controls.Add(btnSelectNone);
        Controls.Add(btnSelectAll);
        Controls.Add(btnLoad);
        Controls.Add(rbQuote);
        Controls.Add(rbInvoice);
        Name = "FrmSyncInvoices";
        RightToLeft = RightToLeft.Yes;
        StartPosition = FormStartPosition.CenterParent;
        Text = "ثبت فاکتور و پیش‌فاکتور در حسابداری";
        ((ISupportInitialize)gridItems).EndInit();
        ((ISupportInitialize)viewItems).EndInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ResumeLayout(false);
    }
}
