namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

/// <summary>
/// Read-only row of the factor view joined with back-sale quantities: one row per factor line, so
/// factor-level fields repeat on every line of the same FactorId.
/// </summary>
public class VwFactorWithBackSale
{

    /// <summary>
    /// کد فاکتور  
    /// </summary>
    public long FactorId { get; set; }

    /// <summary>
    /// کد فاکتور حواله  
    /// </summary>
    public long? HavaleFactorId { get; set; }

    /// <summary>
    /// کد فاکتور مرتبط
    /// </summary>
    public long? LinkedFactorId { get; set; }

    /// <summary>
    /// کد سال مالی  
    /// </summary>
    public int YearCode { get; set; }

    /// <summary>
    /// شماره فاکتور  
    /// </summary>
    public long FactorNum { get; set; }

    /// <summary>
    /// تاریخ فاکتور  
    /// </summary>
    public string FactorDate { get; set; }

    /// <summary>
    /// کد عنوان فاکتور  
    /// </summary>
    public int TitleCode { get; set; }

    /// <summary>
    /// محاسبه مالیات  
    /// </summary>
    public bool? CalcTax { get; set; }

    /// <summary>
    /// شماره  
    /// </summary>
    public string Number { get; set; }

    /// <summary>
    /// نوع فاکتور  
    /// </summary>
    public int? FactorKind { get; set; }

    /// <summary>
    /// نام فاکتور  
    /// </summary>
    public string FactorName { get; set; }

    /// <summary>
    /// کل حساب  
    /// </summary>
    public int? HesabK { get; set; }

    /// <summary>
    /// معین حساب  
    /// </summary>
    public int? HesabM { get; set; }

    /// <summary>
    /// تفضیلی حساب اول  
    /// </summary>
    public long? HesabT1 { get; set; }

    /// <summary>
    /// تفضیلی حساب دوم  
    /// </summary>
    public long? HesabT2 { get; set; }

    /// <summary>
    /// کل طرف حساب  
    /// </summary>
    public int? TarafK { get; set; }

    /// <summary>
    /// معین طرف حساب  
    /// </summary>
    public int? TarafM { get; set; }

    /// <summary>
    /// تفضیلی طرف حساب اول  
    /// </summary>
    public long? TarafT1 { get; set; }

    /// <summary>
    /// تفضیلی طرف حساب دوم  
    /// </summary>
    public long? TarafT2 { get; set; }

    /// <summary>
    /// کد مقصد توزیع  
    /// </summary>
    public int? StoreMaghsad { get; set; }

    /// <summary>
    /// Name for StoreMaghsad; null when no destination store is set.
    /// </summary>
    public string StoreMaghsadName { get; set; }

    /// <summary>
    /// درصد تخفیف کل فاکتور  
    /// </summary>
    public decimal TotPercentDiscont { get; set; }

    /// <summary>
    /// تخفیف کل فاکتور  
    /// </summary>
    public decimal TotalDiscont { get; set; }

    /// <summary>
    /// توضیحات فاکتور  
    /// </summary>
    public string FactorComment { get; set; }

    /// <summary>
    /// تعداد چاپ فاکتور  
    /// </summary>
    public short? PrintNumber { get; set; }

    /// <summary>
    /// کد کاربری ثبت کننده  
    /// </summary>
    public int? UserIdReg { get; set; }

    /// <summary>
    /// تاریخ ثبت  
    /// </summary>
    public string DateReg { get; set; }

    /// <summary>
    /// زمان ثبت  
    /// </summary>
    public string TimeReg { get; set; }

    /// <summary>
    /// کد کاربری ویرایش کننده  
    /// </summary>
    public int? UserIdEdit { get; set; }

    /// <summary>
    /// تاریخ ویرایش  
    /// </summary>
    public string DateEdit { get; set; }

    /// <summary>
    /// زمان ویرایش  
    /// </summary>
    public string TimEdit { get; set; }

    /// <summary>
    /// فلگ تبدیل
    /// </summary>
    public bool? Tabdil { get; set; }

    /// <summary>
    /// شناسه سطر کالای فاکتور  
    /// </summary>
    public long? Id { get; set; }

    /// <summary>
    /// کد انبار
    /// </summary>
    public int? StoreCode { get; set; }

    public string StoreName { get; set; }

    /// <summary>
    /// کد مرکز هزینه
    /// </summary>
    public int? CostCode { get; set; }

    /// <summary>
    /// کد کالا
    /// </summary>
    public string GoodsCode { get; set; }

    /// <summary>
    /// ورود و خروج  
    /// </summary>
    public short? Io { get; set; }

    /// <summary>
    /// تعداد فرعی  
    /// </summary>
    public decimal? TedadFari { get; set; }

    /// <summary>
    /// تعدادکل
    /// </summary>
    public decimal? Tedad { get; set; }

    /// <summary>
    /// تعداد برگشت ازفروش کل
    /// </summary>
    public decimal BakTedad { get; set; }

    /// <summary>
    /// تعداد خالص 
    /// </summary>
    public decimal? TedadKhales { get; set; }

    /// <summary>
    /// قیمت  
    /// </summary>
    public decimal? Price { get; set; }

    /// <summary>
    /// درصد تخفیف ردیف کالا 
    /// </summary>
    public decimal RowPercentDiscont { get; set; }

    /// <summary>
    /// عنوان, تخفیف کالا 
    /// </summary>
    public decimal GoodsDiscont { get; set; }

    /// <summary>
    /// توضیحات کالا  
    /// </summary>
    public string GoodsComment { get; set; }

    /// <summary>
    /// عرض  
    /// </summary>
    public decimal? Width { get; set; }

    /// <summary>
    /// طول  
    /// </summary>
    public decimal? Length { get; set; }

    /// <summary>
    /// ضخامت/ارتفاع  
    /// </summary>
    public decimal? Thickness { get; set; }

    /// <summary>
    /// مقدار مساحت  
    /// </summary>
    public decimal? Area { get; set; }

    /// <summary>
    /// فیلد آزاد یک  
    /// </summary>
    public string F1 { get; set; }

    /// <summary>
    /// فیلد آزاد دو  
    /// </summary>
    public string F2 { get; set; }

    /// <summary>
    /// فیلد آزاد سه  
    /// </summary>
    public string F3 { get; set; }

    /// <summary>
    /// فیلد آزاد چهار
    /// </summary>
    public string F4 { get; set; }

    /// <summary>
    /// فیلد آزاد پنج
    /// </summary>
    public string F5 { get; set; }

    /// <summary>
    /// نام کالا
    /// </summary>
    public string GoodsName { get; set; }

    /// <summary>
    /// درصد مالیات کالا 
    /// </summary>
    public decimal? Tax { get; set; }

    /// <summary>
    /// درصد عوارض کالا 
    /// </summary>
    public decimal? Avarez { get; set; }

    /// <summary>
    /// مبلغ عوارض کالا
    /// </summary>
    public decimal? AvarezMoney { get; set; }

    /// <summary>
    /// درصد سایر مالیات 
    /// </summary>
    public decimal? OtherTaxRate { get; set; }

    /// <summary>
    /// مبلغ سایر مالیات
    /// </summary>
    public decimal? OtherTaxmoney { get; set; }

    /// <summary>
    /// شناسه مالیات 
    /// </summary>
    public string ShenaseTax { get; set; }

    /// <summary>
    /// Tax-unit code of the goods unit, as carried on the line.
    /// </summary>
    public int? UnitTaxcode { get; set; }

    public string UnitName { get; set; }

    public string UnitNameFari { get; set; }

    public bool? IsService { get; set; }

    /// <summary>
    /// کل کالا
    /// </summary>
    public int? GoodsKol { get; set; }

    /// <summary>
    /// معین کالا
    /// </summary>
    public int? GoodsMoeen { get; set; }

    /// <summary>
    /// تفضیلی اول کالا
    /// </summary>
    public long? GoodsTaf1 { get; set; }

    /// <summary>
    /// تفضیلی دوم کالا
    /// </summary>
    public long? GoodsTaf2 { get; set; }

    /// <summary>
    /// Formula between main and sub unit, as copied from the goods record.
    /// </summary>
    public decimal? FormolVahedFari { get; set; }

    public string HesabName { get; set; }

    public string UserReg { get; set; }

    public string UserEdit { get; set; }

    /// <summary>
    /// کل فاکتور قبل از تخفیف
    /// </summary>
    public decimal? TotRowBeforDis { get; set; }

    /// <summary>
    /// کل فاکتور پس از تخفیف
    /// </summary>
    public decimal? TotalRowAfterDis { get; set; }

    /// <summary>
    /// مبلغ مالیات به ازای واحد کالا
    /// </summary>
    public decimal? TaxGoods { get; set; }

    /// <summary>
    /// مبلغ سایر مالیات به ازای واحد کالا
    /// </summary>
    public decimal? OtherTax { get; set; }

    /// <summary>
    /// مبلغ عوارض به ازای واحد کالا
    /// </summary>
    public decimal? AvarezTax { get; set; }

    /// <summary>
    /// رقم صادراتی/ وزن بر مبنای ارز
    /// </summary>
    public decimal SaderatArz { get; set; }

    /// <summary>
    /// ارزش ارزی کالا
    /// </summary>
    public decimal SaderatArzeshArzi { get; set; }

    /// <summary>
    /// ارزش ریالی کالا
    /// </summary>
    public decimal SaderatArzeshRiali { get; set; }

    /// <summary>
    /// نوع ارز
    /// </summary>
    public string SaderatArzKind { get; set; }

    /// <summary>
    /// نرخ ارز
    /// </summary>
    public decimal SaderatArzRate { get; set; }

    public decimal SaderatVazn { get; set; }

    /// <summary>
    /// Gold-specific amounts are non-nullable, so non-gold lines read them as 0.
    /// </summary>
    public decimal GoldAmalkary { get; set; }

    public decimal GoldOjrat { get; set; }

    public decimal GoldSod { get; set; }

    public decimal GoldSum { get; set; }

    public decimal GoldTaxojrat { get; set; }

    /// <summary>
    /// مبلغ مالیات طلا
    /// </summary>
    public decimal? GoldTaxgoods { get; set; }

    /// <summary>
    /// مجموع پس از تخفیف طلا
    /// </summary>
    public decimal? GolTotalRowAfterDis { get; set; }
}
