/*
 * One row under a TblVamHeader, joined by a nullable VamId, with year, month, row number, string
 * dates, a GhestMoney amount, a Tasviehkind code and an optional SanadId.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblVamDetail
{
    public long Id { get; set; }

    public int? VamId { get; set; }

    public int? Year { get; set; }

    public int? Month { get; set; }

    public int? RowNum { get; set; }

    public string DeadLine { get; set; }

    public decimal? GhestMoney { get; set; }

    public string PayDate { get; set; }

    public short? Tasviehkind { get; set; }

    public long? SanadId { get; set; }

    public virtual TblVamHeader Vam { get; set; }
}
