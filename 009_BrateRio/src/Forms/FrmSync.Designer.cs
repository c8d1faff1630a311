namespace BrateRio.Forms
{
    partial class FrmSync
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOpenCustomers;
        private DevExpress.XtraEditors.SimpleButton btnOpenProducts;
        private DevExpress.XtraEditors.SimpleButton btnOpenInvoices;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCustomersLastSync;
        private System.Windows.Forms.Label lblProductsLastSync;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSync));
            this.btnOpenCustomers = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenProducts = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenInvoices = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCustomersLastSync = new System.Windows.Forms.Label();
            this.lblProductsLastSync = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.btnOpenCustomers.Location = new System.Drawing.Point(214, 80);
            this.btnOpenCustomers.Name = "btnOpenCustomers";
            this.btnOpenCustomers.Size = new System.Drawing.Size(200, 48);
            this.btnOpenCustomers.TabIndex = 0;
            this.btnOpenCustomers.Text = "سینک مشتریان";
            this.btnOpenCustomers.Click += new System.EventHandler(this.btnOpenCustomers_Click);
            this.btnOpenProducts.Location = new System.Drawing.Point(214, 180);
            this.btnOpenProducts.Name = "btnOpenProducts";
            this.btnOpenProducts.Size = new System.Drawing.Size(200, 48);
            this.btnOpenProducts.TabIndex = 1;
            this.btnOpenProducts.Text = "سینک کالاها";
            this.btnOpenProducts.Click += new System.EventHandler(this.btnOpenProducts_Click);
            this.btnOpenInvoices.Location = new System.Drawing.Point(214, 280);
            this.btnOpenInvoices.Name = "btnOpenInvoices";
            this.btnOpenInvoices.Size = new System.Drawing.Size(200, 48);
            this.btnOpenInvoices.TabIndex = 5;
            this.btnOpenInvoices.Text = "سینک فاکتور / پیش\u200Cفاکتور";
            this.btnOpenInvoices.Click += new System.EventHandler(this.btnOpenInvoices_Click);
            this.label1.Location = new System.Drawing.Point(68, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(492, 28);
            this.label1.TabIndex = 2;
            this.label1.Text = "نوع همگام\u200Cسازی را انتخاب کنید";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCustomersLastSync.Location = new System.Drawing.Point(68, 132);
            this.lblCustomersLastSync.Name = "lblCustomersLastSync";
            this.lblCustomersLastSync.Size = new System.Drawing.Size(492, 28);
            this.lblCustomersLastSync.TabIndex = 3;
            this.lblCustomersLastSync.Text = "مشتریان — آخرین سینک موفق: —";
            this.lblCustomersLastSync.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProductsLastSync.Location = new System.Drawing.Point(68, 232);
            this.lblProductsLastSync.Name = "lblProductsLastSync";
            this.lblProductsLastSync.Size = new System.Drawing.Size(492, 28);
            this.lblProductsLastSync.TabIndex = 4;
            this.lblProductsLastSync.Text = "کالاها — آخرین سینک موفق: —";
            this.lblProductsLastSync.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            base.Appearance.Options.UseFont = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 19F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(633, 400);
            base.Controls.Add(this.lblProductsLastSync);
            base.Controls.Add(this.lblCustomersLastSync);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnOpenInvoices);
            base.Controls.Add(this.btnOpenProducts);
            base.Controls.Add(this.btnOpenCustomers);
            base.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmSync.IconOptions.Icon")));
            base.Name = "FrmSync";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "همگام سازی اطلاعات";
            base.Load += new System.EventHandler(this.FrmSync_Load);
            base.ResumeLayout(false);
        }
    }
}
