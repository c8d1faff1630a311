/*
 * Shows a borderless dark message that closes itself with OK. The timer is set in the constructor
 * and started only once the form is shown; its first tick stops it and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    /// <summary>
    /// Short message that closes itself once the interval (milliseconds) has passed since it was
    /// shown.
    /// </summary>
    public class FrmToast : FrmBase
    {
        private System.ComponentModel.IContainer components;
        private Label lbl_message;
        private Timer timer1;

        public FrmToast(string message, int interval)
        {
            InitializeComponent();
            lbl_message.Text = message;
            // A WinForms Timer rejects intervals below 1, so zero or negative values are raised to
            // 1 ms.
            timer1.Interval = Math.Max(1, interval);
        }

        private void FrmToast_Shown(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            DialogResult = DialogResult.OK;
            Close();
        }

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
            this.lbl_message = new Label();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            this.lbl_message.Dock = DockStyle.Fill;
            this.lbl_message.ForeColor = Color.White;
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.TextAlign = ContentAlignment.MiddleCenter;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ClientSize = new Size(320, 70);
            this.Controls.Add(this.lbl_message);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmToast";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.Shown += new EventHandler(this.FrmToast_Shown);
            this.ResumeLayout(false);
        }
    }
}
