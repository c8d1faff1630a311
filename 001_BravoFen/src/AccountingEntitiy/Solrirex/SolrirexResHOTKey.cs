/*
 * Loads every row returned by the inherited SearchSQL of tbl_ResHOTKey. Each row becomes its own
 * SolrirexResHOTKey on the same connection, with Tag, BtnLabel, GoodsCode and imgIndex copied.
 * Other inherited fields keep their defaults. The method has no catch, so query errors reach the
 * caller.
 */
using BravoFen.AccountingEntitiy.Solrirex.DAL;
using BravoFen.Model;

namespace BravoFen.AccountingEntitiy.Solrirex;

internal class SolrirexResHOTKey : tbl_ResHOTKey
{
    public SolrirexResHOTKey()
    {
    }

    public static SolrirexResHOTKey With(ConnectionStringModel dbConnection) => new(dbConnection);
    public SolrirexResHOTKey(ConnectionStringModel dbConnection)
    {
        this.SetDbConnection(dbConnection);
    }

    public async Task<List<SolrirexResHOTKey>> GetResHOTKeis()
    {
        var result = new List<SolrirexResHOTKey>();

        var obj = new SolrirexResHOTKey(DbConnection);
        string qu = obj.SearchSQL();

        var dt = await db.Select(qu);
        // Convert.ToInt32 and ToInt64 throw on DBNull in Tag, GoodsCode or imgIndex, while
        // Convert.ToString turns a DBNull BtnLabel into an empty string.
        foreach (System.Data.DataRow r in dt.Rows)
        {
            var _objectList = new SolrirexResHOTKey(DbConnection);
            _objectList.Tag = Convert.ToInt32(r["Tag"]);
            _objectList.BtnLabel = Convert.ToString(r["BtnLabel"]);
            _objectList.GoodsCode = Convert.ToInt64(r["GoodsCode"]);
            _objectList.imgIndex = Convert.ToInt32(r["imgIndex"]);
            result.Add(_objectList);
        }
        return result;

    }

}
