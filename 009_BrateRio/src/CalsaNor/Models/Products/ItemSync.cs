namespace CalsaNor.Models.Products
{
    /// <summary>A product already on the other side: its accounting code and id there.</summary>
    public class ItemSync
    {
        public int ID { get; set; }
        public string AccCode { get; set; } = string.Empty;
    }
}
