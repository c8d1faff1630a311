/*
 * Recomputes a factor's net amount from its rows and header, checks it against the accounting
 * document, and splits the result across the rows. Compute copies header figures into a
 * FactorMoneyResult, derives the header-level discount and tax, and chooses Net. It records each
 * mismatch as a text issue instead of throwing, then calls AllocateRows to fill RowNet. Due,
 * IsValid and NoDocument are recalculated from the other properties on every read.
 */
namespace BravoFen.Domains.Factors;

public class FactorMoneyResult
{
    /// <summary>مبلغ فاکتور (= سند حسابداری وقتی وجود دارد، در غیر این صورت FormulaNet)</summary>
    public decimal Net { get; set; }

    /// <summary>مبلغ محاسبه‌شده از ردیف‌ها (مبنای تشخیص ناهم‌خوانی با سند حسابداری)</summary>
    public decimal FormulaNet { get; set; }

    public decimal? DocumentAmount { get; set; }
    public decimal Gross { get; set; }
    public decimal RowDiscount { get; set; }

    /// <summary>تخفیف سطح فاکتور پس از کسر تخفیف داخلی ردیف‌ها</summary>
    public decimal HeaderDiscount { get; set; }
    public decimal Tax { get; set; }
    public decimal Extra { get; set; }
    public decimal Paid { get; set; }
    public decimal SettlementDiscount { get; set; }
    public decimal Due => Net - Paid - SettlementDiscount;
    public bool IsValid => Issues.Count == 0;
    public bool NoDocument => DocumentAmount == null;
    public List<decimal> RowNet { get; set; } = new();
    public List<string> Issues { get; set; } = new();
}

public static class FactorMoney
{
    public static readonly decimal Tolerance = 1m;

    /// <summary>
    /// Returns totalDiscont when it already covers rowDiscount, and otherwise adds the two: (150,
    /// 100) gives 150, and (50, 100) gives 100 + 50 = 150.
    /// </summary>
    public static decimal TotalDiscountPlus(decimal totalDiscont, decimal rowDiscount) =>
        totalDiscont >= rowDiscount ? totalDiscont : rowDiscount + totalDiscont;

    /// <summary>محاسبه مبلغ فاکتور از ردیف‌ها (بدون I/O)</summary>
    public static FactorMoneyResult Compute(FactorHeadView head, IReadOnlyList<FactorRowView> rows)
    {
        var r = new FactorMoneyResult
        {
            Gross = head.Gross,
            RowDiscount = head.RowDiscount,
            Extra = head.Extra,
            Paid = head.PaidAtInvoice,
            SettlementDiscount = head.SettlementDiscount,
            DocumentAmount = head.HasDocument ? head.DocumentAmount : null
        };
        // With no rows nothing can be allocated. The method returns early, leaving Tax, FormulaNet
        // and RowNet at their defaults and taking Net from the document or from head.Total.
        if (rows.Count == 0)
        {
            r.Issues.Add("فاکتور ردیف ندارد");
            r.Net = head.HasDocument ? head.DocumentAmount : head.Total;
            return r;
        }

        var netBefore = rows.Sum(x => x.RowBefore);
        var netAfter = rows.Sum(x => x.RowAfter);
        if (Math.Abs(head.Gross - netBefore) > 1m)
            r.Issues.Add($"جمع فاکتور ({Fmt(head.Gross)}) با جمع ردیف‌ها ({Fmt(netBefore)}) نمی‌خواند");

        // Row-level discount is netBefore minus netAfter, so this keeps only the factor-level part
        // of TotalDiscount, clamped at zero. For example, TotalDiscount 150, netBefore 1000 and
        // netAfter 900 give 50 and a capacity of 850.
        var headerDiscount = Math.Max(0m, head.TotalDiscount - netBefore + netAfter);
        r.HeaderDiscount = headerDiscount;
        var capacity = netAfter - headerDiscount;

        var factor = netAfter > 0 ? capacity / netAfter : 1m;
        var tax = head.TaxValue;
        var taxPerRow = new decimal[rows.Count];
        var rowTaxSum = rows.Select((x, i) => x.RowAfter * factor * x.RowTaxPercent / 100).Sum();
        // If the per-row percentages reproduce the header tax within the larger of one unit or 0.1
        // percent, each row keeps its own rate. Otherwise every row gets the single rate that
        // yields the header tax on capacity: a tax of 100 on 850 gives about 11.76 percent.
        if (Math.Abs(rowTaxSum - tax) <= Math.Max(1m, tax * 0.001m))
            for (var i = 0; i < rows.Count; i++) taxPerRow[i] = rows[i].RowTaxPercent;
        else
        {
            var overallPercent = capacity > 0 ? tax / capacity * 100 : 0m;
            for (var i = 0; i < rows.Count; i++) taxPerRow[i] = overallPercent;
        }

        r.Tax = tax;
        // The header tax is kept as given; the per-row rates only shape the allocation weights.
        // FormulaNet is capacity plus tax plus Extra, so 850 + 85 + 0 gives 935.
        r.FormulaNet = capacity + tax + head.Extra;
        r.Net = head.HasDocument ? head.DocumentAmount : r.FormulaNet;
        if (head.HasDocument && Math.Abs(r.FormulaNet - head.DocumentAmount) > 1m)
            r.Issues.Add($"مبلغ فاکتور با سند حسابداری نمی‌خواند: سند {Fmt(head.DocumentAmount)}، محاسبه از ردیف‌ها {Fmt(r.FormulaNet)} (جمع {Fmt(netAfter)}، تخفیف سطح فاکتور {Fmt(headerDiscount)}، مالیات {Fmt(tax)}، اضافات {Fmt(head.Extra)})");
        if (head.HasDocument && head.DocumentCredit > 0 && Math.Abs(head.DocumentCredit - head.PaidAtInvoice) > 1m)
            r.Issues.Add($"دریافتی ثبت‌شده روی فاکتور ({Fmt(head.PaidAtInvoice)}) با بستانکار مشتری در سند ({Fmt(head.DocumentCredit)}) نمی‌خواند");
        if (r.Net < 0) r.Issues.Add("مبلغ فاکتور منفی است");
        if (r.Paid < 0 || r.Paid + r.SettlementDiscount > r.Net + 1m)
            r.Issues.Add($"دریافت هم‌زمان با ثبت فاکتور ({Fmt(r.Paid)}) از مبلغ فاکتور ({Fmt(r.Net)}) بیشتر است");

        AllocateRows(r, rows, taxPerRow);
        return r;
    }

    /// <summary>
    /// سهم هر ردیف از مبلغ فاکتور به نسبت ردیف پس از تخفیف با مالیات آن؛
    /// باقیمانده گرد کردن به آخرین ردیف می‌رسد تا جمع دقیقاً برابر مبلغ فاکتور شود.
    /// </summary>
    private static void AllocateRows(FactorMoneyResult r, IReadOnlyList<FactorRowView> rows, decimal[] rate)
    {
        var weight = rows.Select((x, i) => x.RowAfter * (1 + rate[i] / 100)).ToArray();
        var total = weight.Sum();
        decimal acc = 0;
        for (var i = 0; i < rows.Count; i++)
        {
            decimal n;
            // Each weight is RowAfter grossed up by the row's rate. The last row takes Net minus
            // the rounded shares of the others, so RowNet sums exactly to Net: 1000 over three
            // equal weights gives 333, 333 and 334.
            if (i == rows.Count - 1) n = r.Net - acc;
            else
            {
                n = total == 0 ? Math.Round(r.Net / rows.Count, 0, MidpointRounding.AwayFromZero)
                    : Math.Round(r.Net * weight[i] / total, 0, MidpointRounding.AwayFromZero);
                acc += n;
            }
            r.RowNet.Add(n);
        }
    }

    private static string Fmt(decimal v) => v.ToString("#,##0.##");
}
