/*
 * A wider account row than VwHcode. It has the same code parts, Hcode and names, plus group,
 * region, credit, commission, contact, tax identity, bank details and ten free text fields.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class VwHcodeTotal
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

    public string HesabName { get; set; }
    public string Taf1Name { get; set; }

    /// <summary>
    /// GroupCode is an int, while GroupTafsiliType and GroupTafsiliName at the end are a separate
    /// byte and string pair.
    /// </summary>
    public int? GroupCode { get; set; }

    /// <summary>
    /// شناسه منطقه 
    /// </summary>
    public int? MantagheId { get; set; }

    /// <summary>
    /// Etebar is nullable, as are EtebarCheck and PorsantPercent below it.
    /// </summary>
    public decimal? Etebar { get; set; }

    /// <summary>
    /// حد اعتبار چک تفضیلی 
    /// </summary>
    public decimal? EtebarCheck { get; set; }

    /// <summary>
    /// درصد پورسانت 
    /// </summary>
    public decimal? PorsantPercent { get; set; }

    public short? PriceNumber { get; set; }

    public string Mobile { get; set; }

    public string Telephone { get; set; }

    public string Address { get; set; }

    public string Comment { get; set; }

    public short? TaxpersonType { get; set; }

    /// <summary>
    /// The tax identity fields are strings, so codes with leading zeros keep them intact.
    /// </summary>
    public string TaxcodeMeli { get; set; }

    public string TaxshenaseMeli { get; set; }

    public string TaxcodePosti { get; set; }

    public string TaxcodeShobe { get; set; }

    /// <summary>
    /// Bank fields are strings except BankSortPos, which is a short. Account, card and Shaba
    /// numbers are therefore kept exactly as stored.
    /// </summary>
    public string BankAccountNumber { get; set; }

    public string BankAddress { get; set; }

    public string BankTerminal { get; set; }

    public short? BankSortPos { get; set; }

    public string BankShobe { get; set; }

    public string BankTelephone { get; set; }

    public string ShabaNum { get; set; }

    public string CardNumber { get; set; }

    public string Email { get; set; }

    /// <summary>
    /// F1 to F10 are ten free string fields, whereas VwFactorWithBackSale has only F1 to F5.
    /// </summary>
    public string F1 { get; set; }

    public string F2 { get; set; }

    public string F3 { get; set; }

    public string F4 { get; set; }

    public string F5 { get; set; }

    public string F6 { get; set; }

    public string F7 { get; set; }

    public string F8 { get; set; }

    public string F9 { get; set; }

    public string F10 { get; set; }

    public byte? GroupTafsiliType { get; set; }

    public string GroupTafsiliName { get; set; }
}
