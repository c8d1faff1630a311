/*
 * Base form for the app's dialogs: it sets up a font-scaled, screen-centred, always-on-top window
 * and offers shortcuts that show a message dialog or a toast modally, so derived forms such as the
 * auth-code dialog inherit both.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    public class FrmBase : Form
    {
        private System.ComponentModel.IContainer components;

        public FrmBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// My message box
        /// </summary>
        public void MyMessageBox(string message)
        {
            new FrmDialog(message, 1).ShowDialog();
        }
        public void Toast(string message)
        {
            new FrmToast(message, 1500).ShowDialog();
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
            this.SuspendLayout();
            // 
            // FrmBase
            // 
            this.AutoScaleDimensions = new SizeF(7F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(714, 806);
            this.Font = new Font("BenyaminNum", 9F, FontStyle.Regular, GraphicsUnit.Point);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "FrmBase";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "پیغام";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
