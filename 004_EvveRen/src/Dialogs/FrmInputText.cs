using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvveRen
{
    /// <summary>Kind of text FrmInputText asks for.</summary>
    public enum InputTypeText { TXT_TEXT }
}

namespace EvveRen.Dialogs
{
    /// <summary>
    /// Asks for one line of text under a prompt; on OK the typed text is in SelectedText.
    /// maxLength 0 means no limit.
    /// </summary>
    public class FrmInputText : FrmBase
    {
        protected TextBox txt_input;
        private Label lbl_prompt;
        private Button btn_ok;
        private Button btn_cancel;

        public string SelectedText { get; set; }

        public FrmInputText(string text, string prompt, InputTypeText type, int maxLength)
        {
            InitializeComponent();
            txt_input.Text = text;
            lbl_prompt.Text = prompt;
            if (maxLength > 0)
                txt_input.MaxLength = maxLength;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            SelectedText = txt_input.Text;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbl_prompt = new Label();
            this.txt_input = new TextBox();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.lbl_prompt.Location = new Point(10, 10);
            this.lbl_prompt.Name = "lbl_prompt";
            this.lbl_prompt.Size = new Size(320, 28);
            this.lbl_prompt.TextAlign = ContentAlignment.MiddleRight;
            this.txt_input.Location = new Point(10, 42);
            this.txt_input.Name = "txt_input";
            this.txt_input.Size = new Size(320, 28);
            this.btn_ok.Location = new Point(240, 84);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(90, 32);
            this.btn_ok.Text = "تایید";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(10, 84);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(90, 32);
            this.btn_cancel.Text = "انصراف";
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(340, 126);
            this.Controls.Add(this.lbl_prompt);
            this.Controls.Add(this.txt_input);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInputText";
            this.RightToLeft = RightToLeft.Yes;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
