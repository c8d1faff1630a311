/*
 * Static table of cheque titles for the Solrirex software, where each title is reached through a
 * pair of numbers rather than one code.
 */
using CyviTec.Model;

namespace BravoFen.AccConst;

public class SolrirexConstants
{
    /// <summary>
    /// A title is found by ShortValue and IntValue together, because IntValue 0 occurs under both
    /// ShortValue 0 and 1. For example, ShortValue 1 with IntValue 7 gives the entry whose Key is
    /// «پاس». Every entry matches SolrirexPlusConstants.checksTitles.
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
