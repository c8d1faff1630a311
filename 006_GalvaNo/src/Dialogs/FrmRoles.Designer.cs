namespace GalvaNo.Dialogs
{
    partial class FrmRoles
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRoles));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameLim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOperation = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_paste = new System.Windows.Forms.Button();
            this.btn_copy = new System.Windows.Forms.Button();
            this.check_sel_all = new System.Windows.Forms.CheckBox();
            this.combo_category = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.check_default = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.NameLim,
            this.Status,
            this.Value,
            this.ValueType,
            this.btnOperation});
            this.dataGridView1.GridColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dataGridView1.Location = new System.Drawing.Point(3, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("B Koodak", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Size = new System.Drawing.Size(832, 553);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "کد";
            this.Code.Name = "Code";
            this.Code.Width = 50;
            // 
            // NameLim
            // 
            this.NameLim.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NameLim.DataPropertyName = "Name";
            this.NameLim.HeaderText = "عنوان";
            this.NameLim.Name = "NameLim";
            // 
            // Status
            // 
            this.Status.HeaderText = "دسترسی";
            this.Status.Name = "Status";
            this.Status.Width = 75;
            // 
            // Value
            // 
            this.Value.HeaderText = "مقدار";
            this.Value.Name = "Value";
            this.Value.Width = 180;
            // 
            // ValueType
            // 
            this.ValueType.DataPropertyName = "ValueType";
            this.ValueType.HeaderText = "نوع دسترسی";
            this.ValueType.Name = "ValueType";
            this.ValueType.Visible = false;
            // 
            // btnOperation
            // 
            this.btnOperation.HeaderText = "عملیات";
            this.btnOperation.Name = "btnOperation";
            this.btnOperation.Text = "عملیات";
            this.btnOperation.UseColumnTextForButtonValue = true;
            this.btnOperation.Width = 90;
            // 
            // btn_save
            // 
            this.btn_save.BackColor = System.Drawing.Color.Silver;
            this.btn_save.FlatAppearance.BorderSize = 0;
            this.btn_save.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_save.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_save.ForeColor = System.Drawing.Color.Black;
            this.btn_save.Location = new System.Drawing.Point(684, 591);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(150, 28);
            this.btn_save.TabIndex = 13;
            this.btn_save.Text = "اعمال";
            this.btn_save.UseVisualStyleBackColor = false;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_paste
            // 
            this.btn_paste.BackColor = System.Drawing.Color.Silver;
            this.btn_paste.FlatAppearance.BorderSize = 0;
            this.btn_paste.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_paste.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_paste.ForeColor = System.Drawing.Color.Black;
            this.btn_paste.Location = new System.Drawing.Point(3, 591);
            this.btn_paste.Name = "btn_paste";
            this.btn_paste.Size = new System.Drawing.Size(87, 28);
            this.btn_paste.TabIndex = 15;
            this.btn_paste.Text = "چسب";
            this.btn_paste.UseVisualStyleBackColor = false;
            this.btn_paste.Click += new System.EventHandler(this.btn_paste_Click);
            // 
            // btn_copy
            // 
            this.btn_copy.BackColor = System.Drawing.Color.Silver;
            this.btn_copy.FlatAppearance.BorderSize = 0;
            this.btn_copy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_copy.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_copy.ForeColor = System.Drawing.Color.Black;
            this.btn_copy.Location = new System.Drawing.Point(96, 591);
            this.btn_copy.Name = "btn_copy";
            this.btn_copy.Size = new System.Drawing.Size(88, 28);
            this.btn_copy.TabIndex = 16;
            this.btn_copy.Text = "کپی";
            this.btn_copy.UseVisualStyleBackColor = false;
            this.btn_copy.Click += new System.EventHandler(this.btn_copy_Click);
            // 
            // check_sel_all
            // 
            this.check_sel_all.AutoSize = true;
            this.check_sel_all.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.check_sel_all.Location = new System.Drawing.Point(200, 5);
            this.check_sel_all.Name = "check_sel_all";
            this.check_sel_all.Size = new System.Drawing.Size(94, 26);
            this.check_sel_all.TabIndex = 17;
            this.check_sel_all.Text = "انتخاب همه";
            this.check_sel_all.UseVisualStyleBackColor = true;
            this.check_sel_all.CheckedChanged += new System.EventHandler(this.check_sel_all_CheckedChanged);
            // 
            // combo_category
            // 
            this.combo_category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_category.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.combo_category.FormattingEnabled = true;
            this.combo_category.Location = new System.Drawing.Point(412, 3);
            this.combo_category.Name = "combo_category";
            this.combo_category.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.combo_category.Size = new System.Drawing.Size(334, 30);
            this.combo_category.TabIndex = 18;
            this.combo_category.SelectedIndexChanged += new System.EventHandler(this.combo_category_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(752, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 22);
            this.label1.TabIndex = 19;
            this.label1.Text = "انتخاب دسته";
            // 
            // check_default
            // 
            this.check_default.AutoSize = true;
            this.check_default.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.check_default.Location = new System.Drawing.Point(514, 591);
            this.check_default.Name = "check_default";
            this.check_default.Size = new System.Drawing.Size(163, 26);
            this.check_default.TabIndex = 20;
            this.check_default.Text = "دریافت الگوی پیش فرض";
            this.check_default.UseVisualStyleBackColor = true;
            this.check_default.CheckedChanged += new System.EventHandler(this.check_default_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.check_default);
            this.panel1.Controls.Add(this.btn_save);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.combo_category);
            this.panel1.Controls.Add(this.btn_paste);
            this.panel1.Controls.Add(this.check_sel_all);
            this.panel1.Controls.Add(this.btn_copy);
            this.panel1.Location = new System.Drawing.Point(1, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(838, 621);
            this.panel1.TabIndex = 21;
            // 
            // FrmRoles
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(840, 625);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmRoles.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmRoles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعیین دسترسی نرم افزار همراه";
            this.Load += new System.EventHandler(this.frm_limitss_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_paste;
        private System.Windows.Forms.Button btn_copy;
        private System.Windows.Forms.CheckBox check_sel_all;
        private System.Windows.Forms.ComboBox combo_category;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox check_default;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameLim;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueType;
        private System.Windows.Forms.DataGridViewButtonColumn btnOperation;
    }
}
