using System;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    /// <summary>
    /// Asks for a whole number between min and max, stepping by increment; on OK it is in outInt.
    /// </summary>
    public class FrmInputNumber : FrmInput<NumericUpDown>
    {
        public int outInt { get; set; }

        public FrmInputNumber(int value, string prompt, int min, int max, int increment) : base("num_input", prompt, 220)
        {
            Input.TextAlign = HorizontalAlignment.Center;
            Input.Minimum = min;
            Input.Maximum = max;
            Input.Increment = increment;
            Input.Value = Math.Min(max, Math.Max(min, value));
        }

        protected override void Accept() => outInt = (int)Input.Value;
    }
}
