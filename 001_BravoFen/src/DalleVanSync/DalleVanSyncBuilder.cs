/*
 * Turns data read from one of three accounting databases into JSON strings or DataTables for
 * numbered sync transfers. The connection's SoftwareName picks the path: "SolrirexPlus" goes
 * through EF contexts and product/document helpers, "Prireren" through its own context (goods,
 * groups and inventory only), and any other name through raw SQL via JDataBase. Kol codes and
 * factor title codes are resolved once per builder instance and cached in private fields, with
 * values set in the options taking precedence. The static Paginate splits any DataTable into pages
 * of at most PageSize rows, each wrapped under a caller-given key.
 */
using System.Data;
using System.Data.Common;
using BravoFen.AccountingEntitiy.SolrirexPlus;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.AccountingEntitiy.Prireren;
using BravoFen.AccountingEntitiy.Prireren.DAL;
using BravoFen.Domains.Products;
using BravoFen.Helper;
using BravoFen.Model;
using BravoFen.Services;
using CyviTec.Tools;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace BravoFen.DalleVanSync;

/// <summary>
/// Builds the JSON/DataTable payload for each sync code, for the active
/// accounting software (Solrirex / SolrirexPlus / Prireren).
/// </summary>
public class DalleVanSyncBuilder
{
    /// <summary>
    /// Source of SoftwareName, the raw connection string and YearCode; every query path reads from
    /// it.
    /// </summary>
    private readonly ConnectionStringModel _conn;
    /// <summary>
    /// Supplies the CompanyId written into every CID column, plus overrides for kol codes and
    /// factor title codes, price switches, warehouses and the active-goods filter.
    /// </summary>
    private readonly DalleVanSyncOptions _options;

    /// <summary>Max rows per page.</summary>
    public const int PageSize = 10000;

    /// <summary>
    /// Transfer codes listed as supported; of these, 255 and 257 are also written into the code
    /// column of the card rows built below.
    /// </summary>
    public static IReadOnlyList<int> SupportedCodes { get; } = new[] { 251, 253, 255, 257, 261, 262 };

    /// <summary>
    /// Only stores both dependencies; no database is touched until a Build or Check method runs.
    /// </summary>
    public DalleVanSyncBuilder(ConnectionStringModel conn, DalleVanSyncOptions options)
    {
        _conn = conn;
        _options = options;
    }

    #region Pagination

    /// <summary>
    /// Splits a transfer into payloads, one per page of up to
    /// <see cref="PageSize"/> rows. Each value is a complete JSON object
    /// <c>{"&lt;key&gt;": "&lt;rows json&gt;"}</c>. An empty source yields
    /// one page with zero rows.
    /// </summary>
    public static IReadOnlyList<string> Paginate(DataTable dt, string key)
    {
        var pages = new List<string>();
        // Ceiling division with a floor of one page: 0 rows gives 1 page, 10000 gives 1, and 10001
        // gives 2 (rows 0–9999, then row 10000).
        var pageCount = Math.Max(1, (dt.Rows.Count + PageSize - 1) / PageSize);
        for (var p = 0; p < pageCount; p++)
        {
            // Enumerates the rows from the start for every page, skipping p*PageSize and taking up
            // to PageSize.
            var rows = dt.Rows.Cast<DataRow>().Skip(p * PageSize).Take(PageSize).ToList();
            // CopyToDataTable throws on an empty sequence, so an empty page is written as a
            // literal empty array instead.
            var rowsJson = rows.Count > 0
                ? JsonConvert.SerializeObject(rows.CopyToDataTable(), new DataTableConverter())
                : "[]";
            // The rows are stored as a JSON string value, so a page looks like {"key": "[{...}]"},
            // with the array escaped inside a string rather than nested.
            pages.Add(new JObject { { key, rowsJson } }.ToString());
        }

        return pages;
    }

    #endregion

    #region Selectors / Formulas

    private string Software => _conn.SoftwareName;
    /// <summary>
    /// Both names are compared exactly and case-sensitively; any other name, including null, falls
    /// to the plain Solrirex SQL paths.
    /// </summary>
    private bool IsSolrirexPlus => Software == "SolrirexPlus";
    private bool IsPrireren => Software == "Prireren";

    /// <summary>
    /// Returns four kol codes, reading the accounting settings only when at least one option
    /// override is missing. Each option that is set replaces the value read, and a code that is not
    /// found stays 0. The tuple is cached in _roleKols, so later calls on the same builder return
    /// it without querying.
    /// </summary>
    private async Task<(int Bed, int Bes, int Cash, int Sell)> RoleKolsAsync()
    {
        if (_roleKols != null) return _roleKols.Value;

        var bed = 0;
        var bes = 0;
        var cash = 0;
        var sell = 0;

        // If all four overrides are set, nothing is read. For Prireren nothing is read either, so
        // every missing code is 0.
        if (_options.BedKol == null || _options.BesKol == null || _options.CashKol == null || _options.SellKol == null)
        {
            if (IsSolrirexPlus)
            {
                using var document = SolrirexPlusDocument.With(_conn);
                // Loads the whole settings table and picks rows by KindCode in memory.
                var settings = await document.solrirexSoftDBContext.TblAccSettings.AsNoTracking().ToListAsync();

                // The first row with the given KindCode wins; a missing row or a null KolCode
                // yields 0.
                static int Kol(List<TblAccSetting> list, string kind) =>
                    list.FirstOrDefault(x => x.KindCode == kind)?.KolCode ?? 0;

                bed = Kol(settings, "Bedehkar");
                bes = Kol(settings, "Bestankar");
                cash = Kol(settings, "Cash");
                sell = Kol(settings, "Sale");
            }
            else if (!IsPrireren)
            {
                // Only the first settings row is used, and its Jary_K column fills the Bes slot.
                var accSetting =
                    await SelectOrThrowAsync("SELECT top 1 Bed_K,Jary_K,Cash_K,Sell_K FROM tbl_AccSetting");
                if (accSetting.Rows.Count > 0)
                {
                    // DBNull becomes 0, so an unset column is treated the same as a missing one.
                    static int Col(DataTable dt, string column) =>
                        dt.Rows[0][column] != DBNull.Value ? Convert.ToInt32(dt.Rows[0][column]) : 0;

                    bed = Col(accSetting, "Bed_K");
                    bes = Col(accSetting, "Jary_K");
                    cash = Col(accSetting, "Cash_K");
                    sell = Col(accSetting, "Sell_K");
                }
            }
        }

        // Example: with BedKol=5, the other overrides null, and settings Bed_K=1, Jary_K=2,
        // Cash_K=3, Sell_K=4, the result is (5, 2, 3, 4).
        _roleKols = (_options.BedKol ?? bed, _options.BesKol ?? bes, _options.CashKol ?? cash, _options.SellKol ?? sell);
        return _roleKols.Value;
    }

    /// <summary>KOL-code list for the account-card ({255}) transfer.</summary>
    private async Task<int[]> AccountCardKolsAsync()
    {
        // The sell code is not part of the account-card list.
        var (bed, bes, cash, _) = await RoleKolsAsync();
        var kols = new[] { bed, bes, cash };
        // Throws only when all three codes are zero or negative. A mix such as (0, 12, 0) passes
        // and is sent as is, so the IN list may contain 0.
        if (kols.All(x => x <= 0))
            throw new InvalidOperationException("کد کل حساب‌های بدهکاران/بستانکاران/صندوق در تنظیمات نرم‌افزار حسابداری مشخص نشده است.");
        return kols;
    }

    /// <summary>Executes raw SQL and turns a selector error into an exception.</summary>
    private async Task<DataTable> SelectOrThrowAsync(string sql)
    {
        // A fresh JDataBase per call, built on the raw connection string.
        var db = new JDataBase(_conn.AbslouteConnection);
        var dt = await db.Select(sql);
        // JDataBase reports failures through HasError instead of throwing, so checking it after
        // Select is what turns a failed query into an exception.
        if (!string.IsNullOrEmpty(db.HasError)) throw new InvalidOperationException(db.HasError);
        return dt;
    }

    /// <summary>Escapes a value for use inside a quoted SQL string literal.</summary>
    private static string? SqlText(string? value) => value?.Replace("'", "''");

    #endregion

    #region {251} goods / {253} groups

    /// <summary>
    /// Lists the goods whose <c>Other</c> description is longer than 250
    /// characters. Returns a description string, empty when there are none.
    /// </summary>
    public async Task<string> CheckGoodsOtherLengthAsync()
    {
        // The 250-character check exists only for the plain Solrirex schema. The other packages
        // always report no problem.
        if (IsSolrirexPlus || IsPrireren) return string.Empty;

        // Uses JDataBase directly and looks only at the returned rows; no rows gives an empty
        // string.
        var dt = await new JDataBase(_conn.AbslouteConnection).Select(
            "select code,cname,  Len([Other]) as LenOther from tbl_goods where Len([Other])>250   ");
        if (dt.Rows.Count == 0) return string.Empty;

        var des = new System.Text.StringBuilder();
        // A fixed header line, followed by one line per good giving its code, name and Other
        // length.
        des.AppendLine("کالاهایی با مشخصات زیر دارای توضیحات بیشتر از 250 کارکتر می باشند لطفا از طریق نرم افزار حسابداری طول رشته را اصلاح نمایید");
        foreach (DataRow row in dt.Rows)
            des.AppendLine($"کد:{row["code"]} - نام:{row["cname"]} - طول:{row["LenOther"]}");

        return des.ToString();
    }

    /// <summary>
    /// Builds both the goods {251} payload and the goods-group {253} payload,
    /// returned as <c>{"Goods": …, "GoodsGroup": …, "LPrices": …}</c>.
    /// </summary>
    public async Task<string> BuildGoodsAsync()
    {
        string goods;
        string groups;

        if (IsPrireren)
        {
            // Prireren goods and groups are both filtered to books whose strCode contains this root
            // path.
            goods = await PrirerenGoodsJsonAsync("\\110500\\");
            groups = await PrirerenGroupsJsonAsync("\\110500\\");
        }
        else if (IsSolrirexPlus)
        {
            goods = await SolrirexPlusGoodsJsonAsync();
            groups = await SolrirexPlusGroupsJsonAsync();
        }
        else
        {
            goods = await SolrirexGoodsJsonAsync();
            groups = await SolrirexGroupsJsonAsync();
        }

        // Both JSON arrays pass through StringUtils.SafeFarsiStr and are stored as string values;
        // LabelPrices from the options is added unchanged.
        return new JObject
        {
            { "Goods", StringUtils.SafeFarsiStr(goods) },
            { "GoodsGroup", StringUtils.SafeFarsiStr(groups) },
            { "LPrices", _options.LabelPrices }
        }.ToString();
    }

    private async Task<string> SolrirexGoodsJsonAsync()
    {
        var db = new JDataBase(_conn.AbslouteConnection);

        // A disabled price column is still emitted as a constant 0, so the column set stays the
        // same whatever the options. Example: with only Price1 on, the list is ISNULL(Price_1,0)
        // followed by Price_2=0 through Price_5=0.
        var prices = (_options.Price1 ? "ISNULL(Price_1,0)as Price_1," : "Price_1=0,") +
                     (_options.Price2 ? "ISNULL(Price_2,0)as Price_2," : "Price_2=0,") +
                     (_options.Price3 ? "ISNULL(Price_3,0)as Price_3," : "Price_3=0,") +
                     (_options.Price4 ? "ISNULL(Price_4,0)as Price_4," : "Price_4=0,") +
                     (_options.Price5 ? "ISNULL(Price_5,0)as Price_5" : "Price_5=0");

        // Probes INFORMATION_SCHEMA for an OtherTAX column on tbl_goods. If the probe fails or
        // finds nothing, TaxAmount is sent as 0.
        var clc = await db.Select("SELECT * FROM INFORMATION_SCHEMA.COLUMNS  WHERE TABLE_NAME = 'tbl_goods'  AND COLUMN_NAME = 'OtherTAX'");
        var clHaveOtherTax = string.IsNullOrEmpty(db.HasError) && clc.Rows.Count > 0;

        // GroupCode takes ParentID when it is positive, otherwise GroupCode. IsActive is the
        // bitwise complement of the stored flag, with null read as 0. LF and LK are the latest
        // tbl_Factor Price for FactorKind 1 and 2 respectively, ordered by newest date and then
        // highest ID.
        var sql = $"select  {_options.CompanyId} as CID,Code,CASE WHEN ParentID>0 THEN ParentID else GroupCode END as GroupCode,CName,ISNULL(CLatin,'') as CLatin,ISNULL(Barcode,'') as Barcode,UnitName_1,ISNULL(FaniNum,'') as FaniNum ,ISNULL(Equal,0) as Equal,Other,{prices},[Country],ISNULL(VATPercent,0)as VATPercent ,ISNULL(DealerPercent,0)as DealerPercent,ISNULL(Weight,0)as Weight,ParentID=0,~ISNULL(IsActive, 0 ) as IsActive,ISNULL(OrderPoint, 0 ) as OrderPoint,ISNULL((SELECT  Top 1 Price FROM tbl_Factor WHERE GoodsCode=Code AND FactorKind = 1 ORDER BY Factor_Date DESC,ID DESC),0)as LF,ISNULL((SELECT   TOP 1 Price FROM tbl_Factor WHERE GoodsCode=Code AND FactorKind = 2 ORDER BY Factor_Date DESC,ID DESC),0)as LK ,ISNULL([AvarezPercent], 0 ) as AvarezPercent,ISNULL([CashPercent], 0 ) as CashPercent,ISNULL([DiscontPer], 0 ) as DiscontPer,ISNULL(UnitName_2,'') as UnitName_2" +
                  (clHaveOtherTax ? ",isnull(OtherTAX,0) as TaxAmount " : ",TaxAmount=0") +
                  " from tbl_Goods";

        // "1=1" lets the next condition always be appended with AND.
        sql += " where  1=1 ";
        // With warehouses, goods are limited to codes that have a balance row in any listed
        // warehouse, and HaveChild is not checked. Without warehouses, only goods with HaveChild=0
        // are sent.
        sql += _options.Warehouses.Length > 0
            ? $" and  Code in({WarehouseUnion(_options.Warehouses, "Code")})"
            : " and  HaveChild=0";

        // Wrapping the query lets the filter use the computed IsActive alias. ORDER BY is appended
        // afterwards, so it applies to the outer select.
        if (_options.OnlyActiveGoods) sql = $"select * from({sql})as t1 where IsActive=1";
        sql += " order by code asc";

        var dt = await db.Select(sql);
        // Throws with a fixed message; the text in HasError is not included.
        if (!string.IsNullOrEmpty(db.HasError))
            throw new InvalidOperationException("خطایی در حین دریافت لیست کالا ها از نرم افزار حسابداری رخ داده است با واحد پشتیبانی تماس بگیرید");

        return JsonConvert.SerializeObject(dt, new DataTableConverter());
    }

    private async Task<string> SolrirexGroupsJsonAsync()
    {
        // Top-level groups from tbl_GoodsGroup get Parent 0. The warehouse filter applies only to
        // this first half of the UNION.
        var sql = "select Code,CName,IsService,Parent=0,Level=0,CPrinter='N' from tbl_GoodsGroup";
        if (_options.Warehouses.Length > 0)
            sql += $"  where Code in({WarehouseUnion(_options.Warehouses, "GroupCode")})";

        // Goods with HaveChild=1 are added as second-level groups whose Parent is their GroupCode,
        // matching the goods query that points child goods at ParentID.
        sql += " union select Code,CName,IsService = 0,Parent = GroupCode,Level=1,CPrinter='N' from tbl_Goods where HaveChild = 1";

        var dt = await SelectOrThrowAsync(sql);
        var cid = _options.CompanyId;

        // Only CID, Code, CName, IsService and Parent are serialized; Level and CPrinter are
        // dropped.
        return JsonConvert.SerializeObject(dt.Rows.Cast<DataRow>().Select(r => new
        {
            CID = cid,
            Code = Convert.ToInt32(r["Code"]),
            CName = Convert.ToString(r["CName"]),
            IsService = Convert.ToBoolean(r["IsService"]),
            Parent = Convert.ToInt32(r["Parent"])
        }).ToList());
    }

    /// <summary>
    /// UNION of warehouse-balance function calls for the selected warehouses.
    /// </summary>
    private static string WarehouseUnion(string warehouses, string column) =>
        string.Join(" union ", StringUtils.InSelectorDecrypt(warehouses)
            .Select(w => $" select {column} from FUN_GetStoreMojody({w}) "));

    /// <summary>
    /// Maps each product to the same field names as the plain Solrirex goods query, filling
    /// Country, ParentID, LF and LK with constants. Every product from FetchList is sent, with no
    /// warehouse or active-goods filter.
    /// </summary>
    private async Task<string> SolrirexPlusGoodsJsonAsync()
    {
        using var product = new SolrirexPlusProduct(_conn);
        var cid = _options.CompanyId;
        var products = await product.FetchList();

        return JsonConvert.SerializeObject(products.Select(x => new
        {
            CID = cid,
            Code = x.Code,
            GroupCode = x.CatAccCode,
            CName = x.Name ?? "",
            CLatin = x.LatinName ?? "",
            Barcode = x.Barcode ?? "",
            UnitName_1 = x.UnitMain,
            FaniNum = x.FaniNumber ?? "",
            Equal = x.Equal,
            Other = x.Description ?? "",
            Price_1 = x.Price1,
            Price_2 = x.Price2,
            Price_3 = x.Price3,
            Price_4 = x.Price4,
            Price_5 = x.Price5,
            Country = "",
            VATPercent = x.VatPercent,
            DealerPercent = x.DealerPercent,
            Weight = x.Weight,
            ParentID = 0,
            IsActive = x.Active,
            OrderPoint = x.OrderPoint,
            LF = 0,
            LK = 0,
            AvarezPercent = x.TaxPercent,
            CashPercent = x.CashPercent,
            DiscontPer = x.Discount1,
            UnitName_2 = x.UnitSub,
            TaxAmount = x.TaxAmount
        }).ToList());
    }

    /// <summary>
    /// Categories keep the Parent given by FetchCategoryList and are always marked IsService false.
    /// </summary>
    private async Task<string> SolrirexPlusGroupsJsonAsync()
    {
        using var product = new SolrirexPlusProduct(_conn);
        var cid = _options.CompanyId;
        var cats = await product.FetchCategoryList();

        return JsonConvert.SerializeObject(cats.Select(x => new
        {
            CID = cid,
            Code = x.Code,
            CName = x.Name,
            IsService = false,
            Parent = x.Parent
        }).ToList());
    }

    /// <summary>
    /// Prireren goods: visible goods accounts under the root prefix, with the
    /// last sale price per code and the auto-priced sale prices.
    /// </summary>
    private async Task<string> PrirerenGoodsJsonAsync(string strCode)
    {
        // sp is the EF context for goods and volumes; helper runs raw queries against the same
        // connection string.
        using var sp = new PrirerenConnection(_conn.AbslouteConnection);
        var helper = PrirerenHelper.With(_conn.AbslouteConnection);

        // Finds, for each goods code, the price on its highest docmabnanum sale document with
        // vahedid 31. T1 groups by code and price, T2 groups by code only, and the join keeps the
        // T1 rows whose max ID equals the code's overall max.
        var lastSell = await helper.SqlQueryAsync(
            "select T1.Code,T1.Price from(Select max(ff.docmabnanum)as ID,ffa.codekala as Code,ffa.fi1 as Price from factorfrosh ff inner join ffaghlam ffa on ff.docmabnanum = ffa.docmabnanum where vahedid = 31 group by ffa.codekala,ffa.fi1) as T1 INNER JOIN(Select max(ff.docmabnanum)as ID,ffa.codekala as Code from factorfrosh ff inner join ffaghlam ffa on ff.docmabnanum = ffa.docmabnanum where vahedid = 31 group by ffa.codekala)as T2 on T1.Code = T2.Code and T1.ID = T2.ID",
            r => (Convert.ToInt64(r[0]), Convert.ToDecimal(r[1])));
        // Several prices on the same latest document give several rows for one code. GroupBy keeps
        // the first of them, so ToDictionary never sees a duplicate key.
        var lastSellByCode = lastSell.GroupBy(x => x.Item1).ToDictionary(g => g.Key, g => g.First().Item2);

        var roundUp = false;
        decimal rounding = 0;
        // Any failure while reading or parsing OtherSettings leaves roundUp false and rounding 0,
        // so prices are not rounded.
        try
        {
            var settings = await helper.SqlQueryAsync("select  OtherSettings from Setting;", r => (string)r[0]);
            if (settings.Count > 0)
            {
                var json = JObject.Parse(settings[0]);
                roundUp = json.Value<bool?>("ToUp").GetValueOrDefault();
                rounding = json.Value<decimal?>("AutoFeeRounding").GetValueOrDefault();
            }
        }
        catch
        {
        }

        // val becomes 10 raised to (number of integer digits of rounding minus one). Examples: 500
        // gives 100, 999 gives 100, 1000 gives 1000, and any value between 0 and 10 gives 1. A
        // rounding of 0 or less keeps val at 0.
        var rest = rounding;
        var val = 0;
        var digits = 0;
        while (rest > 0)
        {
            rest = Math.Truncate(rest / 10);
            val = (int)Math.Pow(10, digits);
            digits++;
        }

        var cid = _options.CompanyId;

        // Reads only books whose strCode contains the root path, joined to goods with Visible
        // false. The join supplies the book's MBID as GroupCode.
        var goods = await (from x in sp.TafziliMojodiKala
                           join b in sp.Books on x.Bid equals b.BID
                           where b.strCode.Contains(strCode) && x.Visible == false
                           select new
                           {
                               Code = x.Bid,
                               GroupCode = b.MBID,
                               CName = x.FrasiName,
                               CLatin = x.EnglishName,
                               Barcode = x.Barcode,
                               FaniNum = x.FanyNo,
                               Equal = x.Each2Equal1,
                               Other = x.Properties,
                               Price_1 = x.SellPrice1,
                               Price_2 = x.SecondPrice1,
                               Price_3 = x.HamkarPrice1,
                               Price_4 = x.FiMasrafKonande,
                               VATPercent = x.maliatPercent,
                               DealerPercent = x.BazaryabPercent,
                               Weight = x.height,
                               Visible = x.Visible,
                               OrderPoint = x.orderpoint,
                               LK = x.BuyPrice1,
                               AvarezPercent = x.ArzeshAfzodePercent,
                               DiscontPer = x.TakhfifPercent,
                               VolId1 = x.VolId1,
                               VolId2 = x.VolId2,
                               AutoCalc = x.AutoCalc
                           }).ToListAsync();

        // All volume rows are loaded once and searched in memory by CID for both unit names.
        var volumes = await sp.CountVolumes.ToListAsync();

        // Text fields are cut to fixed lengths: 255 for the name, 250 for the Latin name and
        // Other, 50 for the barcode and FaniNum. Equal above 9999999 is sent as 0, otherwise
        // rounded to three decimals. IsActive is 1 when Visible is false or null. A unit id of 0
        // or less gives an empty unit name, and an id with no matching volume gives null.
        return JsonConvert.SerializeObject(goods.Select(x => new
        {
            CID = cid,
            Code = x.Code,
            GroupCode = x.GroupCode,
            CName = Cut(x.CName, 255),
            CLatin = Cut(x.CLatin, 250),
            Barcode = Cut(x.Barcode, 50),
            UnitName_1 = x.VolId1 > 0 ? volumes.FirstOrDefault(t => t.CID == x.VolId1)?.Cname : "",
            FaniNum = Cut(x.FaniNum, 50),
            Equal = x.Equal.GetValueOrDefault() <= 9999999m
                ? Math.Round(x.Equal.GetValueOrDefault(), 3, MidpointRounding.AwayFromZero)
                : 0m,
            Other = Cut(x.Other, 250),
            Price_1 = PrirerenAutoPrice(x.AutoCalc, x.Price_1.GetValueOrDefault(), x.LK.GetValueOrDefault(), roundUp, val),
            Price_2 = PrirerenAutoPrice(x.AutoCalc, x.Price_2.GetValueOrDefault(), x.LK.GetValueOrDefault(), roundUp, val),
            Price_3 = PrirerenAutoPrice(x.AutoCalc, x.Price_3.GetValueOrDefault(), x.LK.GetValueOrDefault(), roundUp, val),
            Price_4 = x.Price_4,
            Price_5 = 0,
            Country = "",
            VATPercent = x.VATPercent,
            DealerPercent = x.DealerPercent,
            Weight = x.Weight,
            ParentID = 0,
            IsActive = !x.Visible.GetValueOrDefault() ? 1 : 0,
            OrderPoint = x.OrderPoint,
            LF = lastSellByCode.TryGetValue(x.Code, out var last) ? last : 0m,
            LK = x.LK,
            AvarezPercent = x.AvarezPercent,
            CashPercent = 0,
            DiscontPer = x.DiscontPer,
            UnitName_2 = x.VolId2 > 0 ? volumes.FirstOrDefault(t => t.CID == x.VolId2)?.Cname : "",
            TaxAmount = 0
        }).ToList());
    }

    /// <summary>
    /// Returns null for null input and keeps at most the first max characters; shorter strings come
    /// back unchanged.
    /// </summary>
    private static string? Cut(string? value, int max)
    {
        if (value == null) return null;
        return value.Length > max ? value.Substring(0, max) : value;
    }

    /// <summary>
    /// Sale price from the buy price plus the percentage in <paramref name="sellPrice"/>,
    /// rounded to <paramref name="roundValue"/> when auto-calculation is on.
    /// </summary>
    private static decimal PrirerenAutoPrice(bool autoCalc, decimal sellPrice, decimal buyPrice, bool roundUp, decimal roundValue)
    {
        // Without AutoCalc the stored price passes through. With it, sellPrice is read as a
        // percentage markup over buyPrice.
        if (!autoCalc) return sellPrice;

        // Example: buyPrice 1000 with sellPrice 15 gives 1150; with roundValue 100 that becomes
        // 1200 when rounding up and 1100 when rounding down.
        var price = buyPrice + buyPrice * sellPrice / 100m;
        // A roundValue of 0, which is what a missing or unreadable setting produces, skips
        // rounding.
        if (roundValue == 0) return price;

        return roundUp
            ? Math.Ceiling(price / roundValue) * roundValue
            : Math.Floor(price / roundValue) * roundValue;
    }

    private async Task<string> PrirerenGroupsJsonAsync(string strCode)
    {
        using var sp = new PrirerenConnection(_conn.AbslouteConnection);
        // Only books under the root path with IsMoeen true and IsTafzili false become groups.
        var books = await sp.Books.Where(x => x.strCode.Contains(strCode) && x.IsTafzili == false && x.IsMoeen == true).ToListAsync();
        var cid = _options.CompanyId;

        var groups = new List<object>();
        if (books.Count > 0)
        {
            // Levels are walked from the highest Bsath down to the lowest. Books on the lowest
            // level get Parent 0, and a book whose Bsath is null matches no level and is left out.
            var top = books.Max(x => x.Bsath) ?? 0;
            var levelMin = books.Min(x => x.Bsath) ?? 0;
            for (var level = top; level >= levelMin; level--)
                foreach (var book in books.Where(x => x.Bsath == level))
                {
                    var parent = 0;
                    if (level > levelMin)
                    {
                        // The parent is the book whose strCode equals this one's with its last
                        // segment split off by SplitLast; it is queried once for each book that is
                        // not on the lowest level.
                        var parentStr = PrirerenHelper.SplitLast(book.strCode, "\\");
                        parent = Convert.ToInt32((await sp.Books.FirstOrDefaultAsync(y => y.strCode == parentStr))!.BID);
                    }

                    groups.Add(new
                    {
                        CID = cid,
                        Code = Convert.ToInt32(book.BID),
                        CName = book.BName,
                        IsService = false,
                        Parent = parent
                    });
                }
        }

        return JsonConvert.SerializeObject(groups);
    }

    #endregion

    #region Inventory

    /// <summary>
    /// Returns a JSON array of CID, Code and Mojody per good. Prireren sends every
    /// TafziliMojodiKala row, with a null T1 as 0; SolrirexPlus uses ProductService.FetchInventory;
    /// plain Solrirex uses store functions.
    /// </summary>
    public async Task<string> BuildInventoryAsync()
    {
        var cid = _options.CompanyId;

        if (IsPrireren)
        {
            using var sp = new PrirerenConnection(_conn.AbslouteConnection);
            var items = await sp.TafziliMojodiKala.ToListAsync();
            return JsonConvert.SerializeObject(items.Select(x => new
            {
                CID = cid,
                Code = x.Bid,
                Mojody = x.T1 ?? 0
            }).ToList());
        }

        if (IsSolrirexPlus)
        {
            // A null Response is treated as an empty list, which gives [].
            var invs = await ProductService.With(_conn).FetchInventory("0", "", "");
            if (invs.HasError)
                throw new InvalidOperationException("خطا در دریافت موجودی کالا ها از نرم افزار حسابداری پلاس رخ داده است لطفا با واحد پشتیبانی تماس بگیرید");
            return JsonConvert.SerializeObject((invs.Response ?? new List<Inventory>()).Select(x => new
            {
                CID = cid,
                Code = x.Code,
                Mojody = x.Value
            }).ToList());
        }

        string sql;
        // With warehouses, the per-warehouse balances are unioned and summed per CID and Code.
        // Without them, FUN_GetTotalMojody supplies the figures. Rows with a null code are dropped
        // in both cases.
        if (_options.Warehouses.Length > 0)
            sql = $" select CID,Code,sum(Mojody) as Mojody from({string.Join(" union ", StringUtils.InSelectorDecrypt(_options.Warehouses).Select(w => $" select {cid} as CID,isnull(Code,0) as Code,isnull(Mojody,0) as Mojody from FUN_GetStoreMojody({w}) where code is not null "))} ) as T group by CID,Code ";
        else
            sql = $"select {cid} as CID,isnull(Code,0) as Code,isnull(Mojody,0) as Mojody from FUN_GetTotalMojody() where code is not null";

        return JsonConvert.SerializeObject(await SelectOrThrowAsync(sql), new DataTableConverter());
    }

    #endregion

    #region {255} account-card / {257} sales

    /// <summary>
    /// Rejects Prireren, resolves the account-card kol list, and passes it to CardJsonAsync with
    /// code 255 and the non-sales query.
    /// </summary>
    public async Task<string> BuildAccountCardRangeAsync(string sDate, string eDate)
    {
        EnsureNotPrireren("کارت حساب اشخاص");
        var kols = await AccountCardKolsAsync();
        return await CardJsonAsync(kols, false, sDate, eDate, 255);
    }

    /// <summary>{255}: the full account-card document for all debtor/creditor/cash KOLs.</summary>
    public async Task<DataTable> BuildAccountCardTableAsync()
    {
        EnsureNotPrireren("کارت حساب اشخاص");
        var kols = await AccountCardKolsAsync();
        const int code = 255;
        var cid = _options.CompanyId;

        if (IsSolrirexPlus)
        {
            // Convert.ToInt32 throws if YearCode is not numeric. The document view is filtered by
            // that year and by the kol list, with no date range.
            var yc = Convert.ToInt32(_conn.YearCode);
            using var document = SolrirexPlusDocument.With(_conn);
            var rows = await document.solrirexSoftDBContext.VwDocuments
                .Where(x => x.YearCode == yc && kols.Contains(x.Kol))
                .ToListAsync();
            // PlusSanad gives these rows the SQL path's column names, except that the code column
            // is Code here and C in the SQL query.
            return DataTools.ConvertToDataTable(rows.Select(x => PlusSanad(x, cid, code)).ToList());
        }

        // AC is tafsili-moeen-kol here, the reverse of the Solrirex Plus AC order.
        var sql = $"SELECT {cid} as CID,ID,Sanad_Num as SN,SanadDate AS SD,KolCode AS K,MoeenCode AS M,TafsiliCode AS T,Bed AS BD,Bes AS BS,Comment AS CM,{code} as C,ISNULL(Factor_Num, 0 )  as FN ,cast(TafsiliCode AS nvarchar) + '-' + cast(MoeenCode AS nvarchar) + '-' + cast(KolCode AS nvarchar) AS AC FROM VW_AccountCard" +
                  $"  where KolCode in({string.Join(",", kols)})";

        // No date filter here: every VW_AccountCard row for those kols is returned.
        return await SelectOrThrowAsync(sql);
    }

    /// <summary>
    /// Solrirex Plus document row → account-card row; AC is
    /// kol-moeen-first tafsili-second tafsili.
    /// </summary>
    private static SanadRow PlusSanad(VwDocument x, int cid, int code) => new()
    {
        ID = (int)x.Id,
        CID = cid,
        SN = (int)x.SanadNum,
        SD = x.SanadDate,
        K = x.Kol,
        M = x.Moeen,
        T = (int)x.SecondTaf,
        BD = x.Bed,
        BS = x.Bes,
        CM = x.Comment,
        Code = code,
        FN = Convert.ToInt32(x.FactorNumber ?? 0),
        AC = $"{x.Kol}-{x.Moeen}-{x.FirstTaf}-{x.SecondTaf}"
    };

    /// <summary>
    /// Row shape for SolrirexPlus card rows, serialized or turned into a DataTable by property
    /// name. The string properties start as empty strings.
    /// </summary>
    private class SanadRow
    {
        public int CID { get; set; }
        public int ID { get; set; }
        public int SN { get; set; }
        public int K { get; set; }
        public int M { get; set; }
        /// <summary>
        /// Holds SecondTaf only; FirstTaf appears only inside AC.
        /// </summary>
        public int T { get; set; }
        public decimal BD { get; set; }
        public decimal BS { get; set; }
        public int Code { get; set; }
        public int FN { get; set; }
        public string SD { get; set; } = string.Empty;
        public string CM { get; set; } = string.Empty;
        public string AC { get; set; } = string.Empty;
    }

    /// <summary>Default range for the sales transfer: the last ten days.</summary>
    public static (string sDate, string eDate) DefaultForoshRange()
    {
        // Uses local time. The start is exactly ten days before now, and both ends are converted
        // by DateUtils.GetShamsiDate.
        var now = DateTime.Now;
        return (DateUtils.GetShamsiDate(now.AddDays(-10)), DateUtils.GetShamsiDate(now));
    }

    public async Task<string> BuildForoshAsync(string sDate, string eDate)
    {
        EnsureNotPrireren("فروش");
        // Only the sell code is used. A value of 0 or below throws before any query runs.
        var (_, _, _, sell) = await RoleKolsAsync();
        if (sell <= 0)
            throw new InvalidOperationException("کد کل حساب فروش در تنظیمات نرم‌افزار حسابداری مشخص نشده است.");

        var kols = new[] { sell };
        return await CardJsonAsync(kols, true, sDate, eDate, 257);
    }

    /// <summary>
    /// Builds {"ACards": ...}, where the value is the rows as a JSON string, or the single letter N
    /// when nothing falls in the range. Both date bounds are inclusive.
    /// </summary>
    private async Task<string> CardJsonAsync(int[] kols, bool isSell, string sDate, string eDate, int code)
    {
        var cid = _options.CompanyId;
        string cards;

        if (IsSolrirexPlus)
        {
            using var document = SolrirexPlusDocument.With(_conn);
            // Dates are compared as strings, so the range only holds when SanadDate and the bounds
            // share one fixed-width format. There is no YearCode filter on this path.
            var rows = await document.solrirexSoftDBContext.VwDocuments
                .Where(x => kols.Contains(x.Kol) && string.Compare(x.SanadDate, sDate) >= 0 && string.Compare(x.SanadDate, eDate) <= 0)
                .ToListAsync();
            // isSell has no effect on this path; sales rows and account-card rows have the same
            // shape.
            cards = rows.Count == 0 ? "N" : JsonConvert.SerializeObject(rows.Select(x => PlusSanad(x, cid, code)).ToList());
        }
        else
        {
            // Sales lines carry, as their narration, the counter account's
            // name + comment so the app can show/group by it.
            var sql = isSell
                ? $" SELECT {cid} as CID,ID,Sanad_Num as SN,SanadDate AS SD,KolCode as K,MoeenCode as M,TafsiliCode as T,Bed as BD,Bes as BS, ((SELECT [HesabName]  FROM [VW_HCode] where [HCode]= (SELECT  top 1 cast(TafsiliCode AS nvarchar) + '-' + cast(MoeenCode AS nvarchar) + '-' + cast(KolCode AS nvarchar) AS HCode FROM tbl_Document where tbl_Document.Sanad_Num=VW_AccountCard.Sanad_Num and remain=10))+'-'+Comment) as CM,{code} as C,ISNULL(Factor_Num, 0 )  as FN FROM [VW_AccountCard]  where SanadDate between '{SqlText(sDate)}' and '{SqlText(eDate)}' and  KolCode in({string.Join(",", kols)})"
                : $" SELECT {cid} as CID,ID,Sanad_Num as SN,SanadDate AS SD,KolCode AS K,MoeenCode AS M,TafsiliCode AS T,Bed AS BD,Bes AS BS,Comment AS CM,{code} as C,ISNULL(Factor_Num, 0 )  as FN FROM VW_AccountCard  where KolCode in({string.Join(",", kols)}) and SanadDate between '{SqlText(sDate)}' and '{SqlText(eDate)}'";

            // Both queries bound SanadDate with BETWEEN, inclusive at both ends, and quote the
            // dates through SqlText.
            var dt = await SelectOrThrowAsync(sql);
            cards = dt.Rows.Count == 0 ? "N" : JsonConvert.SerializeObject(dt, new DataTableConverter());
        }

        return new JObject { { "ACards", cards } }.ToString();
    }

    #endregion

    #region {261}/{262} factors

    /// <summary>
    /// Column list shared by the full and single header queries. Callers prefix the CID value and
    /// append the WHERE condition. Ac and D are hyphen-joined T-M-K strings, a null dealer part
    /// gives '0-0-0', and DR is fixed at '0-0-0'.
    /// </summary>
    private const string SolrirexFactorHeadColumns = " as CID ,[Factor_Num] as FN,[Factor_Date] as FD,[FactorKind] as FK,[Number] as N,[Sanad_Num] as SN, cast(Acc_T AS nvarchar) + '-' + cast(Acc_M AS nvarchar) + '-' + cast(Acc_K AS nvarchar) AS Ac, ISNULL((cast(Dealer_T AS nvarchar) + '-' + cast(Dealer_M AS nvarchar) + '-' + cast(Dealer_K AS nvarchar)),'0-0-0') AS D,ISNULL(DealerPercent, 0 ) as DP,'0-0-0' AS DR,ISNULL(TruckNum, 0 ) as TK,ISNULL(StrhCode, 0 ) as SC,ISNULL([Pocket], 0 )  as P,ISNULL(Discont, 0 ) as D,[FactorComment] as FC,ISNULL(Bed, 0 ) as B  FROM tbl_Factor where ";
    /// <summary>
    /// Row counterpart of the header list: one row per tbl_Factor line, with goods code, count,
    /// price, comment and discount.
    /// </summary>
    private const string SolrirexFactorRowColumns = " as CID,[Factor_Num]as FN,[FactorKind]as FK,[GoodsCode]as GC,[Tedad] as T,[Price]as P,[GoodsComment]as GM,ISNULL(GoodsDiscont, 0 ) as GD  FROM tbl_Factor where ";

    /// <summary>
    /// FactorKind values whose titles are sent when no list is configured.
    /// </summary>
    private static readonly int[] DefaultFactorKinds = { 1, 2, 4 };

    /// <summary>
    /// <c>[TitleCode]</c>'s of the factors to send: the configured list, or
    /// else the titles whose FactorKind is 1, 2 or 4.
    /// </summary>
    private async Task<int[]> FactorTitleCodesAsync()
    {
        // Cached after the first call. An empty result is cached too, because only null means "not
        // yet resolved".
        if (_factorTitleCodes != null) return _factorTitleCodes;

        if (_options.FactorTitleCodes != null)
        {
            // Entries below 0 are dropped and 0 is kept. A configured list that ends up empty
            // stays empty, and FactorTitleInAsync then throws.
            _factorTitleCodes = _options.FactorTitleCodes.Where(x => x > -1).ToArray();
            return _factorTitleCodes;
        }

        if (IsSolrirexPlus)
        {
            using var document = SolrirexPlusDocument.With(_conn);
            _factorTitleCodes = await document.solrirexSoftDBContext.TblFactorKinds.AsNoTracking()
                .Where(x => x.FactorKind != null && DefaultFactorKinds.Contains(x.FactorKind.Value))
                .Select(x => x.Code).ToArrayAsync();
            return _factorTitleCodes;
        }

        var dt = await SelectOrThrowAsync($"SELECT Code FROM tbl_FactorKind WHERE FactorKind IN ({string.Join(",", DefaultFactorKinds)})");
        _factorTitleCodes = dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Code"])).ToArray();
        return _factorTitleCodes;
    }

    /// <summary>
    /// Turns the title codes into a comma list for an SQL IN, throwing when there are none so an
    /// empty IN () is never built.
    /// </summary>
    private async Task<string> FactorTitleInAsync()
    {
        var titles = await FactorTitleCodesAsync();
        if (titles.Length == 0) throw new InvalidOperationException("هیچ نوع فاکتوری برای ارسال تنظیم نشده است.");
        return string.Join(",", titles);
    }

    /// <summary>
    /// Full header table for every configured title with no date range. SolrirexPlus rows are
    /// limited to the connection's YearCode.
    /// </summary>
    public async Task<DataTable> BuildFactorHeadersTableAsync()
    {
        EnsureNotPrireren("فاکتورها");

        if (IsSolrirexPlus)
        {
            using var plus = await PlusFactorReader.CreateAsync(this);
            return await plus.HeadTableAsync(plus.Db.VwFactorLists.Where(x => x.YearCode == plus.YearCode && plus.TitleCodes.Contains(x.TitleCode)));
        }

        var cid = _options.CompanyId.ToString();
        var t = await FactorTitleInAsync();

        // Header and row columns both come from tbl_Factor, so DISTINCT collapses the per-line
        // rows of a factor into one header row.
        return await SelectOrThrowAsync($"SELECT DISTINCT {cid}{SolrirexFactorHeadColumns}[TitleCode] in ({t})");
    }

    public async Task<DataTable> BuildFactorRowsTableAsync()
    {
        EnsureNotPrireren("فاکتورها");

        if (IsSolrirexPlus)
        {
            using var plus = await PlusFactorReader.CreateAsync(this);
            return await plus.RowTableAsync(plus.Db.VwFactors.Where(x => x.YearCode == plus.YearCode && plus.TitleCodes.Contains(x.TitleCode)));
        }

        var cid = _options.CompanyId.ToString();
        var t = await FactorTitleInAsync();

        // No DISTINCT here: each line of a factor stays its own row.
        return await SelectOrThrowAsync($"SELECT {cid}{SolrirexFactorRowColumns}[TitleCode] in ({t}) ");
    }

    /// <summary>Ranged transfer (Solrirex only): the full column set plus the Bank (POS) column.</summary>
    public async Task<string> BuildFactorHeadersRangeAsync(string sDate, string eDate)
    {
        EnsureSolrirex();
        var cid = _options.CompanyId.ToString();
        // The configured list is used as given, without the negative-value filter. The looked-up
        // defaults are used only when no list is configured.
        var titles = _options.FactorTitleCodes ?? await FactorTitleCodesAsync();

        // Adds a real DR code and a Bank column. Bank is the sum of positive bed on documents
        // linked through tbl_FactorField.Sanad_Num_POS to the same factor number and title, or 0
        // when there are none.
        var sql = $"SELECT DISTINCT {cid} as CID ,[Factor_Num] as FN,[Factor_Date] as FD,[FactorKind] as FK,[Number] as N,[Sanad_Num] as SN, cast(Acc_T AS nvarchar) + '-' + cast(Acc_M AS nvarchar) + '-' + cast(Acc_K AS nvarchar) AS Ac, ISNULL((cast(Dealer_T AS nvarchar) + '-' + cast(Dealer_M AS nvarchar) + '-' + cast(Dealer_K AS nvarchar)),'0-0-0') AS D,ISNULL(DealerPercent, 0 ) as DP, ISNULL((cast(Driver_T AS nvarchar) + '-' + cast(Driver_M AS nvarchar) + '-' + cast(Driver_K AS nvarchar)),'0-0-0') AS DR,ISNULL(TruckNum, 0 ) as TK,ISNULL(StrhCode, 0 ) as SC,ISNULL([Pocket], 0 )  as P,ISNULL(Discont, 0 ) as D,[FactorComment] as FC,ISNULL(Bed, 0 ) as B,isnull((SELECT sum(bed) FROM [tbl_FactorField],tbl_Document where tbl_Document.Sanad_Num = tbl_FactorField.Sanad_Num_POS and bed> 0 and tbl_FactorField.Factor_Num = tbl_Factor.Factor_Num and tbl_FactorField.TitleCode = tbl_factor.TitleCode) ,0)as Bank  FROM tbl_Factor where [TitleCode] in ({string.Join(",", titles)}) and Factor_Date between '{SqlText(sDate)}' and '{SqlText(eDate)}'";
        return JsonConvert.SerializeObject(await SelectOrThrowAsync(sql), new DataTableConverter());
    }

    public async Task<string> BuildFactorRowsRangeAsync(string sDate, string eDate)
    {
        EnsureSolrirex();
        var cid = _options.CompanyId.ToString();
        var titles = _options.FactorTitleCodes ?? await FactorTitleCodesAsync();

        var sql = $"SELECT {cid} as CID,[Factor_Num]as FN,[FactorKind]as FK,[GoodsCode]as GC,[Tedad] as T,[Price]as P,[GoodsComment]as GM,ISNULL(GoodsDiscont, 0 ) as GD  FROM tbl_Factor where [TitleCode] in ({string.Join(",", titles)}) and Factor_Date between '{SqlText(sDate)}' and '{SqlText(eDate)}'";
        return JsonConvert.SerializeObject(await SelectOrThrowAsync(sql), new DataTableConverter());
    }

    /// <summary>Single factor header {261} for a just-signed factor (JSON array).</summary>
    public async Task<string> BuildFactorHeaderSingleAsync(int titleCode, int factorNum)
    {
        EnsureNotPrireren("فاکتورها");

        if (IsSolrirexPlus)
        {
            using var plus = await PlusFactorReader.CreateAsync(this);
            // Filters by year, title code and factor number, and goes through the same head-table
            // shaping as the full transfer.
            var plusDt = await plus.HeadTableAsync(plus.Db.VwFactorLists.Where(x => x.YearCode == plus.YearCode && x.TitleCode == titleCode && x.FactorNum == factorNum));
            return JsonConvert.SerializeObject(plusDt, new DataTableConverter());
        }

        // titleCode and factorNum are ints, so they are written straight into the SQL text.
        var dt = await SelectOrThrowAsync($"SELECT DISTINCT {_options.CompanyId}{SolrirexFactorHeadColumns}[TitleCode]={titleCode} and Factor_Num={factorNum}");
        return JsonConvert.SerializeObject(dt, new DataTableConverter());
    }

    /// <summary>Single factor detail rows {262} for a just-signed factor (JSON array).</summary>
    public async Task<string> BuildFactorRowsSingleAsync(int titleCode, int factorNum)
    {
        EnsureNotPrireren("فاکتورها");

        if (IsSolrirexPlus)
        {
            using var plus = await PlusFactorReader.CreateAsync(this);
            var plusDt = await plus.RowTableAsync(plus.Db.VwFactors.Where(x => x.YearCode == plus.YearCode && x.TitleCode == titleCode && x.FactorNum == factorNum));
            return JsonConvert.SerializeObject(plusDt, new DataTableConverter());
        }

        var dt = await SelectOrThrowAsync($"SELECT {_options.CompanyId}{SolrirexFactorRowColumns}[TitleCode]={titleCode} and Factor_Num={factorNum}");
        return JsonConvert.SerializeObject(dt, new DataTableConverter());
    }

    /// <summary>
    /// Throws a fixed message that contains the given title when the package is Prireren; called
    /// first by the card, sales and factor builds.
    /// </summary>
    private void EnsureNotPrireren(string title)
    {
        if (IsPrireren) throw new InvalidOperationException($"{title} برای نرم‌افزار سکان از این مسیر پشتیبانی نمی‌شود.");
    }

    private void EnsureSolrirex()
    {
        // The ranged factor methods run only on plain Solrirex; any other package throws here.
        if (IsSolrirexPlus || IsPrireren) throw new InvalidOperationException("ارسال بازه‌ای فاکتورها فقط برای پارسیان است.");
    }

    /// <summary>
    /// Reads Solrirex Plus factors through the EF views and builds the
    /// factor head/row tables, with dealer and store code per factor.
    /// </summary>
    private sealed class PlusFactorReader : IDisposable
    {
        /// <summary>
        /// Written into every CID cell of both tables.
        /// </summary>
        private readonly int _cid;

        private PlusFactorReader(SolrirexSoftDBContext db, int yearCode, int[] titleCodes, int cid)
        {
            Db = db;
            YearCode = yearCode;
            TitleCodes = titleCodes;
            _cid = cid;
        }

        public SolrirexSoftDBContext Db { get; }
        public int YearCode { get; }
        public int[] TitleCodes { get; }

        /// <summary>
        /// Validates in this order: at least one distinct title code, a non-blank connection
        /// string, then a positive integer YearCode. Each failure throws before a context is
        /// opened.
        /// </summary>
        public static async Task<PlusFactorReader> CreateAsync(DalleVanSyncBuilder builder)
        {
            var titles = (await builder.FactorTitleCodesAsync()).Distinct().ToArray();
            if (titles.Length == 0) throw new InvalidOperationException("هیچ نوع فاکتوری برای ارسال تنظیم نشده است.");
            if (string.IsNullOrWhiteSpace(builder._conn.AbslouteConnection)) throw new InvalidOperationException("اتصال نرم‌افزار حسابداری تنظیم نشده است.");
            if (!int.TryParse(builder._conn.YearCode, out var yc) || yc <= 0) throw new InvalidOperationException("سال مالی پارسیان پلاس مشخص نیست.");

            // This opens its own context on the raw connection string, separate from
            // SolrirexPlusDocument. Dispose releases it.
            var options = Microsoft.EntityFrameworkCore.SqlServerDbContextOptionsExtensions.UseSqlServer(
                    new DbContextOptionsBuilder<SolrirexSoftDBContext>(),
                    builder._conn.AbslouteConnection)
                .Options;
            return new PlusFactorReader(new SolrirexSoftDBContext(options), yc, titles, builder._options.CompanyId);
        }

        /// <summary>
        /// Disposing the reader disposes the context it created; the using blocks in the build
        /// methods depend on this.
        /// </summary>
        public void Dispose() => Db.Dispose();

        /// <summary>
        /// Example: kol 11, moeen 2, t1 null and t2 7 give "11-2-0-7". A null or non-positive kol
        /// gives "0-0-0-0" whatever the other parts are.
        /// </summary>
        private static string FormatPlusHcode(int? kol, int? moeen, long? t1, long? t2) =>
            (kol == null || kol.GetValueOrDefault() <= 0) ? "0-0-0-0" : $"{kol}-{moeen}-{t1.GetValueOrDefault()}-{t2.GetValueOrDefault()}";

        /// <summary>
        /// A blank or non-numeric goods code becomes 0.
        /// </summary>
        private static double ParseGoodsCode(string? goodsCode) =>
            string.IsNullOrWhiteSpace(goodsCode) ? 0 : (double.TryParse(goodsCode, out var n) ? n : 0);

        /// <summary>
        /// Order of preference: the view's own positive FactorKind, then the title's positive
        /// FactorKind from TblFactorKinds, and finally the title code itself.
        /// </summary>
        private static int ResolveExportFactorKind(int titleCode, int? viewFactorKind, IReadOnlyDictionary<int, int> factorKindByTitle)
        {
            if (viewFactorKind != null && viewFactorKind.GetValueOrDefault() > 0) return viewFactorKind.Value;
            if (factorKindByTitle.TryGetValue(titleCode, out var kind) && kind > 0) return kind;
            return titleCode;
        }

        /// <summary>
        /// Fixed column names and types for the head table. Discont and BK stand where the SQL path
        /// has D and Bank.
        /// </summary>
        private static DataTable CreateFactorHeadTable() => new()
        {
            Columns =
            {
                { "CID", typeof(int) }, { "FN", typeof(long) }, { "FD", typeof(string) }, { "FK", typeof(int) }, { "N", typeof(string) },
                { "SN", typeof(long) }, { "Ac", typeof(string) }, { "D", typeof(string) }, { "DP", typeof(double) }, { "DR", typeof(string) },
                { "TK", typeof(string) }, { "SC", typeof(int) }, { "P", typeof(double) }, { "Discont", typeof(double) }, { "FC", typeof(string) },
                { "B", typeof(double) }, { "BK", typeof(double) }
            }
        };

        private static DataTable CreateFactorRowTable() => new()
        {
            Columns =
            {
                { "CID", typeof(int) }, { "FN", typeof(long) }, { "FK", typeof(int) }, { "GC", typeof(double) }, { "T", typeof(double) },
                { "P", typeof(double) }, { "GM", typeof(string) }, { "GD", typeof(double) }
            }
        };

        /// <summary>
        /// Keeps only the first dealer row per factor; an empty id list skips the query.
        /// </summary>
        private async Task<Dictionary<long, TblDealer>> LoadDealersAsync(IReadOnlyCollection<long> factorIds)
        {
            if (factorIds.Count == 0) return new Dictionary<long, TblDealer>();
            var rows = await Db.TblDealers.AsNoTracking().Where(x => factorIds.Contains(x.FactorId)).ToListAsync();
            return rows.GroupBy(x => x.FactorId).ToDictionary(g => g.Key, g => g.First());
        }

        /// <summary>
        /// A factor's store code is the smallest non-null StoreCode among its lines for this year.
        /// Factors with none are left out and get 0 in the head row.
        /// </summary>
        private async Task<Dictionary<long, int>> LoadStoreCodesAsync(IReadOnlyCollection<long> factorIds)
        {
            if (factorIds.Count == 0) return new Dictionary<long, int>();
            var rows = await Db.VwFactors.AsNoTracking().Where(x => x.YearCode == YearCode && factorIds.Contains(x.FactorId))
                .Select(x => new { x.FactorId, x.StoreCode })
                .ToListAsync();
            return rows.Where(x => x.StoreCode != null)
                .GroupBy(x => x.FactorId)
                .ToDictionary(g => g.Key, g => g.Min(x => x.StoreCode).GetValueOrDefault());
        }

        /// <summary>
        /// Runs the query and returns the empty table when it finds nothing. Otherwise it issues
        /// three more queries (factor kinds for the reader's titles, dealers, and store codes), all
        /// matched to the headers in memory by title code or FactorId.
        /// </summary>
        public async Task<DataTable> HeadTableAsync(IQueryable<VwFactorList> query)
        {
            var headers = await query.AsNoTracking().ToListAsync();
            var dt = CreateFactorHeadTable();
            if (headers.Count == 0) return dt;

            // A null FactorKind maps to 0, which ResolveExportFactorKind skips in favour of the
            // title code.
            var factorKindByTitle = await Db.TblFactorKinds.AsNoTracking()
                .Where(x => TitleCodes.Contains(x.Code))
                .ToDictionaryAsync(x => x.Code, x => x.FactorKind ?? 0);

            var factorIds = headers.Select(x => x.FactorId).Distinct().ToList();
            var dealers = await LoadDealersAsync(factorIds);
            var storeCodes = await LoadStoreCodesAsync(factorIds);

            foreach (var h in headers)
            {
                dealers.TryGetValue(h.FactorId, out var dealer);
                storeCodes.TryGetValue(h.FactorId, out var stc);

                var row = dt.NewRow();
                row["CID"] = _cid;
                row["FN"] = h.FactorNum;
                row["FD"] = h.FactorDate ?? string.Empty;
                row["FK"] = ResolveExportFactorKind(h.TitleCode, h.FactorKind, factorKindByTitle);
                row["N"] = h.Number ?? string.Empty;
                row["SN"] = h.SanadNum ?? 0;
                row["Ac"] = FormatPlusHcode(h.HesabK, h.HesabM, h.HesabT1, h.HesabT2);
                row["D"] = dealer != null ? FormatPlusHcode(dealer.KolCode, dealer.MoeenCode, dealer.Taf1Code, dealer.Taf2Code) : "0-0-0-0";
                row["DP"] = dealer?.Prct ?? 0; // the dealer's percent (Prc is its amount), as DealerPercent in the Solrirex columns
                row["DR"] = "0-0-0-0";
                // TK carries the sum of the three tax totals, not a truck number as in the Solrirex
                // columns.
                row["TK"] = (h.SumAvarezTax ?? 0) + (h.SumTax ?? 0) + (h.SumOtherTax ?? 0);
                row["SC"] = stc;
                // P is the cash total plus the cheque total. B is always 0, and the POS total goes
                // to BK.
                row["P"] = (double)((h.SumCash ?? 0) + (h.SumCheck ?? 0));
                // Adds the factor-level discount to the sum of the row discounts.
                row["Discont"] = h.TotalDiscont + (h.SumDisRow ?? 0);
                row["FC"] = h.FactorComment ?? string.Empty;
                row["B"] = 0;
                row["BK"] = h.SumPos ?? 0;
                dt.Rows.Add(row);
            }

            return dt;
        }

        public async Task<DataTable> RowTableAsync(IQueryable<VwFactor> query)
        {
            var rows = await query.AsNoTracking().ToListAsync();
            var dt = CreateFactorRowTable();
            if (rows.Count == 0) return dt;

            // Unlike the head table, kinds are looked up for the titles that occur in the rows
            // rather than for the reader's TitleCodes.
            var titles = rows.Select(x => x.TitleCode).Distinct().ToArray();
            var factorKindByTitle = await Db.TblFactorKinds.AsNoTracking()
                .Where(x => titles.Contains(x.Code))
                .ToDictionaryAsync(x => x.Code, x => x.FactorKind ?? 0);

            foreach (var x in rows)
            {
                var row = dt.NewRow();
                row["CID"] = _cid;
                row["FN"] = x.FactorNum;
                row["FK"] = ResolveExportFactorKind(x.TitleCode, x.FactorKind, factorKindByTitle);
                row["GC"] = ParseGoodsCode(x.GoodsCode);
                row["T"] = (double)(x.Tedad ?? 0);
                row["P"] = (double)(x.Price ?? 0);
                row["GM"] = x.GoodsComment ?? string.Empty;
                row["GD"] = (double)x.GoodsDiscont;
                dt.Rows.Add(row);
            }

            return dt;
        }
    }

    #endregion

    #region Caches

    /// <summary>
    /// Filled by RoleKolsAsync on first use and never reset, so a builder keeps the settings as
    /// they were at its first kol lookup.
    /// </summary>
    private (int Bed, int Bes, int Cash, int Sell)? _roleKols;
    /// <summary>
    /// Filled by FactorTitleCodesAsync. Null means not yet resolved; an empty array is a resolved,
    /// empty result.
    /// </summary>
    private int[]? _factorTitleCodes;

    #endregion
}
