namespace EvveRen.Dialogs
{
    partial class FrmDataSelect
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.l41 = new System.Windows.Forms.Label();
            this.l39 = new System.Windows.Forms.Label();
            this.l40 = new System.Windows.Forms.Label();
            this.l42 = new System.Windows.Forms.Label();
            this.l21 = new System.Windows.Forms.Label();
            this.l20 = new System.Windows.Forms.Label();
            this.l38 = new System.Windows.Forms.Label();
            this.l1 = new System.Windows.Forms.Label();
            this.lblWeek6 = new System.Windows.Forms.Label();
            this.l37 = new System.Windows.Forms.Label();
            this.l19 = new System.Windows.Forms.Label();
            this.l36 = new System.Windows.Forms.Label();
            this.l35 = new System.Windows.Forms.Label();
            this.lblWeek5 = new System.Windows.Forms.Label();
            this.l34 = new System.Windows.Forms.Label();
            this.l18 = new System.Windows.Forms.Label();
            this.l32 = new System.Windows.Forms.Label();
            this.l33 = new System.Windows.Forms.Label();
            this.lblWeek4 = new System.Windows.Forms.Label();
            this.l30 = new System.Windows.Forms.Label();
            this.l28 = new System.Windows.Forms.Label();
            this.l17 = new System.Windows.Forms.Label();
            this.l31 = new System.Windows.Forms.Label();
            this.l27 = new System.Windows.Forms.Label();
            this.lblWeek3 = new System.Windows.Forms.Label();
            this.l29 = new System.Windows.Forms.Label();
            this.l16 = new System.Windows.Forms.Label();
            this.l15 = new System.Windows.Forms.Label();
            this.lblWeek2 = new System.Windows.Forms.Label();
            this.lblWeek1 = new System.Windows.Forms.Label();
            this.l14 = new System.Windows.Forms.Label();
            this.l26 = new System.Windows.Forms.Label();
            this.l24 = new System.Windows.Forms.Label();
            this.l25 = new System.Windows.Forms.Label();
            this.l13 = new System.Windows.Forms.Label();
            this.lblWeek0 = new System.Windows.Forms.Label();
            this.l23 = new System.Windows.Forms.Label();
            this.l2 = new System.Windows.Forms.Label();
            this.l11 = new System.Windows.Forms.Label();
            this.l22 = new System.Windows.Forms.Label();
            this.l3 = new System.Windows.Forms.Label();
            this.l12 = new System.Windows.Forms.Label();
            this.l10 = new System.Windows.Forms.Label();
            this.l4 = new System.Windows.Forms.Label();
            this.l6 = new System.Windows.Forms.Label();
            this.l9 = new System.Windows.Forms.Label();
            this.l5 = new System.Windows.Forms.Label();
            this.l8 = new System.Windows.Forms.Label();
            this.l7 = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblYear = new System.Windows.Forms.Label();
            this.btnToday = new System.Windows.Forms.Button();
            this.btnNextYear = new System.Windows.Forms.Button();
            this.btnAgoYear = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.141412F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.141416F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.141416F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.141416F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.141416F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.141416F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.151517F));
            this.tableLayoutPanel1.Controls.Add(this.l41, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.l39, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.l40, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.l42, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.l21, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.l20, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.l38, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.l1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblWeek6, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.l37, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.l19, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.l36, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.l35, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblWeek5, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.l34, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.l18, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.l32, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.l33, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblWeek4, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.l30, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.l28, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.l17, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.l31, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.l27, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblWeek3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.l29, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.l16, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.l15, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblWeek2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblWeek1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.l14, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.l26, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.l24, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.l25, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.l13, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblWeek0, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.l23, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.l2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.l11, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.l22, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.l3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.l12, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.l10, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.l4, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.l6, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.l9, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.l5, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.l8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.l7, 6, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 52);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.141414F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.141414F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.141414F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.141414F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.141414F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.141414F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.15152F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(274, 203);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // l41
            // 
            this.l41.BackColor = System.Drawing.Color.White;
            this.l41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l41.Location = new System.Drawing.Point(46, 168);
            this.l41.Margin = new System.Windows.Forms.Padding(0);
            this.l41.Name = "l41";
            this.l41.Size = new System.Drawing.Size(38, 35);
            this.l41.TabIndex = 30;
            this.l41.Text = "0";
            this.l41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l39
            // 
            this.l39.BackColor = System.Drawing.Color.White;
            this.l39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l39.Location = new System.Drawing.Point(122, 168);
            this.l39.Margin = new System.Windows.Forms.Padding(0);
            this.l39.Name = "l39";
            this.l39.Size = new System.Drawing.Size(38, 35);
            this.l39.TabIndex = 31;
            this.l39.Text = "0";
            this.l39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l40
            // 
            this.l40.BackColor = System.Drawing.Color.White;
            this.l40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l40.Location = new System.Drawing.Point(84, 168);
            this.l40.Margin = new System.Windows.Forms.Padding(0);
            this.l40.Name = "l40";
            this.l40.Size = new System.Drawing.Size(38, 35);
            this.l40.TabIndex = 28;
            this.l40.Text = "0";
            this.l40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l42
            // 
            this.l42.BackColor = System.Drawing.Color.White;
            this.l42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l42.Location = new System.Drawing.Point(0, 168);
            this.l42.Margin = new System.Windows.Forms.Padding(0);
            this.l42.Name = "l42";
            this.l42.Size = new System.Drawing.Size(46, 35);
            this.l42.TabIndex = 18;
            this.l42.Text = "0";
            this.l42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l21
            // 
            this.l21.BackColor = System.Drawing.Color.White;
            this.l21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l21.Location = new System.Drawing.Point(0, 84);
            this.l21.Margin = new System.Windows.Forms.Padding(0);
            this.l21.Name = "l21";
            this.l21.Size = new System.Drawing.Size(46, 28);
            this.l21.TabIndex = 20;
            this.l21.Text = "0";
            this.l21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l20
            // 
            this.l20.BackColor = System.Drawing.Color.White;
            this.l20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l20.Location = new System.Drawing.Point(46, 84);
            this.l20.Margin = new System.Windows.Forms.Padding(0);
            this.l20.Name = "l20";
            this.l20.Size = new System.Drawing.Size(38, 28);
            this.l20.TabIndex = 21;
            this.l20.Text = "0";
            this.l20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l38
            // 
            this.l38.BackColor = System.Drawing.Color.White;
            this.l38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l38.Location = new System.Drawing.Point(160, 168);
            this.l38.Margin = new System.Windows.Forms.Padding(0);
            this.l38.Name = "l38";
            this.l38.Size = new System.Drawing.Size(38, 35);
            this.l38.TabIndex = 29;
            this.l38.Text = "0";
            this.l38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l1
            // 
            this.l1.BackColor = System.Drawing.Color.White;
            this.l1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l1.Location = new System.Drawing.Point(236, 28);
            this.l1.Margin = new System.Windows.Forms.Padding(0);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(38, 28);
            this.l1.TabIndex = 1;
            this.l1.Text = "0";
            this.l1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWeek6
            // 
            this.lblWeek6.AutoSize = true;
            this.lblWeek6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeek6.Font = new System.Drawing.Font("BenyaminNum", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblWeek6.Location = new System.Drawing.Point(0, 0);
            this.lblWeek6.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeek6.Name = "lblWeek6";
            this.lblWeek6.Size = new System.Drawing.Size(46, 28);
            this.lblWeek6.TabIndex = 6;
            this.lblWeek6.Text = "جمعه";
            this.lblWeek6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l37
            // 
            this.l37.BackColor = System.Drawing.Color.White;
            this.l37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l37.Location = new System.Drawing.Point(198, 168);
            this.l37.Margin = new System.Windows.Forms.Padding(0);
            this.l37.Name = "l37";
            this.l37.Size = new System.Drawing.Size(38, 35);
            this.l37.TabIndex = 27;
            this.l37.Text = "0";
            this.l37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l19
            // 
            this.l19.BackColor = System.Drawing.Color.White;
            this.l19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l19.Location = new System.Drawing.Point(84, 84);
            this.l19.Margin = new System.Windows.Forms.Padding(0);
            this.l19.Name = "l19";
            this.l19.Size = new System.Drawing.Size(38, 28);
            this.l19.TabIndex = 19;
            this.l19.Text = "0";
            this.l19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l36
            // 
            this.l36.BackColor = System.Drawing.Color.White;
            this.l36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l36.Location = new System.Drawing.Point(236, 168);
            this.l36.Margin = new System.Windows.Forms.Padding(0);
            this.l36.Name = "l36";
            this.l36.Size = new System.Drawing.Size(38, 35);
            this.l36.TabIndex = 20;
            this.l36.Text = "0";
            this.l36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l35
            // 
            this.l35.BackColor = System.Drawing.Color.White;
            this.l35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l35.Location = new System.Drawing.Point(0, 140);
            this.l35.Margin = new System.Windows.Forms.Padding(0);
            this.l35.Name = "l35";
            this.l35.Size = new System.Drawing.Size(46, 28);
            this.l35.TabIndex = 26;
            this.l35.Text = "0";
            this.l35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWeek5
            // 
            this.lblWeek5.AutoSize = true;
            this.lblWeek5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeek5.Font = new System.Drawing.Font("BenyaminNum", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblWeek5.Location = new System.Drawing.Point(46, 0);
            this.lblWeek5.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeek5.Name = "lblWeek5";
            this.lblWeek5.Size = new System.Drawing.Size(38, 28);
            this.lblWeek5.TabIndex = 5;
            this.lblWeek5.Text = "5شنبه";
            this.lblWeek5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l34
            // 
            this.l34.BackColor = System.Drawing.Color.White;
            this.l34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l34.Location = new System.Drawing.Point(46, 140);
            this.l34.Margin = new System.Windows.Forms.Padding(0);
            this.l34.Name = "l34";
            this.l34.Size = new System.Drawing.Size(38, 28);
            this.l34.TabIndex = 25;
            this.l34.Text = "0";
            this.l34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l18
            // 
            this.l18.BackColor = System.Drawing.Color.White;
            this.l18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l18.Location = new System.Drawing.Point(122, 84);
            this.l18.Margin = new System.Windows.Forms.Padding(0);
            this.l18.Name = "l18";
            this.l18.Size = new System.Drawing.Size(38, 28);
            this.l18.TabIndex = 18;
            this.l18.Text = "0";
            this.l18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l32
            // 
            this.l32.BackColor = System.Drawing.Color.White;
            this.l32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l32.Location = new System.Drawing.Point(122, 140);
            this.l32.Margin = new System.Windows.Forms.Padding(0);
            this.l32.Name = "l32";
            this.l32.Size = new System.Drawing.Size(38, 28);
            this.l32.TabIndex = 24;
            this.l32.Text = "0";
            this.l32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l33
            // 
            this.l33.BackColor = System.Drawing.Color.White;
            this.l33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l33.Location = new System.Drawing.Point(84, 140);
            this.l33.Margin = new System.Windows.Forms.Padding(0);
            this.l33.Name = "l33";
            this.l33.Size = new System.Drawing.Size(38, 28);
            this.l33.TabIndex = 18;
            this.l33.Text = "0";
            this.l33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWeek4
            // 
            this.lblWeek4.AutoSize = true;
            this.lblWeek4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeek4.Font = new System.Drawing.Font("BenyaminNum", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblWeek4.Location = new System.Drawing.Point(84, 0);
            this.lblWeek4.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeek4.Name = "lblWeek4";
            this.lblWeek4.Size = new System.Drawing.Size(38, 28);
            this.lblWeek4.TabIndex = 4;
            this.lblWeek4.Text = "4شنبه";
            this.lblWeek4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l30
            // 
            this.l30.BackColor = System.Drawing.Color.White;
            this.l30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l30.Location = new System.Drawing.Point(198, 140);
            this.l30.Margin = new System.Windows.Forms.Padding(0);
            this.l30.Name = "l30";
            this.l30.Size = new System.Drawing.Size(38, 28);
            this.l30.TabIndex = 21;
            this.l30.Text = "0";
            this.l30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l28
            // 
            this.l28.BackColor = System.Drawing.Color.White;
            this.l28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l28.Location = new System.Drawing.Point(0, 112);
            this.l28.Margin = new System.Windows.Forms.Padding(0);
            this.l28.Name = "l28";
            this.l28.Size = new System.Drawing.Size(46, 28);
            this.l28.TabIndex = 23;
            this.l28.Text = "0";
            this.l28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l17
            // 
            this.l17.BackColor = System.Drawing.Color.White;
            this.l17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l17.Location = new System.Drawing.Point(160, 84);
            this.l17.Margin = new System.Windows.Forms.Padding(0);
            this.l17.Name = "l17";
            this.l17.Size = new System.Drawing.Size(38, 28);
            this.l17.TabIndex = 17;
            this.l17.Text = "0";
            this.l17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l31
            // 
            this.l31.BackColor = System.Drawing.Color.White;
            this.l31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l31.Location = new System.Drawing.Point(160, 140);
            this.l31.Margin = new System.Windows.Forms.Padding(0);
            this.l31.Name = "l31";
            this.l31.Size = new System.Drawing.Size(38, 28);
            this.l31.TabIndex = 19;
            this.l31.Text = "0";
            this.l31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l27
            // 
            this.l27.BackColor = System.Drawing.Color.White;
            this.l27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l27.Location = new System.Drawing.Point(46, 112);
            this.l27.Margin = new System.Windows.Forms.Padding(0);
            this.l27.Name = "l27";
            this.l27.Size = new System.Drawing.Size(38, 28);
            this.l27.TabIndex = 22;
            this.l27.Text = "0";
            this.l27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWeek3
            // 
            this.lblWeek3.AutoSize = true;
            this.lblWeek3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeek3.Font = new System.Drawing.Font("BenyaminNum", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblWeek3.Location = new System.Drawing.Point(122, 0);
            this.lblWeek3.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeek3.Name = "lblWeek3";
            this.lblWeek3.Size = new System.Drawing.Size(38, 28);
            this.lblWeek3.TabIndex = 3;
            this.lblWeek3.Text = "3شنبه";
            this.lblWeek3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l29
            // 
            this.l29.BackColor = System.Drawing.Color.White;
            this.l29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l29.Location = new System.Drawing.Point(236, 140);
            this.l29.Margin = new System.Windows.Forms.Padding(0);
            this.l29.Name = "l29";
            this.l29.Size = new System.Drawing.Size(38, 28);
            this.l29.TabIndex = 17;
            this.l29.Text = "0";
            this.l29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l16
            // 
            this.l16.BackColor = System.Drawing.Color.White;
            this.l16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l16.Location = new System.Drawing.Point(198, 84);
            this.l16.Margin = new System.Windows.Forms.Padding(0);
            this.l16.Name = "l16";
            this.l16.Size = new System.Drawing.Size(38, 28);
            this.l16.TabIndex = 15;
            this.l16.Text = "0";
            this.l16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l15
            // 
            this.l15.BackColor = System.Drawing.Color.White;
            this.l15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l15.Location = new System.Drawing.Point(236, 84);
            this.l15.Margin = new System.Windows.Forms.Padding(0);
            this.l15.Name = "l15";
            this.l15.Size = new System.Drawing.Size(38, 28);
            this.l15.TabIndex = 16;
            this.l15.Text = "0";
            this.l15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWeek2
            // 
            this.lblWeek2.AutoSize = true;
            this.lblWeek2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeek2.Font = new System.Drawing.Font("BenyaminNum", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblWeek2.Location = new System.Drawing.Point(160, 0);
            this.lblWeek2.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeek2.Name = "lblWeek2";
            this.lblWeek2.Size = new System.Drawing.Size(38, 28);
            this.lblWeek2.TabIndex = 2;
            this.lblWeek2.Text = "2شنبه";
            this.lblWeek2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWeek1
            // 
            this.lblWeek1.AutoSize = true;
            this.lblWeek1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeek1.Font = new System.Drawing.Font("BenyaminNum", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblWeek1.Location = new System.Drawing.Point(198, 0);
            this.lblWeek1.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeek1.Name = "lblWeek1";
            this.lblWeek1.Size = new System.Drawing.Size(38, 28);
            this.lblWeek1.TabIndex = 1;
            this.lblWeek1.Text = "1شنبه";
            this.lblWeek1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l14
            // 
            this.l14.BackColor = System.Drawing.Color.White;
            this.l14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l14.Location = new System.Drawing.Point(0, 56);
            this.l14.Margin = new System.Windows.Forms.Padding(0);
            this.l14.Name = "l14";
            this.l14.Size = new System.Drawing.Size(46, 28);
            this.l14.TabIndex = 13;
            this.l14.Text = "0";
            this.l14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l26
            // 
            this.l26.BackColor = System.Drawing.Color.White;
            this.l26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l26.Location = new System.Drawing.Point(84, 112);
            this.l26.Margin = new System.Windows.Forms.Padding(0);
            this.l26.Name = "l26";
            this.l26.Size = new System.Drawing.Size(38, 28);
            this.l26.TabIndex = 15;
            this.l26.Text = "0";
            this.l26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l24
            // 
            this.l24.BackColor = System.Drawing.Color.White;
            this.l24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l24.Location = new System.Drawing.Point(160, 112);
            this.l24.Margin = new System.Windows.Forms.Padding(0);
            this.l24.Name = "l24";
            this.l24.Size = new System.Drawing.Size(38, 28);
            this.l24.TabIndex = 16;
            this.l24.Text = "0";
            this.l24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l25
            // 
            this.l25.BackColor = System.Drawing.Color.White;
            this.l25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l25.Location = new System.Drawing.Point(122, 112);
            this.l25.Margin = new System.Windows.Forms.Padding(0);
            this.l25.Name = "l25";
            this.l25.Size = new System.Drawing.Size(38, 28);
            this.l25.TabIndex = 13;
            this.l25.Text = "0";
            this.l25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l13
            // 
            this.l13.BackColor = System.Drawing.Color.White;
            this.l13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l13.Location = new System.Drawing.Point(46, 56);
            this.l13.Margin = new System.Windows.Forms.Padding(0);
            this.l13.Name = "l13";
            this.l13.Size = new System.Drawing.Size(38, 28);
            this.l13.TabIndex = 14;
            this.l13.Text = "0";
            this.l13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWeek0
            // 
            this.lblWeek0.AutoSize = true;
            this.lblWeek0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeek0.Font = new System.Drawing.Font("BenyaminNum", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblWeek0.Location = new System.Drawing.Point(236, 0);
            this.lblWeek0.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeek0.Name = "lblWeek0";
            this.lblWeek0.Size = new System.Drawing.Size(38, 28);
            this.lblWeek0.TabIndex = 0;
            this.lblWeek0.Text = "شنبه";
            this.lblWeek0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l23
            // 
            this.l23.BackColor = System.Drawing.Color.White;
            this.l23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l23.Location = new System.Drawing.Point(198, 112);
            this.l23.Margin = new System.Windows.Forms.Padding(0);
            this.l23.Name = "l23";
            this.l23.Size = new System.Drawing.Size(38, 28);
            this.l23.TabIndex = 14;
            this.l23.Text = "0";
            this.l23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l2
            // 
            this.l2.BackColor = System.Drawing.Color.White;
            this.l2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l2.Location = new System.Drawing.Point(198, 28);
            this.l2.Margin = new System.Windows.Forms.Padding(0);
            this.l2.Name = "l2";
            this.l2.Size = new System.Drawing.Size(38, 28);
            this.l2.TabIndex = 2;
            this.l2.Text = "0";
            this.l2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l11
            // 
            this.l11.BackColor = System.Drawing.Color.White;
            this.l11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l11.Location = new System.Drawing.Point(122, 56);
            this.l11.Margin = new System.Windows.Forms.Padding(0);
            this.l11.Name = "l11";
            this.l11.Size = new System.Drawing.Size(38, 28);
            this.l11.TabIndex = 12;
            this.l11.Text = "0";
            this.l11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l22
            // 
            this.l22.BackColor = System.Drawing.Color.White;
            this.l22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l22.Location = new System.Drawing.Point(236, 112);
            this.l22.Margin = new System.Windows.Forms.Padding(0);
            this.l22.Name = "l22";
            this.l22.Size = new System.Drawing.Size(38, 28);
            this.l22.TabIndex = 12;
            this.l22.Text = "0";
            this.l22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l3
            // 
            this.l3.BackColor = System.Drawing.Color.White;
            this.l3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l3.Location = new System.Drawing.Point(160, 28);
            this.l3.Margin = new System.Windows.Forms.Padding(0);
            this.l3.Name = "l3";
            this.l3.Size = new System.Drawing.Size(38, 28);
            this.l3.TabIndex = 4;
            this.l3.Text = "0";
            this.l3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l12
            // 
            this.l12.BackColor = System.Drawing.Color.White;
            this.l12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l12.Location = new System.Drawing.Point(84, 56);
            this.l12.Margin = new System.Windows.Forms.Padding(0);
            this.l12.Name = "l12";
            this.l12.Size = new System.Drawing.Size(38, 28);
            this.l12.TabIndex = 10;
            this.l12.Text = "0";
            this.l12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l10
            // 
            this.l10.BackColor = System.Drawing.Color.White;
            this.l10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l10.Location = new System.Drawing.Point(160, 56);
            this.l10.Margin = new System.Windows.Forms.Padding(0);
            this.l10.Name = "l10";
            this.l10.Size = new System.Drawing.Size(38, 28);
            this.l10.TabIndex = 11;
            this.l10.Text = "0";
            this.l10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l4
            // 
            this.l4.BackColor = System.Drawing.Color.White;
            this.l4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l4.Location = new System.Drawing.Point(122, 28);
            this.l4.Margin = new System.Windows.Forms.Padding(0);
            this.l4.Name = "l4";
            this.l4.Size = new System.Drawing.Size(38, 28);
            this.l4.TabIndex = 3;
            this.l4.Text = "0";
            this.l4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l6
            // 
            this.l6.BackColor = System.Drawing.Color.White;
            this.l6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l6.Location = new System.Drawing.Point(46, 28);
            this.l6.Margin = new System.Windows.Forms.Padding(0);
            this.l6.Name = "l6";
            this.l6.Size = new System.Drawing.Size(38, 28);
            this.l6.TabIndex = 5;
            this.l6.Text = "0";
            this.l6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l9
            // 
            this.l9.BackColor = System.Drawing.Color.White;
            this.l9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l9.Location = new System.Drawing.Point(198, 56);
            this.l9.Margin = new System.Windows.Forms.Padding(0);
            this.l9.Name = "l9";
            this.l9.Size = new System.Drawing.Size(38, 28);
            this.l9.TabIndex = 9;
            this.l9.Text = "0";
            this.l9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l5
            // 
            this.l5.BackColor = System.Drawing.Color.White;
            this.l5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l5.Location = new System.Drawing.Point(84, 28);
            this.l5.Margin = new System.Windows.Forms.Padding(0);
            this.l5.Name = "l5";
            this.l5.Size = new System.Drawing.Size(38, 28);
            this.l5.TabIndex = 6;
            this.l5.Text = "0";
            this.l5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l8
            // 
            this.l8.BackColor = System.Drawing.Color.White;
            this.l8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l8.Location = new System.Drawing.Point(236, 56);
            this.l8.Margin = new System.Windows.Forms.Padding(0);
            this.l8.Name = "l8";
            this.l8.Size = new System.Drawing.Size(38, 28);
            this.l8.TabIndex = 8;
            this.l8.Text = "0";
            this.l8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l7
            // 
            this.l7.BackColor = System.Drawing.Color.White;
            this.l7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l7.Location = new System.Drawing.Point(0, 28);
            this.l7.Margin = new System.Windows.Forms.Padding(0);
            this.l7.Name = "l7";
            this.l7.Size = new System.Drawing.Size(46, 28);
            this.l7.TabIndex = 7;
            this.l7.Text = "0";
            this.l7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(226, 27);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnPrev.Size = new System.Drawing.Size(51, 28);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "ماه قبل";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(2, 27);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnNext.Size = new System.Drawing.Size(53, 28);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "ماه بعد";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(109, 27);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(117, 27);
            this.comboBox1.TabIndex = 3;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // lblYear
            // 
            this.lblYear.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblYear.Font = new System.Drawing.Font("BenyaminNum", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblYear.Location = new System.Drawing.Point(55, 0);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(171, 26);
            this.lblYear.TabIndex = 4;
            this.lblYear.Text = "1401";
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYear.Click += new System.EventHandler(this.lblYear_Click);
            // 
            // btnToday
            // 
            this.btnToday.Location = new System.Drawing.Point(55, 27);
            this.btnToday.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnToday.Name = "btnToday";
            this.btnToday.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnToday.Size = new System.Drawing.Size(53, 28);
            this.btnToday.TabIndex = 6;
            this.btnToday.Text = "امروز";
            this.btnToday.UseVisualStyleBackColor = true;
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // btnNextYear
            // 
            this.btnNextYear.Font = new System.Drawing.Font("BenyaminNum", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnNextYear.Location = new System.Drawing.Point(2, 0);
            this.btnNextYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNextYear.Name = "btnNextYear";
            this.btnNextYear.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnNextYear.Size = new System.Drawing.Size(53, 28);
            this.btnNextYear.TabIndex = 8;
            this.btnNextYear.Text = ">";
            this.btnNextYear.UseVisualStyleBackColor = true;
            this.btnNextYear.Click += new System.EventHandler(this.btnNextYear_Click);
            // 
            // btnAgoYear
            // 
            this.btnAgoYear.Font = new System.Drawing.Font("BenyaminNum", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnAgoYear.Location = new System.Drawing.Point(226, 0);
            this.btnAgoYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAgoYear.Name = "btnAgoYear";
            this.btnAgoYear.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnAgoYear.Size = new System.Drawing.Size(51, 28);
            this.btnAgoYear.TabIndex = 7;
            this.btnAgoYear.Text = "<";
            this.btnAgoYear.UseVisualStyleBackColor = true;
            this.btnAgoYear.Click += new System.EventHandler(this.btnAgoYear_Click);
            // 
            // FrmDataSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 257);
            this.Controls.Add(this.btnNextYear);
            this.Controls.Add(this.btnAgoYear);
            this.Controls.Add(this.btnToday);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmDataSelect";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "انتخاب تاریخ";
            this.Load += new System.EventHandler(this.FrmDataSelect_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblWeek6;
        private System.Windows.Forms.Label lblWeek5;
        private System.Windows.Forms.Label lblWeek4;
        private System.Windows.Forms.Label lblWeek3;
        private System.Windows.Forms.Label lblWeek2;
        private System.Windows.Forms.Label lblWeek1;
        private System.Windows.Forms.Label lblWeek0;
        private System.Windows.Forms.Label l1;
        private System.Windows.Forms.Label l41;
        private System.Windows.Forms.Label l39;
        private System.Windows.Forms.Label l40;
        private System.Windows.Forms.Label l42;
        private System.Windows.Forms.Label l21;
        private System.Windows.Forms.Label l20;
        private System.Windows.Forms.Label l38;
        private System.Windows.Forms.Label l37;
        private System.Windows.Forms.Label l19;
        private System.Windows.Forms.Label l36;
        private System.Windows.Forms.Label l35;
        private System.Windows.Forms.Label l34;
        private System.Windows.Forms.Label l18;
        private System.Windows.Forms.Label l32;
        private System.Windows.Forms.Label l33;
        private System.Windows.Forms.Label l30;
        private System.Windows.Forms.Label l28;
        private System.Windows.Forms.Label l17;
        private System.Windows.Forms.Label l31;
        private System.Windows.Forms.Label l27;
        private System.Windows.Forms.Label l29;
        private System.Windows.Forms.Label l16;
        private System.Windows.Forms.Label l15;
        private System.Windows.Forms.Label l14;
        private System.Windows.Forms.Label l26;
        private System.Windows.Forms.Label l24;
        private System.Windows.Forms.Label l25;
        private System.Windows.Forms.Label l13;
        private System.Windows.Forms.Label l23;
        private System.Windows.Forms.Label l2;
        private System.Windows.Forms.Label l11;
        private System.Windows.Forms.Label l22;
        private System.Windows.Forms.Label l3;
        private System.Windows.Forms.Label l12;
        private System.Windows.Forms.Label l10;
        private System.Windows.Forms.Label l4;
        private System.Windows.Forms.Label l6;
        private System.Windows.Forms.Label l9;
        private System.Windows.Forms.Label l5;
        private System.Windows.Forms.Label l8;
        private System.Windows.Forms.Label l7;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Button btnToday;
        private System.Windows.Forms.Button btnNextYear;
        private System.Windows.Forms.Button btnAgoYear;
    }
}
