using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    /// <summary>
    /// A prompt above one input control of the given width, with OK and Cancel; OK runs Accept,
    /// then closes with OK.
    /// </summary>
    public abstract class FrmInput<T> : FrmBase where T : Control, new()
    {
        /// <summary>
        /// Input is created at field initialisation, before any constructor runs, so subclass
        /// constructors can configure it once the base layout is done.
        /// </summary>
        protected readonly T Input = new T();
        private readonly Label lbl_prompt = new Label();
        private readonly Button btn_ok = new Button();
        private readonly Button btn_cancel = new Button();

        protected FrmInput(string inputName, string prompt, int width)
        {
            this.SuspendLayout();
            this.lbl_prompt.Location = new Point(10, 10);
            this.lbl_prompt.Name = "lbl_prompt";
            this.lbl_prompt.Size = new Size(width, 28);
            this.lbl_prompt.Text = prompt;
            this.lbl_prompt.TextAlign = ContentAlignment.MiddleRight;
            this.Input.Location = new Point(10, 42);
            this.Input.Name = inputName;
            this.Input.Size = new Size(width, 28);
            // OK ends at the right margin. For width 220 it spans x 140 to 230 in a 240-wide
            // client (width + 20).
            this.btn_ok.Location = new Point(width - 80, 84);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(90, 32);
            this.btn_ok.Text = "تایید";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // Cancel closes through its DialogResult without running Accept; as CancelButton it
            // also answers Esc.
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(10, 84);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(90, 32);
            this.btn_cancel.Text = "انصراف";
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(width + 20, 126);
            this.Controls.Add(this.lbl_prompt);
            this.Controls.Add(this.Input);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // Each subclass form is named after its own type, e.g. FrmInputNumber.
            this.Name = GetType().Name;
            this.RightToLeft = RightToLeft.Yes;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected abstract void Accept();

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Accept runs before DialogResult is set. If Accept throws, the dialog is not closed
            // with OK.
            Accept();
            DialogResult = DialogResult.OK;
        }
    }
}
