/*
 * Flat row that joins factor header fields (id, number, date, title, code set, discount) with one
 * goods line (code, Io, counts, price, discounts, Taxgoods), plus the user, Hdate and Htime
 * strings and a Deleted flag.
 */
using System;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblZfactorRecycle
{
    public long Id { get; set; }

    public Guid? Guid { get; set; }

    public int? YearCode { get; set; }

    public long? FactorId { get; set; }

    public long? FactorNum { get; set; }

    public string FactorDate { get; set; }

    public int? TitleCode { get; set; }

    public int? Kol { get; set; }

    public int? Moeen { get; set; }

    public long? Taf1 { get; set; }

    public long? Taf2 { get; set; }

    public decimal? DiscontPercent { get; set; }

    /// <summary>
    /// TotalDiscont is a string while the other discount fields are decimal?, so it must be parsed
    /// before any arithmetic.
    /// </summary>
    public string TotalDiscont { get; set; }

    public string GoodsCode { get; set; }

    public short? Io { get; set; }

    public decimal? TedadFari { get; set; }

    public decimal? Tedad { get; set; }

    public decimal? Price { get; set; }

    public decimal? PercentDiscont { get; set; }

    public decimal? GoodsDiscont { get; set; }

    public decimal? Taxgoods { get; set; }

    public int? UserId { get; set; }

    public string Hdate { get; set; }

    public string Htime { get; set; }

    public bool? Deleted { get; set; }
}
