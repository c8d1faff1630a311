namespace CalsaNor.Forms.Products
{
    partial class FrmAccProductsSelection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.امکاناتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_price = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_synced = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_producttitle = new System.Windows.Forms.Label();
            this.gfDataGridView1 = new System.Windows.Forms.DataGridView();
            this.Row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LatinName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateCreate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitMain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitSub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Equal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discount1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discount3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discount4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discount5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VatPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Features = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Brand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Country = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SyncedId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkshowSelection = new System.Windows.Forms.CheckBox();
            this.checkSelectAll = new System.Windows.Forms.CheckBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnProductSelection = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gfDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.treeView1.Location = new System.Drawing.Point(690, 52);
            this.treeView1.Name = "treeView1";
            this.treeView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.treeView1.RightToLeftLayout = true;
            this.treeView1.Size = new System.Drawing.Size(297, 510);
            this.treeView1.TabIndex = 77;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Font = new System.Drawing.Font("Benyamin", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.امکاناتToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.menuStrip1.Size = new System.Drawing.Size(988, 29);
            this.menuStrip1.TabIndex = 79;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // امکاناتToolStripMenuItem
            // 
            this.امکاناتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_price,
            this.menu_synced});
            this.امکاناتToolStripMenuItem.Name = "امکاناتToolStripMenuItem";
            this.امکاناتToolStripMenuItem.Size = new System.Drawing.Size(61, 25);
            this.امکاناتToolStripMenuItem.Text = "امکانات";
            // 
            // menu_price
            // 
            this.menu_price.Name = "menu_price";
            this.menu_price.Size = new System.Drawing.Size(280, 26);
            this.menu_price.Text = "غیر فعال کردن کالاهای قیمت صفر";
            this.menu_price.Click += new System.EventHandler(this.menu_price_Click);
            // 
            // menu_synced
            // 
            this.menu_synced.Name = "menu_synced";
            this.menu_synced.Size = new System.Drawing.Size(280, 26);
            this.menu_synced.Text = "غیر فعال کردن کالاهای قبلا همگام شده";
            this.menu_synced.Click += new System.EventHandler(this.menu_synced_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(931, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 80;
            this.label1.Text = "دسته ها";
            // 
            // lbl_producttitle
            // 
            this.lbl_producttitle.Location = new System.Drawing.Point(0, 31);
            this.lbl_producttitle.Name = "lbl_producttitle";
            this.lbl_producttitle.Size = new System.Drawing.Size(684, 18);
            this.lbl_producttitle.TabIndex = 81;
            this.lbl_producttitle.Text = "لیست کل کالا ها ";
            this.lbl_producttitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gfDataGridView1
            // 
            this.gfDataGridView1.AllowUserToAddRows = false;
            this.gfDataGridView1.AllowUserToDeleteRows = false;
            this.gfDataGridView1.AutoGenerateColumns = false;
            this.gfDataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gfDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gfDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gfDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Row,
            this.CheckSelect,
            this.Code,
            this.PName,
            this.LatinName,
            this.Category,
            this.DateCreate,
            this.UnitMain,
            this.UnitSub,
            this.Equal,
            this.Price1,
            this.Price2,
            this.Price3,
            this.Price4,
            this.Price5,
            this.Discount1,
            this.Discount2,
            this.Discount3,
            this.Discount4,
            this.Discount5,
            this.VatPercent,
            this.TaxPercent,
            this.Description,
            this.Features,
            this.Brand,
            this.Barcode,
            this.Country,
            this.Active,
            this.SyncedId,
            this.ID});
            this.gfDataGridView1.DataSource = this.productBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gfDataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.gfDataGridView1.Location = new System.Drawing.Point(0, 52);
            this.gfDataGridView1.Name = "gfDataGridView1";
            this.gfDataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gfDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gfDataGridView1.RowHeadersWidth = 51;
            this.gfDataGridView1.RowTemplate.Height = 25;
            this.gfDataGridView1.Size = new System.Drawing.Size(691, 481);
            this.gfDataGridView1.TabIndex = 82;
            this.gfDataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gfDataGridView1_CellContentClick);
            // 
            // Row
            // 
            this.Row.HeaderText = "ر";
            this.Row.MinimumWidth = 6;
            this.Row.Name = "Row";
            this.Row.Width = 40;
            // 
            // CheckSelect
            // 
            this.CheckSelect.DataPropertyName = "Selection";
            this.CheckSelect.HeaderText = "انتخاب";
            this.CheckSelect.MinimumWidth = 6;
            this.CheckSelect.Name = "CheckSelect";
            this.CheckSelect.Width = 60;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "کد";
            this.Code.MinimumWidth = 6;
            this.Code.Name = "Code";
            this.Code.Width = 80;
            // 
            // PName
            // 
            this.PName.DataPropertyName = "Name";
            this.PName.HeaderText = "نام";
            this.PName.MinimumWidth = 6;
            this.PName.Name = "PName";
            this.PName.Width = 160;
            // 
            // LatinName
            // 
            this.LatinName.DataPropertyName = "LatinName";
            this.LatinName.HeaderText = "نام لاتین";
            this.LatinName.MinimumWidth = 6;
            this.LatinName.Name = "LatinName";
            this.LatinName.Width = 125;
            // 
            // Category
            // 
            this.Category.DataPropertyName = "Category";
            this.Category.HeaderText = "دسته";
            this.Category.MinimumWidth = 6;
            this.Category.Name = "Category";
            this.Category.Width = 80;
            // 
            // DateCreate
            // 
            this.DateCreate.DataPropertyName = "DateCreate";
            this.DateCreate.HeaderText = "تاریخ ایجاد";
            this.DateCreate.MinimumWidth = 6;
            this.DateCreate.Name = "DateCreate";
            this.DateCreate.Width = 125;
            // 
            // UnitMain
            // 
            this.UnitMain.DataPropertyName = "UnitMain";
            this.UnitMain.HeaderText = "واحد اصلی";
            this.UnitMain.MinimumWidth = 6;
            this.UnitMain.Name = "UnitMain";
            this.UnitMain.Width = 125;
            // 
            // UnitSub
            // 
            this.UnitSub.DataPropertyName = "UnitSub";
            this.UnitSub.HeaderText = "واحد فرعی";
            this.UnitSub.MinimumWidth = 6;
            this.UnitSub.Name = "UnitSub";
            this.UnitSub.Width = 125;
            // 
            // Equal
            // 
            this.Equal.DataPropertyName = "Equal";
            this.Equal.HeaderText = "برابر فرعی";
            this.Equal.MinimumWidth = 6;
            this.Equal.Name = "Equal";
            this.Equal.Width = 125;
            // 
            // Price1
            // 
            this.Price1.DataPropertyName = "Price1";
            this.Price1.HeaderText = "قیمت ۱";
            this.Price1.MinimumWidth = 6;
            this.Price1.Name = "Price1";
            this.Price1.Width = 125;
            // 
            // Price2
            // 
            this.Price2.DataPropertyName = "Price2";
            this.Price2.HeaderText = "قیمت ۲";
            this.Price2.MinimumWidth = 6;
            this.Price2.Name = "Price2";
            this.Price2.Width = 125;
            // 
            // Price3
            // 
            this.Price3.DataPropertyName = "Price3";
            this.Price3.HeaderText = "قیمت ۳";
            this.Price3.MinimumWidth = 6;
            this.Price3.Name = "Price3";
            this.Price3.Width = 125;
            // 
            // Price4
            // 
            this.Price4.DataPropertyName = "Price4";
            this.Price4.HeaderText = "قیمت ۴";
            this.Price4.MinimumWidth = 6;
            this.Price4.Name = "Price4";
            this.Price4.Width = 125;
            // 
            // Price5
            // 
            this.Price5.DataPropertyName = "Price5";
            this.Price5.HeaderText = "قیمت ۵";
            this.Price5.MinimumWidth = 6;
            this.Price5.Name = "Price5";
            this.Price5.Width = 125;
            // 
            // Discount1
            // 
            this.Discount1.DataPropertyName = "Discount1";
            this.Discount1.HeaderText = "تخفیف ۱";
            this.Discount1.MinimumWidth = 6;
            this.Discount1.Name = "Discount1";
            this.Discount1.Width = 125;
            // 
            // Discount2
            // 
            this.Discount2.DataPropertyName = "Discount2";
            this.Discount2.HeaderText = "تخفیف ۲";
            this.Discount2.MinimumWidth = 6;
            this.Discount2.Name = "Discount2";
            this.Discount2.Width = 125;
            // 
            // Discount3
            // 
            this.Discount3.DataPropertyName = "Discount3";
            this.Discount3.HeaderText = "تخفیف ۳";
            this.Discount3.MinimumWidth = 6;
            this.Discount3.Name = "Discount3";
            this.Discount3.Width = 125;
            // 
            // Discount4
            // 
            this.Discount4.DataPropertyName = "Discount4";
            this.Discount4.HeaderText = "تخفیف ۴";
            this.Discount4.MinimumWidth = 6;
            this.Discount4.Name = "Discount4";
            this.Discount4.Width = 125;
            // 
            // Discount5
            // 
            this.Discount5.DataPropertyName = "Discount5";
            this.Discount5.HeaderText = "تخفیف ۵";
            this.Discount5.MinimumWidth = 6;
            this.Discount5.Name = "Discount5";
            this.Discount5.Width = 125;
            // 
            // VatPercent
            // 
            this.VatPercent.DataPropertyName = "VatPercent";
            this.VatPercent.HeaderText = "عوارض";
            this.VatPercent.MinimumWidth = 6;
            this.VatPercent.Name = "VatPercent";
            this.VatPercent.Width = 125;
            // 
            // TaxPercent
            // 
            this.TaxPercent.DataPropertyName = "TaxPercent";
            this.TaxPercent.HeaderText = "مالیات";
            this.TaxPercent.MinimumWidth = 6;
            this.TaxPercent.Name = "TaxPercent";
            this.TaxPercent.Width = 125;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "شرح";
            this.Description.MinimumWidth = 6;
            this.Description.Name = "Description";
            this.Description.Width = 125;
            // 
            // Features
            // 
            this.Features.DataPropertyName = "Features";
            this.Features.HeaderText = "ویژگی ها";
            this.Features.MinimumWidth = 6;
            this.Features.Name = "Features";
            this.Features.Width = 125;
            // 
            // Brand
            // 
            this.Brand.DataPropertyName = "Brand";
            this.Brand.HeaderText = "برند";
            this.Brand.MinimumWidth = 6;
            this.Brand.Name = "Brand";
            this.Brand.Width = 125;
            // 
            // Barcode
            // 
            this.Barcode.DataPropertyName = "Barcode";
            this.Barcode.HeaderText = "بارکد";
            this.Barcode.MinimumWidth = 6;
            this.Barcode.Name = "Barcode";
            this.Barcode.Width = 125;
            // 
            // Country
            // 
            this.Country.DataPropertyName = "Country";
            this.Country.HeaderText = "کشور";
            this.Country.MinimumWidth = 6;
            this.Country.Name = "Country";
            this.Country.Width = 125;
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "فعالیت";
            this.Active.MinimumWidth = 6;
            this.Active.Name = "Active";
            this.Active.Width = 125;
            // 
            // SyncedId
            // 
            this.SyncedId.DataPropertyName = "SyncedId";
            this.SyncedId.HeaderText = "ابری";
            this.SyncedId.MinimumWidth = 6;
            this.SyncedId.Name = "SyncedId";
            this.SyncedId.Width = 125;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "شماره";
            this.ID.MinimumWidth = 6;
            this.ID.Name = "ID";
            this.ID.Width = 125;
            // 
            // productBindingSource
            // 
            this.productBindingSource.DataSource = typeof(FrmAccProductsSelection.ProductSelection);
            // 
            // checkshowSelection
            // 
            this.checkshowSelection.Location = new System.Drawing.Point(384, 536);
            this.checkshowSelection.Name = "checkshowSelection";
            this.checkshowSelection.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkshowSelection.Size = new System.Drawing.Size(217, 24);
            this.checkshowSelection.TabIndex = 84;
            this.checkshowSelection.Text = "نمایش فقط انتخاب شده ها";
            this.checkshowSelection.UseVisualStyleBackColor = true;
            this.checkshowSelection.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkSelectAll
            // 
            this.checkSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.checkSelectAll.Location = new System.Drawing.Point(536, 30);
            this.checkSelectAll.Name = "checkSelectAll";
            this.checkSelectAll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkSelectAll.Size = new System.Drawing.Size(65, 20);
            this.checkSelectAll.TabIndex = 85;
            this.checkSelectAll.Text = "انتخاب";
            this.checkSelectAll.UseVisualStyleBackColor = false;
            this.checkSelectAll.CheckedChanged += new System.EventHandler(this.checkSelectAll_CheckedChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(692, 533);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 27);
            this.btnDelete.TabIndex = 86;
            this.btnDelete.Text = "X";
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(723, 533);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(30, 27);
            this.btnBack.TabIndex = 87;
            this.btnBack.Text = "B";
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnProductSelection
            // 
            this.btnProductSelection.Location = new System.Drawing.Point(1, 534);
            this.btnProductSelection.Name = "btnProductSelection";
            this.btnProductSelection.Size = new System.Drawing.Size(201, 27);
            this.btnProductSelection.TabIndex = 89;
            this.btnProductSelection.Text = "ثبت کالاهای انتخاب شده";
            this.btnProductSelection.Click += new System.EventHandler(this.btnProductSelection_Click);
            // 
            // FrmAccProductsSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(988, 563);
            this.Controls.Add(this.btnProductSelection);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.checkSelectAll);
            this.Controls.Add(this.checkshowSelection);
            this.Controls.Add(this.gfDataGridView1);
            this.Controls.Add(this.lbl_producttitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmAccProductsSelection";
            this.Text = "انتخاب کالاها از حسابداری";
            this.Load += new System.EventHandler(this.FrmSyncProducts_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gfDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLatinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn barcodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitName1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn equalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn price1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vATPercentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn avarezPercentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn otherDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn parentIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isActiveDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_producttitle;
        private System.Windows.Forms.DataGridView gfDataGridView1;
        private System.Windows.Forms.BindingSource productBindingSource;
        private System.Windows.Forms.CheckBox checkshowSelection;
        private System.Windows.Forms.CheckBox checkSelectAll;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnProductSelection;
        private System.Windows.Forms.ToolStripMenuItem امکاناتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menu_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Synced;
        private System.Windows.Forms.ToolStripMenuItem menu_synced;
        private System.Windows.Forms.DataGridViewTextBoxColumn Row;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn PName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LatinName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Category;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateCreate;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitSub;
        private System.Windows.Forms.DataGridViewTextBoxColumn Equal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount5;
        private System.Windows.Forms.DataGridViewTextBoxColumn VatPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Features;
        private System.Windows.Forms.DataGridViewTextBoxColumn Brand;
        private System.Windows.Forms.DataGridViewTextBoxColumn Barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Country;
        private System.Windows.Forms.DataGridViewTextBoxColumn Active;
        private System.Windows.Forms.DataGridViewTextBoxColumn SyncedId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
    }
}
