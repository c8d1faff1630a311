using GalvaNo.DevExpressBase;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaNo.Dialogs
{
    /// <summary>
    /// Edits a text of at most maxLength characters; the save button closes with
    /// DialogResult.Yes and the text in Result.
    /// </summary>
    public class FrmEditRichText : JJDevBaseForm
    {
        private RichTextBox txt_value;
        public string Result { get; set; }

        public FrmEditRichText(string title, string value, int maxLength)
        {
            Text = title;
            txt_value = new RichTextBox { Dock = DockStyle.Fill, MaxLength = maxLength, Text = value ?? "" };
            var btn_save = new Button { Dock = DockStyle.Bottom, Height = 34, Text = "ذخیره" };
            btn_save.Click += (s, e) => { Result = txt_value.Text; DialogResult = DialogResult.Yes; };
            Controls.Add(txt_value);
            Controls.Add(btn_save);
            ClientSize = new Size(420, 260);
            RightToLeft = RightToLeft.Yes;
        }
    }
}
