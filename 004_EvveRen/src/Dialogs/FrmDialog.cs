using System.Drawing;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    /// <summary>
    /// Modal message with the buttons chosen by <see cref="btnenum"/>; ShowDialog returns the
    /// result of the button pressed (OK, Yes or No).
    /// </summary>
    public class FrmDialog : FrmBase
    {
        public enum btnenum { Ok = 1, YesNo = 2, YesNoOk = 3 }

        private Label lbl_message;
        private FlowLayoutPanel pnl_buttons;

        public FrmDialog(string title, string message, int buttons)
        {
            InitializeComponent();
            Text = title;
            lbl_message.Text = message;
            // Only YesNo and YesNoOk get Yes and No. Every other number, including 0 or 4, gets
            // just OK.
            if (buttons == (int)btnenum.YesNo || buttons == (int)btnenum.YesNoOk)
            {
                AddButton("بله", DialogResult.Yes);
                AddButton("خیر", DialogResult.No);
            }
            // Only with OK is there an AcceptButton, so with YesNo, Enter is not tied to either
            // answer.
            if (buttons != (int)btnenum.YesNo)
            {
                AcceptButton = AddButton("تایید", DialogResult.OK);
            }
        }

        /// <summary>
        /// The default title is used when none is given.
        /// </summary>
        public FrmDialog(string message, int buttons) : this("توجه", message, buttons) { }

        public FrmDialog(string title, string message) : this(title, message, (int)btnenum.Ok) { }

        private Button AddButton(string text, DialogResult result)
        {
            var btn = new Button { Text = text, DialogResult = result, Size = new Size(90, 32) };
            pnl_buttons.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.lbl_message = new Label();
            this.pnl_buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.lbl_message.Dock = DockStyle.Fill;
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.TextAlign = ContentAlignment.MiddleCenter;
            this.pnl_buttons.Dock = DockStyle.Bottom;
            this.pnl_buttons.Height = 44;
            this.pnl_buttons.Name = "pnl_buttons";
            this.ClientSize = new Size(380, 170);
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.pnl_buttons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDialog";
            this.RightToLeft = RightToLeft.Yes;
            this.ResumeLayout(false);
        }
    }
}
