namespace EvveRen.UserControl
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
            this.btn_refreshserver = new System.Windows.Forms.Button();
            this.txt_dbname = new System.Windows.Forms.TextBox();
            this.txt_serverdbname = new System.Windows.Forms.TextBox();
            this.btn_loaddb = new System.Windows.Forms.Button();
            this.check_passwordBank = new System.Windows.Forms.CheckBox();
            this.btn_loadservers = new System.Windows.Forms.Button();
            this.check_sa = new System.Windows.Forms.CheckBox();
            this.lbl_error = new System.Windows.Forms.Label();
            this.btn_databaseserver = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_refreshserver
            // 
            this.btn_refreshserver.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_refreshserver.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_refreshserver.FlatAppearance.BorderSize = 0;
            this.btn_refreshserver.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_refreshserver.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_refreshserver.ForeColor = System.Drawing.Color.Transparent;
            this.btn_refreshserver.Location = new System.Drawing.Point(7, 10);
            this.btn_refreshserver.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_refreshserver.Name = "btn_refreshserver";
            this.btn_refreshserver.Size = new System.Drawing.Size(25, 26);
            this.btn_refreshserver.TabIndex = 71;
            this.btn_refreshserver.Text = "R";
            this.btn_refreshserver.UseVisualStyleBackColor = false;
            this.btn_refreshserver.Click += new System.EventHandler(this.btn_refreshserver_Click);
            // 
            // txt_dbname
            // 
            this.txt_dbname.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_dbname.Location = new System.Drawing.Point(63, 70);
            this.txt_dbname.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_dbname.Name = "txt_dbname";
            this.txt_dbname.Size = new System.Drawing.Size(238, 26);
            this.txt_dbname.TabIndex = 70;
            this.txt_dbname.DoubleClick += new System.EventHandler(this.txt_dbname_DoubleClick);
            // 
            // txt_serverdbname
            // 
            this.txt_serverdbname.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txt_serverdbname.Location = new System.Drawing.Point(38, 10);
            this.txt_serverdbname.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_serverdbname.Name = "txt_serverdbname";
            this.txt_serverdbname.Size = new System.Drawing.Size(263, 26);
            this.txt_serverdbname.TabIndex = 69;
            // 
            // btn_loaddb
            // 
            this.btn_loaddb.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_loaddb.FlatAppearance.BorderSize = 0;
            this.btn_loaddb.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_loaddb.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_loaddb.ForeColor = System.Drawing.Color.White;
            this.btn_loaddb.Location = new System.Drawing.Point(304, 70);
            this.btn_loaddb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_loaddb.Name = "btn_loaddb";
            this.btn_loaddb.Size = new System.Drawing.Size(55, 26);
            this.btn_loaddb.TabIndex = 68;
            this.btn_loaddb.Text = "بانک";
            this.btn_loaddb.UseVisualStyleBackColor = false;
            this.btn_loaddb.Click += new System.EventHandler(this.btn_loaddb_Click);
            // 
            // check_passwordBank
            // 
            this.check_passwordBank.AutoSize = true;
            this.check_passwordBank.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.check_passwordBank.Location = new System.Drawing.Point(3, 42);
            this.check_passwordBank.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_passwordBank.Name = "check_passwordBank";
            this.check_passwordBank.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.check_passwordBank.Size = new System.Drawing.Size(71, 23);
            this.check_passwordBank.TabIndex = 14;
            this.check_passwordBank.Text = "کلمه عبور";
            this.check_passwordBank.UseVisualStyleBackColor = true;
            this.check_passwordBank.CheckedChanged += new System.EventHandler(this.check_passwordBank_CheckedChanged);
            // 
            // btn_loadservers
            // 
            this.btn_loadservers.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_loadservers.FlatAppearance.BorderSize = 0;
            this.btn_loadservers.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_loadservers.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_loadservers.ForeColor = System.Drawing.Color.White;
            this.btn_loadservers.Location = new System.Drawing.Point(304, 10);
            this.btn_loadservers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_loadservers.Name = "btn_loadservers";
            this.btn_loadservers.Size = new System.Drawing.Size(58, 26);
            this.btn_loadservers.TabIndex = 10;
            this.btn_loadservers.Text = "سرور";
            this.btn_loadservers.UseVisualStyleBackColor = false;
            this.btn_loadservers.Click += new System.EventHandler(this.btn_loadservers_Click);
            // 
            // check_sa
            // 
            this.check_sa.AutoSize = true;
            this.check_sa.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.check_sa.Location = new System.Drawing.Point(249, 42);
            this.check_sa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_sa.Name = "check_sa";
            this.check_sa.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.check_sa.Size = new System.Drawing.Size(113, 23);
            this.check_sa.TabIndex = 13;
            this.check_sa.TabStop = false;
            this.check_sa.Text = "کاربر بانک اطلاعات";
            this.check_sa.UseVisualStyleBackColor = false;
            this.check_sa.CheckedChanged += new System.EventHandler(this.check_sa_CheckedChanged);
            // 
            // lbl_error
            // 
            this.lbl_error.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbl_error.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.lbl_error.Location = new System.Drawing.Point(7, 100);
            this.lbl_error.Name = "lbl_error";
            this.lbl_error.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_error.Size = new System.Drawing.Size(355, 24);
            this.lbl_error.TabIndex = 65;
            // 
            // btn_databaseserver
            // 
            this.btn_databaseserver.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_databaseserver.FlatAppearance.BorderSize = 0;
            this.btn_databaseserver.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_databaseserver.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btn_databaseserver.ForeColor = System.Drawing.Color.White;
            this.btn_databaseserver.Location = new System.Drawing.Point(7, 70);
            this.btn_databaseserver.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_databaseserver.Name = "btn_databaseserver";
            this.btn_databaseserver.Size = new System.Drawing.Size(50, 26);
            this.btn_databaseserver.TabIndex = 17;
            this.btn_databaseserver.Text = "ثبت";
            this.btn_databaseserver.UseVisualStyleBackColor = false;
            this.btn_databaseserver.Click += new System.EventHandler(this.btn_databaseserver_Click);
            // 
            // DataBaseServerSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btn_refreshserver);
            this.Controls.Add(this.txt_dbname);
            this.Controls.Add(this.txt_serverdbname);
            this.Controls.Add(this.btn_databaseserver);
            this.Controls.Add(this.btn_loaddb);
            this.Controls.Add(this.lbl_error);
            this.Controls.Add(this.check_passwordBank);
            this.Controls.Add(this.check_sa);
            this.Controls.Add(this.btn_loadservers);
            this.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DataBaseServerSettings";
            this.Size = new System.Drawing.Size(369, 130);
            this.Load += new System.EventHandler(this.DataBaseServerSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_refreshserver;
        private System.Windows.Forms.TextBox txt_dbname;
        private System.Windows.Forms.TextBox txt_serverdbname;
        private System.Windows.Forms.Button btn_loaddb;
        private System.Windows.Forms.CheckBox check_passwordBank;
        private System.Windows.Forms.Button btn_loadservers;
        private System.Windows.Forms.CheckBox check_sa;
        private System.Windows.Forms.Label lbl_error;
        private System.Windows.Forms.Button btn_databaseserver;
    }
}
