using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    /// <summary>
    /// Asks for a whole number between min and max, stepping by increment; on OK it is in outInt.
    /// </summary>
    public class FrmInputNumber : FrmBase
    {
        private NumericUpDown num_input;
        private Label lbl_prompt;
        private Button btn_ok;
        private Button btn_cancel;

        public int outInt { get; set; }

        public FrmInputNumber(int value, string prompt, int min, int max, int increment)
        {
            InitializeComponent();
            lbl_prompt.Text = prompt;
            num_input.Minimum = min;
            num_input.Maximum = max;
            num_input.Increment = increment;
            num_input.Value = Math.Min(max, Math.Max(min, value));
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            outInt = (int)num_input.Value;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbl_prompt = new Label();
            this.num_input = new NumericUpDown();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.SuspendLayout();
            this.lbl_prompt.Location = new Point(10, 10);
            this.lbl_prompt.Name = "lbl_prompt";
            this.lbl_prompt.Size = new Size(220, 28);
            this.lbl_prompt.TextAlign = ContentAlignment.MiddleRight;
            this.num_input.Location = new Point(10, 42);
            this.num_input.Name = "num_input";
            this.num_input.Size = new Size(220, 28);
            this.num_input.TextAlign = HorizontalAlignment.Center;
            this.btn_ok.Location = new Point(140, 84);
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
            this.ClientSize = new Size(240, 126);
            this.Controls.Add(this.lbl_prompt);
            this.Controls.Add(this.num_input);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInputNumber";
            this.RightToLeft = RightToLeft.Yes;
            this.ResumeLayout(false);
        }
    }
}
