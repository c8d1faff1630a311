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
    public class FrmInputText : FrmInput<System.Windows.Forms.TextBox>
    {
        public string SelectedText { get; set; }

        public FrmInputText(string text, string prompt, InputTypeText type, int maxLength) : base("txt_input", prompt, 320)
        {
            Input.Text = text;
            if (maxLength > 0)
                Input.MaxLength = maxLength;
        }

        protected override void Accept() => SelectedText = Input.Text;
    }
}
