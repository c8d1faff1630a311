namespace GalvaNo.Dialogs
{
    partial class FrmSetServer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetServer));
            this.lbl_serveraddress = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.btn_serverregister = new DevExpress.XtraEditors.SimpleButton();
            this.txt_hand = new DevExpress.XtraEditors.TextEdit();
            this.radiohanded = new System.Windows.Forms.RadioButton();
            this.radio_dallevan = new System.Windows.Forms.RadioButton();
            this.check_debug = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txt_hand.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_serveraddress
            // 
            this.lbl_serveraddress.Appearance.Font = new System.Drawing.Font("Benyamin", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_serveraddress.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.ControlText;
            this.lbl_serveraddress.Appearance.Options.UseFont = true;
            this.lbl_serveraddress.Appearance.Options.UseForeColor = true;
            this.lbl_serveraddress.Appearance.Options.UseTextOptions = true;
            this.lbl_serveraddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_serveraddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_serveraddress.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbl_serveraddress.Location = new System.Drawing.Point(6, 90);
            this.lbl_serveraddress.Name = "lbl_serveraddress";
            this.lbl_serveraddress.Size = new System.Drawing.Size(300, 31);
            this.lbl_serveraddress.TabIndex = 68;
            // 
            // label11
            // 
            this.label11.Appearance.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label11.Appearance.Options.UseFont = true;
            this.label11.Location = new System.Drawing.Point(313, 94);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 22);
            this.label11.TabIndex = 67;
            this.label11.Text = "آدرس فعلی";
            // 
            // btn_serverregister
            // 
            this.btn_serverregister.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_serverregister.Appearance.Options.UseFont = true;
            this.btn_serverregister.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btn_serverregister.ImageOptions.SvgImage")));
            this.btn_serverregister.Location = new System.Drawing.Point(123, 135);
            this.btn_serverregister.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_serverregister.Name = "btn_serverregister";
            this.btn_serverregister.Size = new System.Drawing.Size(164, 39);
            this.btn_serverregister.TabIndex = 64;
            this.btn_serverregister.Text = "ثبت و تست اتصال";
            this.btn_serverregister.Click += new System.EventHandler(this.btn_serverregister_Click);
            // 
            // txt_hand
            // 
            this.txt_hand.Location = new System.Drawing.Point(6, 52);
            this.txt_hand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_hand.Name = "txt_hand";
            this.txt_hand.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_hand.Properties.Appearance.Options.UseFont = true;
            this.txt_hand.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_hand.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_hand.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_hand.Size = new System.Drawing.Size(300, 32);
            this.txt_hand.TabIndex = 63;
            this.txt_hand.Visible = false;
            this.txt_hand.TextChanged += new System.EventHandler(this.txt_hand_TextChanged);
            // 
            // radiohanded
            // 
            this.radiohanded.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.radiohanded.Location = new System.Drawing.Point(312, 56);
            this.radiohanded.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radiohanded.Name = "radiohanded";
            this.radiohanded.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radiohanded.Size = new System.Drawing.Size(94, 28);
            this.radiohanded.TabIndex = 62;
            this.radiohanded.TabStop = true;
            this.radiohanded.Text = "آدرس دستی";
            this.radiohanded.CheckedChanged += new System.EventHandler(this.radiohanded_CheckedChanged);
            // 
            // radio_dallevan
            // 
            this.radio_dallevan.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.radio_dallevan.Location = new System.Drawing.Point(6, 0);
            this.radio_dallevan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_dallevan.Name = "radio_dallevan";
            this.radio_dallevan.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radio_dallevan.Size = new System.Drawing.Size(400, 38);
            this.radio_dallevan.TabIndex = 60;
            this.radio_dallevan.TabStop = true;
            this.radio_dallevan.Text = "سرور نمونه 1";
            this.radio_dallevan.CheckedChanged += new System.EventHandler(this.radio_dallevan_CheckedChanged);
            // 
            // check_debug
            // 
            this.check_debug.AutoSize = true;
            this.check_debug.Location = new System.Drawing.Point(12, 146);
            this.check_debug.Name = "check_debug";
            this.check_debug.Size = new System.Drawing.Size(79, 23);
            this.check_debug.TabIndex = 69;
            this.check_debug.Text = "سرور محلی";
            this.check_debug.UseVisualStyleBackColor = true;
            this.check_debug.Visible = false;
            this.check_debug.CheckedChanged += new System.EventHandler(this.check_debug_CheckedChanged);
            // 
            // FrmSetServer
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 181);
            this.Controls.Add(this.check_debug);
            this.Controls.Add(this.lbl_serveraddress);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.radio_dallevan);
            this.Controls.Add(this.btn_serverregister);
            this.Controls.Add(this.radiohanded);
            this.Controls.Add(this.txt_hand);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmSetServer.IconOptions.Icon")));
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("FrmSetServer.IconOptions.SvgImage")));
            this.Name = "FrmSetServer";
            this.Text = "تنظیم آدرس سرور";
            this.Load += new System.EventHandler(this.FrmSetServer_Load);
            this.DoubleClick += new System.EventHandler(this.FrmSetServer_DoubleClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FrmSetServer_MouseDoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.txt_hand.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbl_serveraddress;
        private DevExpress.XtraEditors.LabelControl label11;
        private DevExpress.XtraEditors.SimpleButton btn_serverregister;
        private DevExpress.XtraEditors.TextEdit txt_hand;
        private System.Windows.Forms.RadioButton radiohanded;
        private System.Windows.Forms.RadioButton radio_dallevan;
        private System.Windows.Forms.CheckBox check_debug;
    }
}
