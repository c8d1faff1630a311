/*
 * Carries a single Comment string on top of the integer ID from the Entity base.
 */
using BravoFen.Domains.Factors;

namespace BravoFen.Domains.Resturant;

public class ResturantComment : Entity<ResturantCategoryTab>
{
    public string Comment { get; set; }
}
