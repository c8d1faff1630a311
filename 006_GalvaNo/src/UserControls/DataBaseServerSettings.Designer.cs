namespace GalvaNo.UserControls
{
    partial class DataBaseServerSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBaseServerSettings));
            this.btn_refreshserver = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_dbname = new DevExpress.XtraEditors.TextEdit();
            this.btn_databaseserver = new DevExpress.XtraEditors.SimpleButton();
            this.btn_loaddb = new DevExpress.XtraEditors.SimpleButton();
            this.txt_serverdbname = new DevExpress.XtraEditors.TextEdit();
            this.check_passwordBank = new System.Windows.Forms.CheckBox();
            this.check_sa = new System.Windows.Forms.CheckBox();
            this.btn_loadservers = new DevExpress.XtraEditors.SimpleButton();
            this.lblYearCode = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txt_dbname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_serverdbname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_refreshserver
            // 
            this.btn_refreshserver.Appearance.Font = new System.Drawing.Font("B Koodak", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_refreshserver.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.btn_refreshserver.Appearance.Options.UseFont = true;
            this.btn_refreshserver.Appearance.Options.UseForeColor = true;
            this.btn_refreshserver.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_refreshserver.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btn_refreshserver.ImageOptions.SvgImage")));
            this.btn_refreshserver.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btn_refreshserver.Location = new System.Drawing.Point(4, 60);
            this.btn_refreshserver.Name = "btn_refreshserver";
            this.btn_refreshserver.Size = new System.Drawing.Size(30, 26);
            this.btn_refreshserver.TabIndex = 0;
            this.btn_refreshserver.Click += new System.EventHandler(this.btn_refreshserver_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("BenyaminNum", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(15, 2);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(308, 21);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "تنظیمات اتصال به بانک اطلاعاتی حسابداری";
            // 
            // txt_dbname
            // 
            this.txt_dbname.Location = new System.Drawing.Point(35, 118);
            this.txt_dbname.Name = "txt_dbname";
            this.txt_dbname.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_dbname.Properties.Appearance.Options.UseFont = true;
            this.txt_dbname.Properties.AutoHeight = false;
            this.txt_dbname.Size = new System.Drawing.Size(234, 27);
            this.txt_dbname.TabIndex = 7;
            // 
            // btn_databaseserver
            // 
            this.btn_databaseserver.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_databaseserver.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.ControlText;
            this.btn_databaseserver.Appearance.Options.UseFont = true;
            this.btn_databaseserver.Appearance.Options.UseForeColor = true;
            this.btn_databaseserver.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btn_databaseserver.ImageOptions.SvgImage")));
            this.btn_databaseserver.ImageOptions.SvgImageSize = new System.Drawing.Size(26, 26);
            this.btn_databaseserver.Location = new System.Drawing.Point(4, 118);
            this.btn_databaseserver.Name = "btn_databaseserver";
            this.btn_databaseserver.Size = new System.Drawing.Size(30, 27);
            this.btn_databaseserver.TabIndex = 5;
            this.btn_databaseserver.Click += new System.EventHandler(this.btn_databaseserver_Click);
            // 
            // btn_loaddb
            // 
            this.btn_loaddb.Appearance.Font = new System.Drawing.Font("Benyamin", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_loaddb.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.ControlText;
            this.btn_loaddb.Appearance.Options.UseFont = true;
            this.btn_loaddb.Appearance.Options.UseForeColor = true;
            this.btn_loaddb.Location = new System.Drawing.Point(270, 118);
            this.btn_loaddb.Name = "btn_loaddb";
            this.btn_loaddb.Size = new System.Drawing.Size(51, 27);
            this.btn_loaddb.TabIndex = 6;
            this.btn_loaddb.Text = "بانک";
            this.btn_loaddb.Click += new System.EventHandler(this.btn_loaddb_Click);
            // 
            // txt_serverdbname
            // 
            this.txt_serverdbname.Location = new System.Drawing.Point(35, 60);
            this.txt_serverdbname.Name = "txt_serverdbname";
            this.txt_serverdbname.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_serverdbname.Properties.Appearance.Options.UseFont = true;
            this.txt_serverdbname.Properties.AutoHeight = false;
            this.txt_serverdbname.Size = new System.Drawing.Size(234, 26);
            this.txt_serverdbname.TabIndex = 2;
            // 
            // check_passwordBank
            // 
            this.check_passwordBank.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.check_passwordBank.Location = new System.Drawing.Point(5, 90);
            this.check_passwordBank.Name = "check_passwordBank";
            this.check_passwordBank.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.check_passwordBank.Size = new System.Drawing.Size(72, 23);
            this.check_passwordBank.TabIndex = 4;
            this.check_passwordBank.Text = "کلمه عبور";
            this.check_passwordBank.CheckedChanged += new System.EventHandler(this.check_passwordBank_CheckedChanged);
            // 
            // check_sa
            // 
            this.check_sa.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.check_sa.Location = new System.Drawing.Point(83, 90);
            this.check_sa.Name = "check_sa";
            this.check_sa.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.check_sa.Size = new System.Drawing.Size(116, 22);
            this.check_sa.TabIndex = 1;
            this.check_sa.TabStop = false;
            this.check_sa.Text = "کاربر بانک اطلاعات";
            this.check_sa.CheckedChanged += new System.EventHandler(this.check_sa_CheckedChanged);
            // 
            // btn_loadservers
            // 
            this.btn_loadservers.Appearance.Font = new System.Drawing.Font("Benyamin", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_loadservers.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.ControlText;
            this.btn_loadservers.Appearance.Options.UseFont = true;
            this.btn_loadservers.Appearance.Options.UseForeColor = true;
            this.btn_loadservers.Location = new System.Drawing.Point(270, 60);
            this.btn_loadservers.Name = "btn_loadservers";
            this.btn_loadservers.Size = new System.Drawing.Size(51, 26);
            this.btn_loadservers.TabIndex = 3;
            this.btn_loadservers.Text = "سرور";
            this.btn_loadservers.Click += new System.EventHandler(this.btn_loadservers_Click);
            // 
            // lblYearCode
            // 
            this.lblYearCode.Appearance.Font = new System.Drawing.Font("BenyaminNum", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblYearCode.Appearance.Options.UseFont = true;
            this.lblYearCode.Appearance.Options.UseTextOptions = true;
            this.lblYearCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblYearCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblYearCode.Location = new System.Drawing.Point(201, 89);
            this.lblYearCode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblYearCode.Name = "lblYearCode";
            this.lblYearCode.Size = new System.Drawing.Size(119, 26);
            this.lblYearCode.TabIndex = 9;
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.Location = new System.Drawing.Point(5, 28);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Appearance.Font = new System.Drawing.Font("BenyaminNum", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lookUpEdit1.Properties.Appearance.Options.UseFont = true;
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "حسابداری")});
            this.lookUpEdit1.Properties.DisplayMember = "Value";
            this.lookUpEdit1.Properties.ValueMember = "Key";
            this.lookUpEdit1.Size = new System.Drawing.Size(211, 28);
            this.lookUpEdit1.TabIndex = 10;
            this.lookUpEdit1.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("BenyaminNum", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(222, 30);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(100, 21);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "نرم افزار حسابداری";
            // 
            // DataBaseServerSettings
            // 
            this.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lookUpEdit1);
            this.Controls.Add(this.lblYearCode);
            this.Controls.Add(this.btn_loaddb);
            this.Controls.Add(this.txt_dbname);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btn_databaseserver);
            this.Controls.Add(this.btn_refreshserver);
            this.Controls.Add(this.check_sa);
            this.Controls.Add(this.txt_serverdbname);
            this.Controls.Add(this.check_passwordBank);
            this.Controls.Add(this.btn_loadservers);
            this.Name = "DataBaseServerSettings";
            this.Size = new System.Drawing.Size(323, 161);
            this.Load += new System.EventHandler(this.DataBaseServerSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txt_dbname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_serverdbname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btn_refreshserver;
        private DevExpress.XtraEditors.TextEdit txt_dbname;
        private DevExpress.XtraEditors.TextEdit txt_serverdbname;
        private DevExpress.XtraEditors.SimpleButton btn_loaddb;
        private System.Windows.Forms.CheckBox check_passwordBank;
        private System.Windows.Forms.CheckBox check_sa;
        private DevExpress.XtraEditors.SimpleButton btn_databaseserver;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_loadservers;
        private DevExpress.XtraEditors.LabelControl lblYearCode;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
