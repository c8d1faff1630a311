/*
 * Holds a row identified by KolCode, MoeenCode and a long Code, with a name, a nullable flag and
 * an optional link to its TblMoeen.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblFirstTafsili
{
    public int KolCode { get; set; }

    public int MoeenCode { get; set; }

    public long Code { get; set; }

    public string? Cname { get; set; }

    public bool? ILinkShenavar { get; set; }

    public virtual TblMoeen? TblMoeen { get; set; }
}
