namespace CalsaNor.Dialogs
{
    /// <summary>One row of FrmSearch; Selected is the record it stands for.</summary>
    public class OptSearchModel
    {
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public object Selected { get; set; }
    }
}
