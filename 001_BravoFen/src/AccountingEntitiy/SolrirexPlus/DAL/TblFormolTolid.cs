/*
 * Links two TblGood items through their string codes, TolidGoods and MasrafGoods. It carries
 * nullable quantity and price figures and two sets of Bed and Bes codes, each made of two ints and
 * two longs.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblFormolTolid
{
    public int Id { get; set; }

    public string? TolidGoods { get; set; }

    public string? MasrafGoods { get; set; }

    public decimal? Tedad { get; set; }

    public decimal? Price { get; set; }

    public decimal? TedadTolid { get; set; }

    public int? BedK { get; set; }

    public int? BedM { get; set; }

    public long? BedT1 { get; set; }

    public long? BedT2 { get; set; }

    public int? BesK { get; set; }

    public int? BesM { get; set; }

    public long? BesT1 { get; set; }

    public long? BesT2 { get; set; }

    /// <summary>
    /// Both navigations target TblGood and match the two TblFormolTolid collections declared there.
    /// </summary>
    public virtual TblGood? MasrafGoodsNavigation { get; set; }

    public virtual TblGood? TolidGoodsNavigation { get; set; }
}
