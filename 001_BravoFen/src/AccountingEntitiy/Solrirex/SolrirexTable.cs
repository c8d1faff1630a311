using BravoFen.Model;

namespace BravoFen.AccountingEntitiy.Solrirex;

/// <summary>
/// A restaurant table row of tbl_ResturantTable.
/// </summary>
public class SolrirexTable : DAL.tbl_ResturantTable
{
    public SolrirexTable()
    {
    }

    public SolrirexTable(ConnectionStringModel dbConnection)
    {
        this.SetDbConnection(dbConnection);
    }
}
