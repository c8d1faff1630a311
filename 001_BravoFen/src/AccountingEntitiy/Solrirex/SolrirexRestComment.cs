/*
 * Returns every row from the query built by a plain tbl_RestComment's SearchSQL as a
 * SolrirexRestComment. Each one carries this instance's connection and copies only Tag and CName.
 */
using BravoFen.AccountingEntitiy.Solrirex.DAL;
using BravoFen.Model;

namespace BravoFen.AccountingEntitiy.Solrirex;

public class SolrirexRestComment : tbl_RestComment
{
    public SolrirexRestComment()
    {
    }

    public static SolrirexRestComment With(ConnectionStringModel dbConnection) => new(dbConnection);
    public SolrirexRestComment(ConnectionStringModel dbConnection)
    {
        this.SetDbConnection(dbConnection);
    }

    public async Task<List<SolrirexRestComment>> GetComments()
    {
        var result = new List<SolrirexRestComment>();
        // Only the SQL text comes from this unconnected object. The query itself runs on this
        // instance's db.
        var obj = new tbl_RestComment();
        string qu = obj.SearchSQL();

        var dt = await db.Select(qu);
        foreach (System.Data.DataRow r in dt.Rows)
        {
            var _objectList = new SolrirexRestComment(DbConnection);
            _objectList.Tag = Convert.ToInt32(r["Tag"]);
            // ToString on a DBNull CName gives an empty string, whereas a DBNull Tag makes
            // Convert.ToInt32 throw.
            _objectList.CName = r["CName"].ToString();
            result.Add(_objectList);
        }
        return result;

    }

}
