namespace GalvaNo.Dialogs
{
    partial class FrmRegister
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRegister));
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.check_demo = new System.Windows.Forms.CheckBox();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_price = new DevExpress.XtraEditors.LabelControl();
            this.btn_help = new DevExpress.XtraEditors.SimpleButton();
            this.combo_plan = new System.Windows.Forms.ComboBox();
            this.txt_city = new DevExpress.XtraEditors.TextEdit();
            this.txt_state = new DevExpress.XtraEditors.TextEdit();
            this.txt_tel = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.btn_refreshstate = new DevExpress.XtraEditors.SimpleButton();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.txt_mobile = new DevExpress.XtraEditors.TextEdit();
            this.label18 = new DevExpress.XtraEditors.LabelControl();
            this.label17 = new DevExpress.XtraEditors.LabelControl();
            this.label15 = new DevExpress.XtraEditors.LabelControl();
            this.label14 = new DevExpress.XtraEditors.LabelControl();
            this.label13 = new DevExpress.XtraEditors.LabelControl();
            this.btn_register = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_address = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.txt_companyname = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_name = new DevExpress.XtraEditors.TextEdit();
            this.txt_title = new DevExpress.XtraEditors.LabelControl();
            this.txt_giftcode = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.panelProduct = new System.Windows.Forms.Panel();
            this.numeric_e = new System.Windows.Forms.NumericUpDown();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblPure = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblSumVat = new DevExpress.XtraEditors.LabelControl();
            this.numeric_d = new System.Windows.Forms.NumericUpDown();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.numeric_k = new System.Windows.Forms.NumericUpDown();
            this.lbl_horof = new DevExpress.XtraEditors.LabelControl();
            this.label20 = new DevExpress.XtraEditors.LabelControl();
            this.label22 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_feature = new DevExpress.XtraEditors.LabelControl();
            this.label27 = new DevExpress.XtraEditors.LabelControl();
            this.numeric_g = new System.Windows.Forms.NumericUpDown();
            this.label26 = new DevExpress.XtraEditors.LabelControl();
            this.label21 = new DevExpress.XtraEditors.LabelControl();
            this.numeric_u = new System.Windows.Forms.NumericUpDown();
            this.numeric_m = new System.Windows.Forms.NumericUpDown();
            this.label25 = new DevExpress.XtraEditors.LabelControl();
            this.numeric_r = new System.Windows.Forms.NumericUpDown();
            this.label23 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_local = new DevExpress.XtraEditors.LabelControl();
            this.numeric_v = new System.Windows.Forms.NumericUpDown();
            this.label19 = new DevExpress.XtraEditors.LabelControl();
            this.txt_family = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.checkRoles = new System.Windows.Forms.CheckBox();
            this.label28 = new DevExpress.XtraEditors.LabelControl();
            this.label29 = new DevExpress.XtraEditors.LabelControl();
            this.label30 = new DevExpress.XtraEditors.LabelControl();
            this.checkDashboard = new DevExpress.XtraEditors.CheckEdit();
            this.labelDashboardDes = new DevExpress.XtraEditors.LabelControl();
            this.progressBar1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.pictureAccLogo = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_city.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_state.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_tel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_mobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_address.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_companyname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_giftcode.Properties)).BeginInit();
            this.panelProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_e)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_d)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_k)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_g)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_u)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_m)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_r)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_v)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_family.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDashboard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAccLogo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label10.Appearance.Options.UseFont = true;
            this.label10.Appearance.Options.UseTextOptions = true;
            this.label10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label10.Location = new System.Drawing.Point(394, 121);
            this.label10.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 19);
            this.label10.TabIndex = 114;
            this.label10.Text = "جمع کل";
            // 
            // label7
            // 
            this.label7.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label7.Appearance.Options.UseFont = true;
            this.label7.Appearance.Options.UseTextOptions = true;
            this.label7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label7.Location = new System.Drawing.Point(394, 6);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 19);
            this.label7.TabIndex = 113;
            this.label7.Text = "انتخاب محصول";
            // 
            // check_demo
            // 
            this.check_demo.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.check_demo.ForeColor = System.Drawing.Color.Red;
            this.check_demo.Location = new System.Drawing.Point(157, 534);
            this.check_demo.Name = "check_demo";
            this.check_demo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.check_demo.Size = new System.Drawing.Size(311, 21);
            this.check_demo.TabIndex = 9;
            this.check_demo.Text = "متقاضی استفاده از نسخه تست آزمایشی،مهلت تست یک هفته";
            this.check_demo.UseVisualStyleBackColor = true;
            this.check_demo.CheckedChanged += new System.EventHandler(this.check_demo_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label5.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label5.Appearance.Options.UseFont = true;
            this.label5.Appearance.Options.UseForeColor = true;
            this.label5.Appearance.Options.UseTextOptions = true;
            this.label5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label5.Location = new System.Drawing.Point(3, 137);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(5, 19);
            this.label5.TabIndex = 107;
            this.label5.Text = "*";
            // 
            // lbl_price
            // 
            this.lbl_price.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_price.Appearance.Options.UseFont = true;
            this.lbl_price.Appearance.Options.UseTextOptions = true;
            this.lbl_price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_price.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_price.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbl_price.Location = new System.Drawing.Point(96, 118);
            this.lbl_price.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lbl_price.Name = "lbl_price";
            this.lbl_price.Size = new System.Drawing.Size(294, 24);
            this.lbl_price.TabIndex = 106;
            this.lbl_price.Text = "0";
            // 
            // btn_help
            // 
            this.btn_help.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_help.Appearance.Options.UseFont = true;
            this.btn_help.Location = new System.Drawing.Point(10, 118);
            this.btn_help.Name = "btn_help";
            this.btn_help.Size = new System.Drawing.Size(86, 24);
            this.btn_help.TabIndex = 7;
            this.btn_help.Text = "مشاهده امکانات";
            this.btn_help.Click += new System.EventHandler(this.btn_help_Click);
            // 
            // combo_plan
            // 
            this.combo_plan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_plan.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.combo_plan.FormattingEnabled = true;
            this.combo_plan.Location = new System.Drawing.Point(10, 3);
            this.combo_plan.Name = "combo_plan";
            this.combo_plan.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.combo_plan.Size = new System.Drawing.Size(382, 27);
            this.combo_plan.TabIndex = 8;
            this.combo_plan.SelectedIndexChanged += new System.EventHandler(this.combo_visitor_SelectedIndexChanged);
            // 
            // txt_city
            // 
            this.txt_city.Location = new System.Drawing.Point(44, 135);
            this.txt_city.Name = "txt_city";
            this.txt_city.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txt_city.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_city.Properties.Appearance.Options.UseBackColor = true;
            this.txt_city.Properties.Appearance.Options.UseFont = true;
            this.txt_city.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_city.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_city.Properties.ReadOnly = true;
            this.txt_city.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_city.Size = new System.Drawing.Size(170, 26);
            this.txt_city.TabIndex = 105;
            // 
            // txt_state
            // 
            this.txt_state.Location = new System.Drawing.Point(215, 135);
            this.txt_state.Name = "txt_state";
            this.txt_state.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txt_state.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_state.Properties.Appearance.Options.UseBackColor = true;
            this.txt_state.Properties.Appearance.Options.UseFont = true;
            this.txt_state.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_state.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_state.Properties.ReadOnly = true;
            this.txt_state.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_state.Size = new System.Drawing.Size(178, 26);
            this.txt_state.TabIndex = 104;
            // 
            // txt_tel
            // 
            this.txt_tel.Location = new System.Drawing.Point(12, 78);
            this.txt_tel.Name = "txt_tel";
            this.txt_tel.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_tel.Properties.Appearance.Options.UseFont = true;
            this.txt_tel.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_tel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_tel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_tel.Size = new System.Drawing.Size(381, 26);
            this.txt_tel.TabIndex = 3;
            this.txt_tel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_tel_KeyPress);
            // 
            // label3
            // 
            this.label3.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label3.Appearance.Options.UseFont = true;
            this.label3.Appearance.Options.UseTextOptions = true;
            this.label3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label3.Location = new System.Drawing.Point(396, 83);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 19);
            this.label3.TabIndex = 73;
            this.label3.Text = "تلفن";
            // 
            // btn_refreshstate
            // 
            this.btn_refreshstate.Appearance.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_refreshstate.Appearance.Options.UseFont = true;
            this.btn_refreshstate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_refreshstate.Location = new System.Drawing.Point(12, 135);
            this.btn_refreshstate.Name = "btn_refreshstate";
            this.btn_refreshstate.Size = new System.Drawing.Size(31, 26);
            this.btn_refreshstate.TabIndex = 5;
            this.btn_refreshstate.Text = "...";
            this.btn_refreshstate.Click += new System.EventHandler(this.btn_refreshstate_Click);
            // 
            // label16
            // 
            this.label16.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label16.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label16.Appearance.Options.UseFont = true;
            this.label16.Appearance.Options.UseForeColor = true;
            this.label16.Appearance.Options.UseTextOptions = true;
            this.label16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label16.Location = new System.Drawing.Point(3, 81);
            this.label16.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(5, 19);
            this.label16.TabIndex = 100;
            this.label16.Text = "*";
            // 
            // txt_mobile
            // 
            this.txt_mobile.Location = new System.Drawing.Point(12, 50);
            this.txt_mobile.Name = "txt_mobile";
            this.txt_mobile.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_mobile.Properties.Appearance.Options.UseFont = true;
            this.txt_mobile.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_mobile.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_mobile.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_mobile.Size = new System.Drawing.Size(381, 26);
            this.txt_mobile.TabIndex = 2;
            this.txt_mobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_mobile_KeyPress);
            // 
            // label18
            // 
            this.label18.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label18.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label18.Appearance.Options.UseFont = true;
            this.label18.Appearance.Options.UseForeColor = true;
            this.label18.Appearance.Options.UseTextOptions = true;
            this.label18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label18.Location = new System.Drawing.Point(3, 170);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(5, 19);
            this.label18.TabIndex = 102;
            this.label18.Text = "*";
            // 
            // label17
            // 
            this.label17.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label17.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label17.Appearance.Options.UseFont = true;
            this.label17.Appearance.Options.UseForeColor = true;
            this.label17.Appearance.Options.UseTextOptions = true;
            this.label17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label17.Location = new System.Drawing.Point(3, 53);
            this.label17.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(5, 19);
            this.label17.TabIndex = 101;
            this.label17.Text = "*";
            // 
            // label15
            // 
            this.label15.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label15.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label15.Appearance.Options.UseFont = true;
            this.label15.Appearance.Options.UseForeColor = true;
            this.label15.Appearance.Options.UseTextOptions = true;
            this.label15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label15.Location = new System.Drawing.Point(1, 6);
            this.label15.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(5, 19);
            this.label15.TabIndex = 99;
            this.label15.Text = "*";
            // 
            // label14
            // 
            this.label14.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label14.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label14.Appearance.Options.UseFont = true;
            this.label14.Appearance.Options.UseForeColor = true;
            this.label14.Appearance.Options.UseTextOptions = true;
            this.label14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label14.Location = new System.Drawing.Point(200, 27);
            this.label14.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(5, 19);
            this.label14.TabIndex = 98;
            this.label14.Text = "*";
            // 
            // label13
            // 
            this.label13.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label13.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label13.Appearance.Options.UseFont = true;
            this.label13.Appearance.Options.UseForeColor = true;
            this.label13.Appearance.Options.UseTextOptions = true;
            this.label13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label13.Location = new System.Drawing.Point(3, 109);
            this.label13.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(5, 19);
            this.label13.TabIndex = 97;
            this.label13.Text = "*";
            // 
            // btn_register
            // 
            this.btn_register.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_register.Appearance.Options.UseFont = true;
            this.btn_register.Location = new System.Drawing.Point(6, 638);
            this.btn_register.Name = "btn_register";
            this.btn_register.Size = new System.Drawing.Size(183, 31);
            this.btn_register.TabIndex = 11;
            this.btn_register.Text = "ثبت نام و ارسال مشخصات";
            this.btn_register.Click += new System.EventHandler(this.btn_register_Click);
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Appearance.Options.UseTextOptions = true;
            this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label1.Location = new System.Drawing.Point(396, 166);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 19);
            this.label1.TabIndex = 83;
            this.label1.Text = "آدرس";
            // 
            // txt_address
            // 
            this.txt_address.Location = new System.Drawing.Point(12, 164);
            this.txt_address.Name = "txt_address";
            this.txt_address.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_address.Properties.Appearance.Options.UseFont = true;
            this.txt_address.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_address.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_address.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txt_address.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txt_address.Properties.AutoHeight = false;
            this.txt_address.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_address.Size = new System.Drawing.Size(381, 63);
            this.txt_address.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label8.Appearance.Options.UseFont = true;
            this.label8.Appearance.Options.UseTextOptions = true;
            this.label8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label8.Location = new System.Drawing.Point(395, 139);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 19);
            this.label8.TabIndex = 80;
            this.label8.Text = "استان،شهرستان";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label6.Appearance.Options.UseFont = true;
            this.label6.Appearance.Options.UseTextOptions = true;
            this.label6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label6.Location = new System.Drawing.Point(396, 110);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 19);
            this.label6.TabIndex = 77;
            this.label6.Text = "نام شرکت";
            // 
            // txt_companyname
            // 
            this.txt_companyname.Location = new System.Drawing.Point(12, 106);
            this.txt_companyname.Name = "txt_companyname";
            this.txt_companyname.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_companyname.Properties.Appearance.Options.UseFont = true;
            this.txt_companyname.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_companyname.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_companyname.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_companyname.Size = new System.Drawing.Size(381, 26);
            this.txt_companyname.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label4.Appearance.Options.UseFont = true;
            this.label4.Appearance.Options.UseTextOptions = true;
            this.label4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label4.Location = new System.Drawing.Point(396, 54);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 19);
            this.label4.TabIndex = 74;
            this.label4.Text = "موبایل";
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Appearance.Options.UseTextOptions = true;
            this.label2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label2.Location = new System.Drawing.Point(396, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 19);
            this.label2.TabIndex = 72;
            this.label2.Text = "نام و فامیل";
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(215, 22);
            this.txt_name.Name = "txt_name";
            this.txt_name.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_name.Properties.Appearance.Options.UseFont = true;
            this.txt_name.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_name.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_name.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_name.Size = new System.Drawing.Size(178, 26);
            this.txt_name.TabIndex = 0;
            // 
            // txt_title
            // 
            this.txt_title.Appearance.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_title.Appearance.Options.UseFont = true;
            this.txt_title.Appearance.Options.UseTextOptions = true;
            this.txt_title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txt_title.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txt_title.Location = new System.Drawing.Point(30, -1);
            this.txt_title.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txt_title.Name = "txt_title";
            this.txt_title.Size = new System.Drawing.Size(365, 22);
            this.txt_title.TabIndex = 88;
            this.txt_title.Text = "فرم ورود و ارسال مشخصات جهت ثبت نام سامانه پارسیان اندروید";
            // 
            // txt_giftcode
            // 
            this.txt_giftcode.Location = new System.Drawing.Point(57, 230);
            this.txt_giftcode.Name = "txt_giftcode";
            this.txt_giftcode.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_giftcode.Properties.Appearance.Options.UseFont = true;
            this.txt_giftcode.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_giftcode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_giftcode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_giftcode.Size = new System.Drawing.Size(337, 26);
            this.txt_giftcode.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label9.Appearance.Options.UseFont = true;
            this.label9.Appearance.Options.UseTextOptions = true;
            this.label9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label9.Location = new System.Drawing.Point(396, 234);
            this.label9.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 19);
            this.label9.TabIndex = 117;
            this.label9.Text = "کد معرف";
            // 
            // label11
            // 
            this.label11.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label11.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.label11.Appearance.Options.UseFont = true;
            this.label11.Appearance.Options.UseForeColor = true;
            this.label11.Appearance.Options.UseTextOptions = true;
            this.label11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label11.Location = new System.Drawing.Point(16, 232);
            this.label11.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 19);
            this.label11.TabIndex = 118;
            this.label11.Text = "اختیاری";
            // 
            // panelProduct
            // 
            this.panelProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProduct.Controls.Add(this.numeric_e);
            this.panelProduct.Controls.Add(this.labelControl2);
            this.panelProduct.Controls.Add(this.lblPure);
            this.panelProduct.Controls.Add(this.labelControl5);
            this.panelProduct.Controls.Add(this.labelControl3);
            this.panelProduct.Controls.Add(this.lblSumVat);
            this.panelProduct.Controls.Add(this.numeric_d);
            this.panelProduct.Controls.Add(this.labelControl1);
            this.panelProduct.Controls.Add(this.numeric_k);
            this.panelProduct.Controls.Add(this.lbl_horof);
            this.panelProduct.Controls.Add(this.label20);
            this.panelProduct.Controls.Add(this.label22);
            this.panelProduct.Controls.Add(this.lbl_feature);
            this.panelProduct.Controls.Add(this.label27);
            this.panelProduct.Controls.Add(this.numeric_g);
            this.panelProduct.Controls.Add(this.label26);
            this.panelProduct.Controls.Add(this.combo_plan);
            this.panelProduct.Controls.Add(this.label21);
            this.panelProduct.Controls.Add(this.label15);
            this.panelProduct.Controls.Add(this.btn_help);
            this.panelProduct.Controls.Add(this.lbl_price);
            this.panelProduct.Controls.Add(this.label7);
            this.panelProduct.Controls.Add(this.label10);
            this.panelProduct.Controls.Add(this.numeric_u);
            this.panelProduct.Controls.Add(this.numeric_m);
            this.panelProduct.Controls.Add(this.label25);
            this.panelProduct.Controls.Add(this.numeric_r);
            this.panelProduct.Controls.Add(this.label23);
            this.panelProduct.Controls.Add(this.lbl_local);
            this.panelProduct.Controls.Add(this.numeric_v);
            this.panelProduct.Controls.Add(this.label19);
            this.panelProduct.Location = new System.Drawing.Point(2, 319);
            this.panelProduct.Name = "panelProduct";
            this.panelProduct.Size = new System.Drawing.Size(469, 212);
            this.panelProduct.TabIndex = 119;
            this.panelProduct.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint_1);
            // 
            // numeric_e
            // 
            this.numeric_e.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeric_e.Location = new System.Drawing.Point(77, 86);
            this.numeric_e.Name = "numeric_e";
            this.numeric_e.Size = new System.Drawing.Size(41, 30);
            this.numeric_e.TabIndex = 152;
            this.numeric_e.ValueChanged += new System.EventHandler(this.numeric_e_ValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl2.Location = new System.Drawing.Point(100, 64);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(15, 19);
            this.labelControl2.TabIndex = 151;
            this.labelControl2.Text = "منو";
            // 
            // lblPure
            // 
            this.lblPure.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblPure.Appearance.Options.UseFont = true;
            this.lblPure.Appearance.Options.UseTextOptions = true;
            this.lblPure.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPure.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPure.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblPure.Location = new System.Drawing.Point(96, 164);
            this.lblPure.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lblPure.Name = "lblPure";
            this.lblPure.Size = new System.Drawing.Size(294, 24);
            this.lblPure.TabIndex = 149;
            this.lblPure.Text = "0";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl5.Location = new System.Drawing.Point(396, 168);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(56, 19);
            this.labelControl5.TabIndex = 150;
            this.labelControl5.Text = "قابل پرداخت";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl3.Location = new System.Drawing.Point(394, 143);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 19);
            this.labelControl3.TabIndex = 148;
            this.labelControl3.Text = "ارزش افزوده";
            // 
            // lblSumVat
            // 
            this.lblSumVat.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblSumVat.Appearance.Options.UseFont = true;
            this.lblSumVat.Appearance.Options.UseTextOptions = true;
            this.lblSumVat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSumVat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSumVat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblSumVat.Location = new System.Drawing.Point(96, 141);
            this.lblSumVat.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lblSumVat.Name = "lblSumVat";
            this.lblSumVat.Size = new System.Drawing.Size(294, 24);
            this.lblSumVat.TabIndex = 147;
            this.lblSumVat.Text = "0";
            // 
            // numeric_d
            // 
            this.numeric_d.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeric_d.Location = new System.Drawing.Point(35, 86);
            this.numeric_d.Name = "numeric_d";
            this.numeric_d.Size = new System.Drawing.Size(41, 30);
            this.numeric_d.TabIndex = 146;
            this.numeric_d.Visible = false;
            this.numeric_d.ValueChanged += new System.EventHandler(this.numeric_d_ValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl1.Location = new System.Drawing.Point(39, 64);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(35, 19);
            this.labelControl1.TabIndex = 145;
            this.labelControl1.Text = "داشبورد";
            this.labelControl1.Visible = false;
            // 
            // numeric_k
            // 
            this.numeric_k.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeric_k.Location = new System.Drawing.Point(119, 86);
            this.numeric_k.Name = "numeric_k";
            this.numeric_k.Size = new System.Drawing.Size(41, 30);
            this.numeric_k.TabIndex = 143;
            this.numeric_k.ValueChanged += new System.EventHandler(this.numeric_k_ValueChanged);
            // 
            // lbl_horof
            // 
            this.lbl_horof.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_horof.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_horof.Appearance.Options.UseFont = true;
            this.lbl_horof.Appearance.Options.UseForeColor = true;
            this.lbl_horof.Appearance.Options.UseTextOptions = true;
            this.lbl_horof.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_horof.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_horof.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbl_horof.Location = new System.Drawing.Point(10, 187);
            this.lbl_horof.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lbl_horof.Name = "lbl_horof";
            this.lbl_horof.Size = new System.Drawing.Size(380, 24);
            this.lbl_horof.TabIndex = 139;
            // 
            // label20
            // 
            this.label20.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label20.Appearance.Options.UseFont = true;
            this.label20.Appearance.Options.UseTextOptions = true;
            this.label20.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label20.Location = new System.Drawing.Point(400, 31);
            this.label20.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 19);
            this.label20.TabIndex = 138;
            this.label20.Text = "ویژگی ها";
            // 
            // label22
            // 
            this.label22.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label22.Appearance.Options.UseFont = true;
            this.label22.Appearance.Options.UseTextOptions = true;
            this.label22.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label22.Location = new System.Drawing.Point(122, 64);
            this.label22.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(36, 19);
            this.label22.TabIndex = 142;
            this.label22.Text = "کیوسک";
            // 
            // lbl_feature
            // 
            this.lbl_feature.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_feature.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lbl_feature.Appearance.Options.UseFont = true;
            this.lbl_feature.Appearance.Options.UseForeColor = true;
            this.lbl_feature.Appearance.Options.UseTextOptions = true;
            this.lbl_feature.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_feature.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_feature.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbl_feature.Location = new System.Drawing.Point(10, 29);
            this.lbl_feature.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lbl_feature.Name = "lbl_feature";
            this.lbl_feature.Size = new System.Drawing.Size(382, 34);
            this.lbl_feature.TabIndex = 137;
            this.lbl_feature.Click += new System.EventHandler(this.lbl_feature_Click);
            // 
            // label27
            // 
            this.label27.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label27.Appearance.Options.UseFont = true;
            this.label27.Appearance.Options.UseTextOptions = true;
            this.label27.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label27.Location = new System.Drawing.Point(400, 91);
            this.label27.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(24, 19);
            this.label27.TabIndex = 130;
            this.label27.Text = "تعداد";
            // 
            // numeric_g
            // 
            this.numeric_g.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeric_g.Location = new System.Drawing.Point(161, 86);
            this.numeric_g.Name = "numeric_g";
            this.numeric_g.Size = new System.Drawing.Size(41, 30);
            this.numeric_g.TabIndex = 141;
            this.numeric_g.ValueChanged += new System.EventHandler(this.numeric_g_ValueChanged);
            // 
            // label26
            // 
            this.label26.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label26.Appearance.Options.UseFont = true;
            this.label26.Appearance.Options.UseTextOptions = true;
            this.label26.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label26.Location = new System.Drawing.Point(400, 64);
            this.label26.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(39, 19);
            this.label26.TabIndex = 129;
            this.label26.Text = "نوع کاربر";
            // 
            // label21
            // 
            this.label21.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label21.Appearance.Options.UseFont = true;
            this.label21.Appearance.Options.UseTextOptions = true;
            this.label21.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label21.Location = new System.Drawing.Point(165, 64);
            this.label21.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 19);
            this.label21.TabIndex = 140;
            this.label21.Text = "گارسون";
            // 
            // numeric_u
            // 
            this.numeric_u.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeric_u.Location = new System.Drawing.Point(203, 86);
            this.numeric_u.Name = "numeric_u";
            this.numeric_u.Size = new System.Drawing.Size(61, 30);
            this.numeric_u.TabIndex = 136;
            this.numeric_u.ValueChanged += new System.EventHandler(this.numeric_u_ValueChanged);
            // 
            // numeric_m
            // 
            this.numeric_m.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeric_m.Location = new System.Drawing.Point(345, 86);
            this.numeric_m.Name = "numeric_m";
            this.numeric_m.Size = new System.Drawing.Size(39, 30);
            this.numeric_m.TabIndex = 133;
            this.numeric_m.ValueChanged += new System.EventHandler(this.numeric_m_ValueChanged);
            // 
            // label25
            // 
            this.label25.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label25.Appearance.Options.UseFont = true;
            this.label25.Appearance.Options.UseTextOptions = true;
            this.label25.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label25.Location = new System.Drawing.Point(310, 64);
            this.label25.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(31, 19);
            this.label25.TabIndex = 116;
            this.label25.Text = "ویزیتور";
            // 
            // numeric_r
            // 
            this.numeric_r.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeric_r.Location = new System.Drawing.Point(265, 86);
            this.numeric_r.Name = "numeric_r";
            this.numeric_r.Size = new System.Drawing.Size(39, 30);
            this.numeric_r.TabIndex = 135;
            this.numeric_r.ValueChanged += new System.EventHandler(this.numeric_r_ValueChanged);
            // 
            // label23
            // 
            this.label23.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label23.Appearance.Options.UseFont = true;
            this.label23.Appearance.Options.UseTextOptions = true;
            this.label23.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label23.Location = new System.Drawing.Point(277, 64);
            this.label23.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(25, 19);
            this.label23.TabIndex = 120;
            this.label23.Text = "راننده";
            // 
            // lbl_local
            // 
            this.lbl_local.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_local.Appearance.Options.UseFont = true;
            this.lbl_local.Appearance.Options.UseTextOptions = true;
            this.lbl_local.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_local.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_local.Location = new System.Drawing.Point(203, 64);
            this.lbl_local.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lbl_local.Name = "lbl_local";
            this.lbl_local.Size = new System.Drawing.Size(60, 19);
            this.lbl_local.TabIndex = 124;
            this.lbl_local.Text = "کاربر سیستم";
            // 
            // numeric_v
            // 
            this.numeric_v.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeric_v.Location = new System.Drawing.Point(305, 86);
            this.numeric_v.Name = "numeric_v";
            this.numeric_v.Size = new System.Drawing.Size(39, 30);
            this.numeric_v.TabIndex = 134;
            this.numeric_v.ValueChanged += new System.EventHandler(this.numeric_v_ValueChanged);
            // 
            // label19
            // 
            this.label19.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label19.Appearance.Options.UseFont = true;
            this.label19.Appearance.Options.UseTextOptions = true;
            this.label19.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label19.Location = new System.Drawing.Point(361, 64);
            this.label19.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(20, 19);
            this.label19.TabIndex = 125;
            this.label19.Text = "مدیر";
            // 
            // txt_family
            // 
            this.txt_family.Location = new System.Drawing.Point(12, 22);
            this.txt_family.Name = "txt_family";
            this.txt_family.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_family.Properties.Appearance.Options.UseFont = true;
            this.txt_family.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_family.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_family.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_family.Size = new System.Drawing.Size(185, 26);
            this.txt_family.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label12.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label12.Appearance.Options.UseFont = true;
            this.label12.Appearance.Options.UseForeColor = true;
            this.label12.Appearance.Options.UseTextOptions = true;
            this.label12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label12.Location = new System.Drawing.Point(3, 27);
            this.label12.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(5, 19);
            this.label12.TabIndex = 121;
            this.label12.Text = "*";
            // 
            // checkRoles
            // 
            this.checkRoles.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.checkRoles.ForeColor = System.Drawing.Color.Red;
            this.checkRoles.Location = new System.Drawing.Point(195, 648);
            this.checkRoles.Name = "checkRoles";
            this.checkRoles.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkRoles.Size = new System.Drawing.Size(261, 23);
            this.checkRoles.TabIndex = 123;
            this.checkRoles.Text = "قوانین ثبت نام عنوان شده در بالا را می پذیرم";
            this.checkRoles.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label28.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.label28.Appearance.Options.UseFont = true;
            this.label28.Appearance.Options.UseForeColor = true;
            this.label28.Appearance.Options.UseTextOptions = true;
            this.label28.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label28.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label28.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label28.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label28.Location = new System.Drawing.Point(12, 570);
            this.label28.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(453, 75);
            this.label28.TabIndex = 124;
            this.label28.Text = resources.GetString("label28.Text");
            // 
            // label29
            // 
            this.label29.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label29.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.label29.Appearance.Options.UseFont = true;
            this.label29.Appearance.Options.UseForeColor = true;
            this.label29.Location = new System.Drawing.Point(326, 553);
            this.label29.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(140, 19);
            this.label29.TabIndex = 125;
            this.label29.Text = "قوانین ثبت نام پارسیان اندروید";
            this.label29.Click += new System.EventHandler(this.label29_Click);
            // 
            // label30
            // 
            this.label30.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label30.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label30.Appearance.Options.UseFont = true;
            this.label30.Appearance.Options.UseForeColor = true;
            this.label30.Appearance.Options.UseTextOptions = true;
            this.label30.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.label30.Location = new System.Drawing.Point(462, 620);
            this.label30.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(5, 19);
            this.label30.TabIndex = 126;
            this.label30.Text = "*";
            // 
            // checkDashboard
            // 
            this.checkDashboard.Location = new System.Drawing.Point(57, 286);
            this.checkDashboard.Name = "checkDashboard";
            this.checkDashboard.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 11.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.checkDashboard.Properties.Appearance.ForeColor = System.Drawing.Color.DarkGreen;
            this.checkDashboard.Properties.Appearance.Options.UseFont = true;
            this.checkDashboard.Properties.Appearance.Options.UseForeColor = true;
            this.checkDashboard.Properties.Caption = "ثبت نام نسخه داشبورد رایگان";
            this.checkDashboard.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkDashboard.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkDashboard.Size = new System.Drawing.Size(337, 32);
            this.checkDashboard.TabIndex = 127;
            this.checkDashboard.CheckedChanged += new System.EventHandler(this.checkDashboard_CheckedChanged);
            // 
            // labelDashboardDes
            // 
            this.labelDashboardDes.Appearance.Font = new System.Drawing.Font("BenyaminNum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelDashboardDes.Appearance.Options.UseFont = true;
            this.labelDashboardDes.Appearance.Options.UseTextOptions = true;
            this.labelDashboardDes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelDashboardDes.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelDashboardDes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelDashboardDes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelDashboardDes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelDashboardDes.Location = new System.Drawing.Point(476, 290);
            this.labelDashboardDes.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelDashboardDes.Name = "labelDashboardDes";
            this.labelDashboardDes.Padding = new System.Windows.Forms.Padding(3);
            this.labelDashboardDes.Size = new System.Drawing.Size(469, 196);
            this.labelDashboardDes.TabIndex = 128;
            this.labelDashboardDes.Text = resources.GetString("labelDashboardDes.Text");
            this.labelDashboardDes.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.AnimationAcceleration = 10F;
            this.progressBar1.AnimationSpeed = 5F;
            this.progressBar1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.Appearance.Options.UseBackColor = true;
            this.progressBar1.AppearanceCaption.Font = new System.Drawing.Font("BenyaminNum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.progressBar1.AppearanceCaption.Options.UseFont = true;
            this.progressBar1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.progressBar1.Caption = "در حال بررسی اطلاعات";
            this.progressBar1.Location = new System.Drawing.Point(6, 638);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.progressBar1.ShowDescription = false;
            this.progressBar1.Size = new System.Drawing.Size(183, 32);
            this.progressBar1.TabIndex = 128;
            this.progressBar1.Text = "progressPanel1";
            // 
            // radioGroup1
            // 
            this.radioGroup1.Location = new System.Drawing.Point(57, 257);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Appearance.Font = new System.Drawing.Font("Benyamin", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.radioGroup1.Properties.Appearance.Options.UseFont = true;
            this.radioGroup1.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.radioGroup1.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.radioGroup1.Properties.Columns = 3;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Solrirex", "پارسیان"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("SolrirexPlus", "پارسیان پلاس"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Prireren", "سکان")});
            this.radioGroup1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioGroup1.Size = new System.Drawing.Size(337, 30);
            this.radioGroup1.TabIndex = 129;
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            this.radioGroup1.EditValueChanged += new System.EventHandler(this.radioGroup1_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl4.Location = new System.Drawing.Point(402, 265);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(44, 19);
            this.labelControl4.TabIndex = 130;
            this.labelControl4.Text = "حسابداری";
            // 
            // pictureAccLogo
            // 
            this.pictureAccLogo.Location = new System.Drawing.Point(3, 257);
            this.pictureAccLogo.Name = "pictureAccLogo";
            this.pictureAccLogo.Properties.AllowFocused = false;
            this.pictureAccLogo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureAccLogo.Properties.Appearance.Options.UseBackColor = true;
            this.pictureAccLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureAccLogo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureAccLogo.Properties.ShowMenu = false;
            this.pictureAccLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureAccLogo.Size = new System.Drawing.Size(53, 53);
            this.pictureAccLogo.TabIndex = 131;
            // 
            // FrmRegister
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(474, 672);
            this.Controls.Add(this.pictureAccLogo);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.radioGroup1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btn_register);
            this.Controls.Add(this.labelDashboardDes);
            this.Controls.Add(this.checkDashboard);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txt_family);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.panelProduct);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_giftcode);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.check_demo);
            this.Controls.Add(this.txt_name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_companyname);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_address);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_city);
            this.Controls.Add(this.txt_state);
            this.Controls.Add(this.txt_tel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_refreshstate);
            this.Controls.Add(this.txt_mobile);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_title);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.checkRoles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmRegister.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ثبت نام پارسیان اندروید";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_register_FormClosing);
            this.Load += new System.EventHandler(this.frm_register_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txt_city.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_state.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_tel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_mobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_address.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_companyname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_giftcode.Properties)).EndInit();
            this.panelProduct.ResumeLayout(false);
            this.panelProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_e)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_d)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_k)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_g)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_u)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_m)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_r)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_v)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_family.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDashboard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAccLogo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl txt_title;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit txt_address;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.TextEdit txt_companyname;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.TextEdit txt_name;
        private DevExpress.XtraEditors.SimpleButton btn_help;
        private DevExpress.XtraEditors.SimpleButton btn_register;
        private System.Windows.Forms.ComboBox combo_plan;
        private DevExpress.XtraEditors.LabelControl label15;
        private DevExpress.XtraEditors.LabelControl label14;
        private DevExpress.XtraEditors.LabelControl label13;
        private DevExpress.XtraEditors.LabelControl label18;
        private DevExpress.XtraEditors.LabelControl label17;
        private DevExpress.XtraEditors.LabelControl label16;
        private DevExpress.XtraEditors.TextEdit txt_mobile;
        private DevExpress.XtraEditors.TextEdit txt_tel;
        private DevExpress.XtraEditors.SimpleButton btn_refreshstate;
        private DevExpress.XtraEditors.TextEdit txt_state;
        private DevExpress.XtraEditors.TextEdit txt_city;
        private DevExpress.XtraEditors.LabelControl lbl_price;
        private DevExpress.XtraEditors.LabelControl label5;
        private System.Windows.Forms.CheckBox check_demo;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.TextEdit txt_giftcode;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.LabelControl label11;
        private System.Windows.Forms.Panel panelProduct;
        private DevExpress.XtraEditors.TextEdit txt_family;
        private DevExpress.XtraEditors.LabelControl label12;
        private DevExpress.XtraEditors.LabelControl label19;
        private DevExpress.XtraEditors.LabelControl lbl_local;
        private DevExpress.XtraEditors.LabelControl label23;
        private DevExpress.XtraEditors.LabelControl label25;
        private DevExpress.XtraEditors.LabelControl label27;
        private DevExpress.XtraEditors.LabelControl label26;
        private System.Windows.Forms.NumericUpDown numeric_u;
        private System.Windows.Forms.NumericUpDown numeric_r;
        private System.Windows.Forms.NumericUpDown numeric_v;
        private System.Windows.Forms.NumericUpDown numeric_m;
        private DevExpress.XtraEditors.LabelControl label20;
        private DevExpress.XtraEditors.LabelControl lbl_feature;
        private DevExpress.XtraEditors.LabelControl lbl_horof;
        private System.Windows.Forms.NumericUpDown numeric_g;
        private DevExpress.XtraEditors.LabelControl label21;
        private System.Windows.Forms.NumericUpDown numeric_k;
        private DevExpress.XtraEditors.LabelControl label22;
        private System.Windows.Forms.CheckBox checkRoles;
        private DevExpress.XtraEditors.LabelControl label28;
        private DevExpress.XtraEditors.LabelControl label29;
        private DevExpress.XtraEditors.LabelControl label30;
        private DevExpress.XtraEditors.CheckEdit checkDashboard;
        private DevExpress.XtraEditors.LabelControl labelDashboardDes;
        private DevExpress.XtraWaitForm.ProgressPanel progressBar1;
        private System.Windows.Forms.NumericUpDown numeric_d;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblSumVat;
        private DevExpress.XtraEditors.LabelControl lblPure;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.NumericUpDown numeric_e;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PictureEdit pictureAccLogo;
    }
}
