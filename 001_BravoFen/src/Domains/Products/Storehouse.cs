/*
 * Describes a storehouse by code, name, integer Kind and comment, adding them to the Entity ID.
 */
namespace BravoFen.Domains.Products;

public class Storehouse:Entity<Storehouse>
{
    public string Code { get; set; }
    public string Name { get; set; }
    public int Kind { get; set; }
    public string Comment { get; set; }

}
