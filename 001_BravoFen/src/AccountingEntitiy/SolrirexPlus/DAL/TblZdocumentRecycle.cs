/*
 * Flat row that joins document header fields (SanadId, year, number, date, comment) with one
 * line's four-part code, cost code, Bed and Bes amounts and comment, plus the user, Hdate and
 * Htime strings and a Deleted flag.
 */
using System;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblZdocumentRecycle
{
    public long Id { get; set; }

    /// <summary>
    /// Guid is a nullable System.Guid, so a row without one holds null rather than Guid.Empty.
    /// </summary>
    public Guid? Guid { get; set; }

    public long? SanadId { get; set; }

    public int? YearCode { get; set; }

    public long? SanadNum { get; set; }

    public string SanadDate { get; set; }

    public string SanadComment { get; set; }

    public int? Kol { get; set; }

    public int? Moeen { get; set; }

    public long? Taf1 { get; set; }

    public long? Taf2 { get; set; }

    public int? CostCode { get; set; }

    public string Comment { get; set; }

    public decimal? Bed { get; set; }

    public decimal? Bes { get; set; }

    public int? UserId { get; set; }

    public string Hdate { get; set; }

    public string Htime { get; set; }

    public bool? Deleted { get; set; }
}
