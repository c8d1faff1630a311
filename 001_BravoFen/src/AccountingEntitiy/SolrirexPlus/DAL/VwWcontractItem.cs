/*
 * Row linking a contract by ContractId to an element by ElemntId, with the item's name and value.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class VwWcontractItem
{
    public int Id { get; set; }

    public int? ContractId { get; set; }

    public int? ElemntId { get; set; }

    public string HokmItemName { get; set; }

    public decimal? HokmItemValue { get; set; }
}
