using CyviTec.Model;

namespace BravoFen.AccConst;

/// <summary>
/// Connection login and instance name for the SolrirexPlus SQL server, with the same cheque titles
/// as SolrirexConstants.
/// </summary>
public class SolrirexPlusConstants
{
    public static readonly string UserName = "SolrirexSQLLogin";
    public static readonly string Password = "<PASSWORD>";
    public static readonly string InstanseName = "SOLRIREXSQL";

    /// <summary>
    /// Kept equal to SolrirexConstants.checksTitles; a change to one list is not applied to the
    /// other.
    /// </summary>
    public static readonly List<KeyValue> checksTitles = new()
    {
        new KeyValue() { ShortValue = 0, IntValue = 0, Key = "صندوق" },
        new KeyValue() { ShortValue = 0, IntValue = 1, Key = "درجریان" },
        new KeyValue() { ShortValue = 0, IntValue = 2, Key = "وصول" },
        new KeyValue() { ShortValue = 0, IntValue = 3, Key = "واگذاری" },
        new KeyValue() { ShortValue = 0, IntValue = 4, Key = "عودت واگذاری" },
        new KeyValue() { ShortValue = 0, IntValue = 5, Key = "برگشتی" },
        new KeyValue() { ShortValue = 0, IntValue = 6, Key = "عودت سرحساب" },
        new KeyValue() { ShortValue = 0, IntValue = 25, Key = "عودت مشتری" },
        new KeyValue() { ShortValue = 1, IntValue = 0, Key = "درجریان" },
        new KeyValue() { ShortValue = 1, IntValue = 7, Key = "پاس" },
        new KeyValue() { ShortValue = 1, IntValue = 8, Key = "برگشتی" },
        new KeyValue() { ShortValue = 1, IntValue = 28, Key = "عودت" }
    };
}
