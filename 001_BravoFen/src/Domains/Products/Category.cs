namespace BravoFen.Domains.Products
{
    /// <summary>
    /// Goods group. Code and Parent are text; a root group has Parent "0" or null.
    /// </summary>
    public class Category : Entity<Category>
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Parent { get; set; }
        public int ChieldCount { get; set; }
        public int ProductCount { get; set; }
        public string Printer { get; set; }
        public bool Active { get; set; }
    }
}
