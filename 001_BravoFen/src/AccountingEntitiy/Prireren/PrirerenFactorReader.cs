/*
 * Reads sale factor heads and their item lines from a source SQL database and maps each result row
 * into a FactorHeadView or FactorRowView. Each public method runs its work inside Task.Run and
 * builds a SQL string, either from HeadSelect plus SaleFilter or from a row template. It runs that
 * string through Query and maps the returned DataTable. MapHead derives the head totals,
 * FetchRowsAsync derives each line's amounts itself, and Dec turns missing values into zero. Apart
 * from the connection settings the class keeps no state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using BravoFen.Domains.Factors;
using BravoFen.Model;
using CyviTec.Tools;

namespace BravoFen.AccountingEntitiy.Prireren;

/// <summary>
/// Reads sale factors from Prireren's SOURCE database.
/// Read-only: the migration never writes to Prireren.
///
/// All database work runs off the UI thread; every query executes on a fresh
/// connection so concurrent wizard calls cannot share a command.
/// </summary>
public class PrirerenFactorReader
{
    /// <summary>Pre-factor types — excluded from migration (never become accounting documents).</summary>
    public const string PreFactorType = "7";

    /// <summary>Back-sell / return-from-customer types — excluded from the sale reads.</summary>
    public const string BackSellTypes = "8,11,74,75,80";

    /// <summary>Sale filter: pre-factors and back-sells excluded.</summary>
    private const string SaleFilter = " and f.TypeFactor not in (" + PreFactorType + "," + BackSellTypes + ") ";
    /// <summary>
    /// Set once by the constructor; Query reads its AbslouteConnection on every call.
    /// </summary>
    private readonly ConnectionStringModel _conn;

    /// <summary>
    /// Shared head column list ending in "where 1 = 1", so callers can append clauses that each
    /// start with "and". The inner join keeps only factors with a non-deleted Asnad row. The two
    /// subqueries sum Bed and Bes over Document rows for the factor's docmabnanum and buyer, and
    /// return NULL when there are none; MapHead reads that NULL as "no document".
    /// </summary>
    private const string HeadSelect = @"
            select f.docmabnanum as dm, f.ShFactor as fn, f.TypeFactor as tf,
                cast(coalesce(f.FactorDate, f.datefactor) as date) as fd,
                f.kharidarbid as cb, kb.BName as cname, kb.MBID as cm, kb.KBID as ck, isnull(kb.Remain, 0) as crem,
                a.DocNum as dn,
                isnull(f.JamAghlam, 0) as jag, isnull(f.JamTakhfifAghlam, 0) as jtka, isnull(f.JamTakhfifKhadamat, 0) as jtkh,
                isnull(f.JamKhadamat, 0) as jkh, isnull(f.HazineHamelBar, 0) as jhml,
                isnull(f.JamMaliatF, 0) as jmal, isnull(f.JamAvaezAghlam, 0) as javz,
                isnull(f.JamDrayafti, 0) as jdry, isnull(f.JamFator, 0) as jfac, isnull(a.Mablagh, 0) as amab,
                (select sum(d.Bed) from Document d where d.DocMabnaNum = f.docmabnanum and d.BID = f.kharidarbid) as cbed,
                (select sum(d.Bes) from Document d where d.DocMabnaNum = f.docmabnanum and d.BID = f.kharidarbid) as cbes
            from factorfrosh f
            inner join Asnad a on a.DocMabnaNum = f.docmabnanum and a.Deleted = 0
            left join Books kb on kb.BID = f.kharidarbid
            where 1 = 1 ";

    public PrirerenFactorReader(ConnectionStringModel connection) => _conn = connection;

    private DataTable Query(string sql)
    {
        // A new connection for every query, disposed when Query returns, so no connection outlives
        // a single call.
        using var cn = new PrirerenConnection(_conn.AbslouteConnection);
        return cn.Filter(sql, "");
    }

    /// <summary>Distinct sale types present in Prireren (excluding pre-factors), for the wizard's type chooser.</summary>
    public Task<List<int>> FetchSaleTypesAsync() => Task.Run(() =>
    {
        // SaleFilter is appended after "where 1=1", so the query lists only the types left after
        // the excluded ones are removed.
        const string sql = "select distinct f.TypeFactor from factorfrosh f inner join Asnad a on a.DocMabnaNum = f.docmabnanum and a.Deleted = 0 where 1=1" + SaleFilter;
        // Type 2 is always offered in the chooser, even when Prireren holds no factor of that type;
        // the set also keeps the list sorted and free of duplicates.
        var set = new SortedSet<int> { 2 };
        // NULL type values are skipped, and the SortedSet drops types already present.
        foreach (DataRow r in Query(sql).Rows)
            if (r[0] != DBNull.Value) set.Add(Convert.ToInt32(r[0]));
        return set.ToList();
    });

    /// <summary>Sale factor heads in the date range (Persian dates), filtered by type.</summary>
    public Task<List<FactorHeadView>> FetchHeadsAsync(string sDate, string eDate, int[] types) => Task.Run(() =>
    {
        // Converts the Persian date strings to Gregorian and drops the time, so both bounds format
        // as whole days.
        var st = DateUtils.ConvertToMiladi(sDate).Date;
        var et = DateUtils.ConvertToMiladi(eDate).Date;
        // Prireren's date fields carry a time component, so compare the day (CAST AS date).
        string sql = HeadSelect + SaleFilter
            + " and f.TypeFactor in (" + string.Join(",", types.Select(t => t.ToString(CultureInfo.InvariantCulture))) + ") "
            + "and cast(coalesce(f.FactorDate, f.datefactor) as date) between '" + st.ToString("yyyy-MM-dd") + "' and '" + et.ToString("yyyy-MM-dd") + "' "
            + "order by cast(coalesce(f.FactorDate, f.datefactor) as date), f.ShFactor";
        // Rows come back ordered by day and then ShFactor, and each row is mapped through MapHead.
        return Query(sql).Rows.Cast<DataRow>().Select(MapHead).ToList();
    });

    /// <summary>One sale factor head by type and number.</summary>
    public Task<FactorHeadView> FetchHeadAsync(int type, long factorNum) => Task.Run(() =>
    {
        string sql = HeadSelect + SaleFilter + " and f.TypeFactor = " + type.ToString(CultureInfo.InvariantCulture)
            + " and f.ShFactor = " + factorNum.ToString(CultureInfo.InvariantCulture);
        var rows = Query(sql).Rows;
        // Returns null when nothing matches; if several rows match, only the first is mapped.
        return rows.Count == 0 ? null : MapHead(rows[0]);
    });

    /// <summary>Item lines of a factor.</summary>
    public Task<List<FactorRowView>> FetchRowsAsync(long factorNum, int type) => Task.Run(() =>
    {
        const string template = @"
                select q.aghlamid as rid, q.CodeKala as code, b.BName as name, cv.Cname as unit,
                    isnull(q.Number1, 0) as qty, isnull(q.Fi1, 0) as price, isnull(q.STakhfif, 0) as disc,
                    isnull(q.SMaliat, 0) as taxp, convert(nvarchar(max), q.Tozihat) as note
                from factorfrosh f
                inner join Asnad a on a.DocMabnaNum = f.docmabnanum and a.Deleted = 0
                inner join FFAghlam q on q.DocMabnaNum = f.docmabnanum
                left join Books b on b.BID = q.CodeKala
                left join CountVolumes cv on cv.CID = q.vahedid
                where f.TypeFactor = @TYPE and f.ShFactor = @FACTOR
                order by q.aghlamid";
        // The placeholders are plain text replacements with invariant digits. Unlike the head
        // reads, this query filters only by type and number and does not apply SaleFilter.
        string sql = template.Replace("@TYPE", type.ToString(CultureInfo.InvariantCulture))
                             .Replace("@FACTOR", factorNum.ToString(CultureInfo.InvariantCulture));
        var list = new List<FactorRowView>();
        foreach (DataRow r in Query(sql).Rows)
        {
            decimal qty = Dec(r["qty"]);
            decimal price = Dec(r["price"]);
            decimal disc = Dec(r["disc"]);
            // Line total before discount, rounded to a whole number. For example, qty 3 and price
            // 1250.5 give 3751.5, which Math.Round's default to-even rule turns into 3752.
            decimal before = Math.Round(qty * price);
            // Continuing the example with disc 376: RowDiscountPercent is 376 / 3752 * 100 rounded
            // to 4 places, which is 10.0213, and RowAfter is 3376. A before value of zero gives a
            // percent of 0 instead of a division.
            list.Add(new FactorRowView
            {
                ProductCode = Convert.ToString(r["code"]) ?? string.Empty,
                ProductName = Convert.ToString(r["name"]) ?? string.Empty,
                FactorNumber = (int)factorNum,
                TitleCode = type,
                Count = qty,
                Price = price,
                UnitName = Convert.ToString(r["unit"]) ?? string.Empty,
                RowComment = Convert.ToString(r["note"]) ?? string.Empty,
                RowDiscont = disc,
                TaxRowPercent = Dec(r["taxp"]),
                RowBefore = before,
                RowDiscountValue = disc,
                RowDiscountPercent = before > 0 ? Math.Round(disc / before * 100, 4) : 0,
                RowAfter = before - disc,
                RowTaxPercent = Dec(r["taxp"]),
            });
        }
        return list;
    });

    /// <summary>
    /// Null and DBNull both become 0, so any missing amount column adds nothing to the sums that
    /// use it.
    /// </summary>
    private static decimal Dec(object v)
        => v == null || v == DBNull.Value ? 0 : Convert.ToDecimal(v, CultureInfo.InvariantCulture);

    /// <summary>
    /// Gross is jag plus jkh. RowDiscount is jtka alone, while TotalDiscount and FactorDiscount
    /// both add jtkh to it. TaxValue is jmal plus javz.
    /// </summary>
    private static FactorHeadView MapHead(DataRow r)
    {
        decimal goods = Dec(r["jag"]) + Dec(r["jkh"]);
        decimal discount = Dec(r["jtka"]);
        decimal totalDiscount = discount + Dec(r["jtkh"]);
        decimal tax = Dec(r["jmal"]) + Dec(r["javz"]);
        decimal extra = Dec(r["jhml"]);
        // A non-null cbed means at least one matching Document row exists, and its debit sum
        // becomes DocumentAmount.
        bool hasDoc = r["cbed"] != DBNull.Value;
        decimal docAmount = hasDoc ? Dec(r["cbed"]) : 0;
        // A missing date falls back to today before it is converted to a Shamsi date.
        var date = r["fd"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(r["fd"]);

        // AccountCode joins cb, cm and ck with dashes, and DBNull parts convert to empty text.
        // Total uses the document debit when one exists; otherwise it is computed, for example
        // 1000 - 100 + 90 + 10 = 1000.
        return new FactorHeadView
        {
            AccountCode = Convert.ToString(r["cb"]) + "-" + Convert.ToString(r["cm"]) + "-" + Convert.ToString(r["ck"]),
            AccountName = Convert.ToString(r["cname"]) ?? string.Empty,
            TitleCode = Convert.ToInt32(r["tf"]),
            FactorNumber = Convert.ToInt32(Math.Round(Convert.ToDouble(r["fn"], CultureInfo.InvariantCulture))),
            FactorDate = DateUtils.GetShamsiDate(date),
            DocumentNumber = Convert.ToInt32(Math.Round(Convert.ToDouble(r["dn"], CultureInfo.InvariantCulture))),
            FactorComment = string.Empty,
            AccountRemain = Dec(r["crem"]),
            Gross = goods,
            RowDiscount = discount,
            TotalDiscount = totalDiscount,
            FactorDiscount = totalDiscount,
            TaxValue = tax,
            Extra = extra,
            PaidAtInvoice = Dec(r["jdry"]),
            DocumentCredit = r["cbes"] == DBNull.Value ? 0 : Dec(r["cbes"]),
            DocumentAmount = docAmount,
            HasDocument = hasDoc,
            Total = hasDoc ? docAmount : goods - totalDiscount + tax + extra,
        };
    }
}
