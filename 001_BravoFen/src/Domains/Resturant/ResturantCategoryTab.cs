/*
 * A category tab with code, title, description and image URL, linked through an integer ParentId.
 * Its Products list is null until assigned.
 */
using BravoFen.Domains.Products;

namespace BravoFen.Domains.Resturant;

public class ResturantCategoryTab:Entity<ResturantCategoryTab>
{
    public string Code { get; set; }
    public int ParentId { get; set; }
    public string Title { get; set; }
    public string Des { get; set; }
    public string ImageUrl { get; set; }
    public List<Product> Products { get; set; }
}
