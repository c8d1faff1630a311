namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

/// <summary>
/// Floating (second tafsili) account, usually a person, in table tbl_Second_Tafsili; GroupCode
/// points at TblSecondTafsiliGroup.Code.
/// </summary>
public class TblSecondTafsili
{
    public int Code { get; set; }

    public int GroupCode { get; set; }

    public string? Cname { get; set; }

    public string? Mobile { get; set; }

    public string? Telephone { get; set; }

    public string? Address { get; set; }

    public string? Comment { get; set; }

    public string? TaxcodeMeli { get; set; }

    public string? TaxshenaseMeli { get; set; }

    public string? TaxcodePosti { get; set; }

    /// <summary>
    /// Location text "lat,lng".
    /// </summary>
    public string? F5 { get; set; }
}
