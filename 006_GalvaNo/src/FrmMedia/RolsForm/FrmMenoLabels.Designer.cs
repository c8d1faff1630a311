namespace GalvaNo.FrmMedia.RolsForm
{
    partial class FrmMenoLabels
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMenoLabels));
            txtMobileLabel = new DevExpress.XtraEditors.TextEdit();
            menuLabelViewBindingSource = new System.Windows.Forms.BindingSource(components);
            lblFilePath = new DevExpress.XtraEditors.LabelControl();
            label1 = new DevExpress.XtraEditors.LabelControl();
            btn_save = new DevExpress.XtraEditors.SimpleButton();
            txtTelLabel = new DevExpress.XtraEditors.TextEdit();
            lblInternetPath = new DevExpress.XtraEditors.LabelControl();
            txtEnterLabel = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            txtAddressLabel = new DevExpress.XtraEditors.TextEdit();
            txtRoutingLabel = new DevExpress.XtraEditors.TextEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            txtEmailLabel = new DevExpress.XtraEditors.TextEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)txtMobileLabel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)menuLabelViewBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTelLabel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEnterLabel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAddressLabel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtRoutingLabel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEmailLabel.Properties).BeginInit();
            SuspendLayout();
            // 
            // txtMobileLabel
            // 
            txtMobileLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", menuLabelViewBindingSource, "MobileLabel", true));
            txtMobileLabel.Location = new System.Drawing.Point(5, 68);
            txtMobileLabel.Name = "txtMobileLabel";
            txtMobileLabel.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtMobileLabel.Properties.Appearance.Options.UseFont = true;
            txtMobileLabel.Properties.Appearance.Options.UseTextOptions = true;
            txtMobileLabel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtMobileLabel.Properties.MaxLength = 50;
            txtMobileLabel.Size = new System.Drawing.Size(445, 32);
            txtMobileLabel.TabIndex = 2;
            txtMobileLabel.EditValueChanged += txtUrl_EditValueChanged;
            txtMobileLabel.MouseDoubleClick += txtUrl_MouseDoubleClick;
            // 
            // menuLabelViewBindingSource
            // 
            menuLabelViewBindingSource.DataSource = typeof(GaldaTec.ViewModels.Menu.MenuLabelView);
            // 
            // lblFilePath
            // 
            lblFilePath.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblFilePath.Appearance.Options.UseFont = true;
            lblFilePath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lblFilePath.Location = new System.Drawing.Point(456, 42);
            lblFilePath.Name = "lblFilePath";
            lblFilePath.Size = new System.Drawing.Size(126, 18);
            lblFilePath.TabIndex = 54;
            lblFilePath.Text = "برچسب تلفن";
            // 
            // label1
            // 
            label1.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label1.Appearance.Options.UseFont = true;
            label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            label1.Location = new System.Drawing.Point(456, 7);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(126, 24);
            label1.TabIndex = 56;
            label1.Text = "برچسب دکمه مشاهده منو";
            // 
            // btn_save
            // 
            btn_save.Appearance.Font = new System.Drawing.Font("Benyamin", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            btn_save.Appearance.Options.UseFont = true;
            btn_save.Location = new System.Drawing.Point(5, 201);
            btn_save.Name = "btn_save";
            btn_save.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            btn_save.Size = new System.Drawing.Size(158, 32);
            btn_save.TabIndex = 6;
            btn_save.Text = "ذخیره";
            btn_save.Click += btn_save_Click;
            // 
            // txtTelLabel
            // 
            txtTelLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", menuLabelViewBindingSource, "TelLabel", true));
            txtTelLabel.Location = new System.Drawing.Point(5, 35);
            txtTelLabel.Name = "txtTelLabel";
            txtTelLabel.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtTelLabel.Properties.Appearance.Options.UseFont = true;
            txtTelLabel.Properties.Appearance.Options.UseTextOptions = true;
            txtTelLabel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtTelLabel.Properties.MaxLength = 50;
            txtTelLabel.Size = new System.Drawing.Size(445, 32);
            txtTelLabel.TabIndex = 1;
            // 
            // lblInternetPath
            // 
            lblInternetPath.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblInternetPath.Appearance.Options.UseFont = true;
            lblInternetPath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lblInternetPath.Location = new System.Drawing.Point(456, 74);
            lblInternetPath.Name = "lblInternetPath";
            lblInternetPath.Size = new System.Drawing.Size(126, 21);
            lblInternetPath.TabIndex = 61;
            lblInternetPath.Text = "برچسب  موبایل";
            // 
            // txtEnterLabel
            // 
            txtEnterLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", menuLabelViewBindingSource, "EnterLabel", true));
            txtEnterLabel.Location = new System.Drawing.Point(5, 2);
            txtEnterLabel.Name = "txtEnterLabel";
            txtEnterLabel.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtEnterLabel.Properties.Appearance.Options.UseFont = true;
            txtEnterLabel.Properties.Appearance.Options.UseTextOptions = true;
            txtEnterLabel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtEnterLabel.Properties.MaxLength = 50;
            txtEnterLabel.Size = new System.Drawing.Size(445, 32);
            txtEnterLabel.TabIndex = 0;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl1.Location = new System.Drawing.Point(456, 171);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(126, 21);
            labelControl1.TabIndex = 67;
            labelControl1.Text = "برچسب مسیریابی";
            // 
            // txtAddressLabel
            // 
            txtAddressLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", menuLabelViewBindingSource, "AddressLabel", true));
            txtAddressLabel.Location = new System.Drawing.Point(5, 134);
            txtAddressLabel.Name = "txtAddressLabel";
            txtAddressLabel.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtAddressLabel.Properties.Appearance.Options.UseFont = true;
            txtAddressLabel.Properties.Appearance.Options.UseTextOptions = true;
            txtAddressLabel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtAddressLabel.Properties.MaxLength = 50;
            txtAddressLabel.Size = new System.Drawing.Size(445, 32);
            txtAddressLabel.TabIndex = 4;
            // 
            // txtRoutingLabel
            // 
            txtRoutingLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", menuLabelViewBindingSource, "RoutingLabel", true));
            txtRoutingLabel.Location = new System.Drawing.Point(5, 167);
            txtRoutingLabel.Name = "txtRoutingLabel";
            txtRoutingLabel.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtRoutingLabel.Properties.Appearance.Options.UseFont = true;
            txtRoutingLabel.Properties.Appearance.Options.UseTextOptions = true;
            txtRoutingLabel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtRoutingLabel.Properties.MaxLength = 50;
            txtRoutingLabel.Size = new System.Drawing.Size(445, 32);
            txtRoutingLabel.TabIndex = 5;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl2.Location = new System.Drawing.Point(456, 105);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(126, 24);
            labelControl2.TabIndex = 65;
            labelControl2.Text = "برچسب ایمیل";
            // 
            // txtEmailLabel
            // 
            txtEmailLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", menuLabelViewBindingSource, "EmailLabel", true));
            txtEmailLabel.Location = new System.Drawing.Point(5, 101);
            txtEmailLabel.Name = "txtEmailLabel";
            txtEmailLabel.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtEmailLabel.Properties.Appearance.Options.UseFont = true;
            txtEmailLabel.Properties.Appearance.Options.UseTextOptions = true;
            txtEmailLabel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtEmailLabel.Properties.MaxLength = 50;
            txtEmailLabel.Size = new System.Drawing.Size(445, 32);
            txtEmailLabel.TabIndex = 3;
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            labelControl3.Appearance.Options.UseFont = true;
            labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl3.Location = new System.Drawing.Point(456, 140);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(126, 18);
            labelControl3.TabIndex = 63;
            labelControl3.Text = "برچسب آدرس";
            // 
            // FrmMenoLabels
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(581, 235);
            Controls.Add(labelControl1);
            Controls.Add(txtAddressLabel);
            Controls.Add(txtRoutingLabel);
            Controls.Add(labelControl2);
            Controls.Add(txtEmailLabel);
            Controls.Add(labelControl3);
            Controls.Add(lblInternetPath);
            Controls.Add(txtTelLabel);
            Controls.Add(txtMobileLabel);
            Controls.Add(btn_save);
            Controls.Add(label1);
            Controls.Add(txtEnterLabel);
            Controls.Add(lblFilePath);
            Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            IconOptions.Icon = ((System.Drawing.Icon)resources.GetObject("FrmMenoLabels.IconOptions.Icon"));
            Name = "FrmMenoLabels";
            ShowInTaskbar = false;
            Text = "رسانه ";
            Load += FrmAddEditMedia_Load;
            ((System.ComponentModel.ISupportInitialize)txtMobileLabel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)menuLabelViewBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTelLabel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEnterLabel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtAddressLabel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtRoutingLabel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEmailLabel.Properties).EndInit();
            ResumeLayout(false);

            }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtMobileLabel;
        private DevExpress.XtraEditors.LabelControl lblFilePath;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.TextEdit txtTelLabel;
        private DevExpress.XtraEditors.LabelControl lblInternetPath;
        private DevExpress.XtraEditors.TextEdit txtEnterLabel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtAddressLabel;
        private DevExpress.XtraEditors.TextEdit txtRoutingLabel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtEmailLabel;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.BindingSource menuLabelViewBindingSource;
        }
    }
