/*
 * Keeps one set of settings: a required Yekta string, key material and a CSR as strings, and
 * default shorts whose names match the Olgo and Tasvieh fields of TblPridazo. It also holds a
 * decimal and a CodeEco string.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblPridazoSetting
{
    public int Id { get; set; }

    public string Yekta { get; set; } = null!;

    public short? VerKind { get; set; }

    public string? PrivateKey { get; set; }

    public string? PublicKey { get; set; }

    public string? Csr { get; set; }

    public short? OlgoDefault { get; set; }

    public short? TasviehDefault { get; set; }

    public decimal? Vatgold { get; set; }

    public string? CodeEco { get; set; }
}
