/*
 * Finds one tbl_History record for a factor number and title and copies the first matching row
 * into a new SolrirexHistory on the same connection. The search SQL comes from the inherited
 * SearchSQL, which runs after FactNum and FactTitle are set on that new object.
 */
using BravoFen.AccountingEntitiy.Solrirex.DAL;
using BravoFen.Model;

namespace BravoFen.AccountingEntitiy.Solrirex;

public class SolrirexHistory : tbl_History
{
    public SolrirexHistory()
    {
    }

    public static SolrirexHistory With(ConnectionStringModel dbConnection) => new(dbConnection);
    public SolrirexHistory(ConnectionStringModel dbConnection)
    {
        this.SetDbConnection(dbConnection);
    }

    public async Task<SolrirexHistory> GetHistory(int fnum, int ftitle)
    {
        // A new object is always returned. When no row matches, it holds only the input FactNum
        // and FactTitle. An exception during the query or the conversions is caught, which can
        // leave it partly filled.
        SolrirexHistory _objectList = new(DbConnection);

        try
        {
            _objectList.FactNum = fnum;
            _objectList.FactTitle = ftitle;
            string query = _objectList.SearchSQL();

            var dt = await db.Select(query);
            // When several rows match, only the first is copied.
            if (dt.Rows.Count > 0)
            {
                var r = dt.Rows[0];
                _objectList.ID = Convert.ToInt32(r["ID"]);
                _objectList.FactTitle = Convert.ToInt32(r["FactTitle"]);
                _objectList.HTime = Convert.ToString(r["HTime"]);
                _objectList.HDate = Convert.ToString(r["HDate"]);
                _objectList.UserID = Convert.ToInt32(r["UserID"]);
                _objectList.Comment = Convert.ToString(r["Comment"]);
                _objectList.FactNum = Convert.ToInt32(r["FactNum"]);
                _objectList.OperID = Convert.ToInt32(r["OperID"]);
                _objectList.DocNum = Convert.ToInt32(r["DocNum"]);

            }
        }
        catch (Exception)
        {
        }
        return _objectList;

    }

}
