/*
 * Ties a TblKol, a TblMoeen and a TblSecondTafsiliGroup together with a Taf1Code. Its keys are
 * non-nullable, and its three navigations start as null! until they are loaded or assigned.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblHesabRelation
{
    public int KolCode { get; set; }

    public int MoeenCode { get; set; }

    public long Taf1Code { get; set; }

    public int TafGroupCode { get; set; }

    public virtual TblKol KolCodeNavigation { get; set; } = null!;

    public virtual TblSecondTafsiliGroup TafGroupCodeNavigation { get; set; } = null!;

    public virtual TblMoeen TblMoeen { get; set; } = null!;
}
