using BravoFen.Model;

namespace BravoFen.AccountingEntitiy.Solrirex;

/// <summary>
/// The VAT and levy accounts of tbl_VATSetting.
/// </summary>
public class SolrirexVATSetting : DAL.tbl_VATSetting
{
    public SolrirexVATSetting()
    {
    }

    public static SolrirexVATSetting With(ConnectionStringModel dbConnection) => new(dbConnection);
    public SolrirexVATSetting(ConnectionStringModel dbConnection)
    {
        SetDbConnection(dbConnection);
    }

    /// <summary>
    /// The id is not used: the table holds one row. With no row every account stays 0.
    /// </summary>
    public async Task<SolrirexVATSetting> Fetch(int id)
    {
        var dt = await db.Select("SELECT TOP 1 * FROM [tbl_VATSetting]");
        return dt.Rows.Count > 0 ? GetItem<SolrirexVATSetting>(dt.Rows[0]) : new SolrirexVATSetting();
    }
}
