/*
 * Reads the factor kinds stored in tbl_FactorKind and maps them onto FactorTypes records. The
 * connection is set through a constructor or With, and the inherited db object then runs the
 * queries. Fetch returns one kind by its numeric code and lets exceptions reach the caller.
 * FetchList returns every kind wrapped in a ResponseAcc. The SELECT aliases rename FactorKind,
 * CName, [I/O] and Visible to Group, Title, InOutType and Active.
 */
using BravoFen.AccountingEntitiy.Solrirex.DAL;
using BravoFen.Domains.Factors;
using BravoFen.Model;

namespace BravoFen.AccountingEntitiy.Solrirex;

public class SolrirexFactorKind : tbl_FactorKind
{
    public SolrirexFactorKind()
    {
    }

    public static SolrirexFactorKind With(ConnectionStringModel dbConnection) => new(dbConnection);
    public SolrirexFactorKind(ConnectionStringModel dbConnection)
    {
        this.SetDbConnection(dbConnection);
    }
    /// <summary>
    ///   دریافت اطلاعات یک نوع سند
    /// </summary>
    /// <param name="titlecode"> کد عنوان</param>
    /// <returns></returns>
    public async Task<FactorTypes> Fetch(string titlecode)
    {

        // Convert.ToInt32 throws on text that is not numeric or is outside Int32, and Fetch has no
        // catch, so those errors reach the caller. A null string becomes 0.
        var codeValue = Convert.ToInt32(titlecode);
        Where.Code = codeValue;
        // The value is an int written with the invariant culture, so only digits and an optional
        // sign reach the WHERE clause.
        var query = $@"SELECT [Code] ,FactorKind as [Group],HaveDocument,[CName] as Title,[I/O] as InOutType,[Visible] as Active FROM [tbl_FactorKind] where Code={codeValue.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        var dt = await db.Select(query);
        // Only the first row is mapped. When no kind has the code, Rows[0] throws instead of
        // returning null.
        return this.GetItem<FactorTypes>(dt.Rows[0]);

    }

    public async Task<ResponseAcc<List<FactorTypes>>> FetchList()
    {
        var Response = new ResponseAcc<List<FactorTypes>>();

        try
        {
            var query = $@"SELECT [Code] ,FactorKind as [Group],HaveDocument,[CName] as Title,[I/O] as InOutType,[Visible] as Active FROM [tbl_FactorKind];";

            var dt = await db.Select(query);
            Response.Response = this.ConvertDataTable<FactorTypes>(dt);

        }
        catch (Exception ex)
        {
            // On failure Response is left unset, and the exception message is added to the error
            // text after a line break.
            Response.HasError = true;
            Response.ErrorMessage = $"در هنگام دریافت اطلاعات از حسابداری خطایی رخ داده است\n{ex.Message}";
        }

        return Response;

    }

}
