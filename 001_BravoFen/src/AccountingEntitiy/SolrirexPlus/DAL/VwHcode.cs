namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

/// <summary>
/// One row per posting account; the four codes Kol, Moeen, FirstTafsili and SecondTafsili together
/// identify it.
/// </summary>
public class VwHcode
{
    /// <summary>
    /// کل حساب
    /// </summary>
    public int Kol { get; set; }

    /// <summary>
    /// معین حساب
    /// </summary>
    public int Moeen { get; set; }

    /// <summary>
    /// کد تفضیلی اول
    /// </summary>
    public long FirstTafsili { get; set; }

    /// <summary>
    /// کد تفضیلی دوم
    /// </summary>
    public long SecondTafsili { get; set; }

    /// <summary>
    /// کد بسته حساب
    /// </summary>
    public string Hcode { get; set; }

    /// <summary>
    /// نام تفضیلی اول
    /// </summary>
    public string Taf1Name { get; set; }
    /// <summary>
    /// Display name of the account, as read from the view.
    /// </summary>
    public string HesabName { get; set; }
}
