namespace EvveRen.Dialogs
{
    /// <summary>FrmInputText with the typed characters hidden.</summary>
    public class FrmInputPass : FrmInputText
    {
        public FrmInputPass(string text, string prompt) : base(text, prompt, InputTypeText.TXT_TEXT, 0)
        {
            Input.UseSystemPasswordChar = true;
        }
    }
}
