namespace BravoFen.Domains.Resturant;

/// <summary>
/// A restaurant table; Code is the table number.
/// </summary>
public class ResturantTable : Entity<ResturantTable>
{
    public int Status { get; set; }
    public int Code { get; set; }
    public string Title { get; set; }
    public string ReserveTime { get; set; }
    public string Comment { get; set; }
}
