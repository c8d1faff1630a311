using CyviTec.Model;

namespace BravoFen.AccConst;

public class AccUtils
{
    /// <summary>
    /// Maps a software key to its Persian title; any other key, null included, gives the unknown
    /// title.
    /// </summary>
    public static string GetSoftwareTitle(string software)
    {
        var res = software switch
        {
            "Solrirex" => "پارسیان",
            "Prireren" => "سکان",
            "SolrirexPlus" => "پارسیان پلاس",
            _ => "نامشخص"
        };
        return res;
    }

    /// <summary>
    /// Lists only Solrirex and SolrirexPlus, so Prireren has a title in GetSoftwareTitle but is not
    /// offered here.
    /// </summary>
    public static List<KeyValue> GetSoftwareList()
    {
        return new List<KeyValue>
        {
            new KeyValue { Key = "Solrirex", Value = "پارسیان" },
            new KeyValue { Key = "SolrirexPlus", Value = "پارسیان پلاس" }
        };
    }
}
