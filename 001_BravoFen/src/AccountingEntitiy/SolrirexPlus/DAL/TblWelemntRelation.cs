/*
 * Pairs two elements by ElementId and RelatedElementId with an optional Zarib; both ends navigate
 * to TblWelement.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWelemntRelation
{
    public int ElementId { get; set; }

    public int RelatedElementId { get; set; }

    public decimal? Zarib { get; set; }

    public virtual TblWelement Element { get; set; }

    public virtual TblWelement RelatedElement { get; set; }
}
