/*
 * One element value inside a contract, with nullable ContractId and ElemntId that link to
 * TblWcontract and TblWelement.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWcontractItem
{
    public int Id { get; set; }

    public int? ContractId { get; set; }

    public int? ElemntId { get; set; }

    public decimal? Value { get; set; }

    public virtual TblWcontract Contract { get; set; }

    public virtual TblWelement Elemnt { get; set; }
}
