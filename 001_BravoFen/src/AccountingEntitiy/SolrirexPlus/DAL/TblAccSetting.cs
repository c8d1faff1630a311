/*
 * A settings row that ties a text KindCode and KindName to optional KolCode, MoeenCode,
 * FirstTafasiliCode and SecondTafsiliCode values; every field except Id may be null.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblAccSetting
{
    public int Id { get; set; }

    public string KindCode { get; set; }

    public string KindName { get; set; }

    public bool? IsKol { get; set; }

    public bool? IsMoeen { get; set; }

    public int? KolCode { get; set; }

    public int? MoeenCode { get; set; }

    public long? FirstTafasiliCode { get; set; }

    public long? SecondTafsiliCode { get; set; }
}
