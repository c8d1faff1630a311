/*
 * One line under a TblCheckRasHeader, reached through CheckRas, with a text SarResidDate, an
 * optional ToDay number and an optional Money amount.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblCheckRasDetail
{
    public int Id { get; set; }

    public long CheckRasId { get; set; }

    public string SarResidDate { get; set; }

    public int? ToDay { get; set; }

    public decimal? Money { get; set; }

    public virtual TblCheckRasHeader CheckRas { get; set; }
}
