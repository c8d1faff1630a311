namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

/// <summary>
/// Links a kol and moeen pair to the tafsili group and tafsili codes allowed under it.
/// </summary>
public class VwHesabRelation
{
    /// <summary>
    /// کل حساب
    /// </summary>
    public int KolCode { get; set; }

    /// <summary>
    /// معین حساب
    /// </summary>
    public int MoeenCode { get; set; }

    /// <summary>
    /// تفضیلی اول
    /// </summary>
    public long Taf1Code { get; set; }

    /// <summary>
    /// گرو تفضیلی
    /// </summary>
    public int TafGroupCode { get; set; }

    /// <summary>
    /// تفضیلی دوم
    /// </summary>
    public long Taf2Code { get; set; }

    public string Cname { get; set; }

    public string Taf1Name { get; set; }
}
