/*
 * Pairs a code and name with a decimal Value, adding them to the Entity ID.
 */
namespace BravoFen.Domains.Products
{
    public class Inventory:Entity<Inventory>
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public decimal Value { get; set; }
    }
}
