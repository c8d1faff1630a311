/*
 * Holds one inventory item: its code, group, name, first unit, order point, FaniNum, barcode and
 * Mojody. The connection is set through the constructor or With. The class adds no query methods
 * of its own.
 */
namespace BravoFen.AccountingEntitiy.Solrirex;

public class SolrirexInventory : BaseEntity
{
    public SolrirexInventory()
    {
    }

    public static SolrirexInventory With(Model.ConnectionStringModel dbConnection) => new(dbConnection);
    public SolrirexInventory(Model.ConnectionStringModel dbConnection)
    {
        this.SetDbConnection(dbConnection);
    }

    public long Code { get; set; }
    public long GroupCode { get; set; }
    public string CName { get; set; }
    public string UnitName_1 { get; set; }
    public long OrderPoint { get; set; }
    public string FaniNum { get; set; }
    public string BarCode { get; set; }
    public double Mojody { get; set; }

}
