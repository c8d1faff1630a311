/*
 * Holds a product's id, account code and name as three plain properties.
 */
namespace GaldaTec.ViewModels.Menu
{
    public class ProductItemAsync
    {
        public int ID { get; set; }
        public string AccCode { get; set; }
        public string Name { get; set; }
    }
}
