using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Domains.Accounts;

namespace BravoFen.AccountingEntitiy.SolrirexPlus;

/// <summary>
/// یک ردیف پارسیان‌پلاس ترجمه‌شده به قالب معین/تفصیلی.
/// </summary>
public class MappedPlusAccountRow
{
    /// <summary>کد کل استاندارد</summary>
    public int CleanKol { get; set; }

    /// <summary>
    /// کد معین استاندارد:
    /// 1) در حساب غیرشناور = کد معین
    /// 2) در شناور سطح ۲ = گروه تفصیلی
    /// 3) در شناور سطح ۱ = پدر (Taf1Parent)
    /// </summary>
    public int CleanMoeen { get; set; }

    /// <summary>کد تفصیلی استاندارد (0 برای معین ساده)</summary>
    public int CleanTafsili { get; set; }

    /// <summary>آیا حساب شناور است؟</summary>
    public bool IsFloat { get; set; }

    /// <summary>
    /// نام معین:
    /// • غیرشناور : نام معین
    /// • شناور سطح۱ : نام پدر
    /// • شناور سطح۲ : نام گروه | یا نام پدر
    /// </summary>
    public string MoeenName { get; set; } = "";

    /// <summary>
    /// نام معین واقعی (از فهرست معین‌ها بر اساس کد کل و معین).
    /// استفاده: فیلترهای «معین» در گزارش‌های فلوت و نمایش زبانه‌ای.
    /// </summary>
    public string RealMoeenName { get; set; } = "";

    /// <summary>
    /// نام نمایش در حساب‌ها (شناور: {پدر} به نام حساب اضافه می‌شود)
    /// </summary>
    public string HesabDisplayName { get; set; } = "";

    /// <summary>کد حساب خام پارسیان‌پلاس</summary>
    public string HCode { get; set; } = "";

    /// <summary>
    /// The unmodified source row from which every mapped field was derived. MapRow always sets it,
    /// so the null-forgiving default never remains on rows it builds.
    /// </summary>
    public VwHcodeTotal Source { get; set; } = null!;
}
