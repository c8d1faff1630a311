/*
 * Reads, counts, inserts and bulk-deletes goods in tbl_Goods, mapping rows onto SolrirexProduct
 * objects. FetchList and Fetch build the same column list, adapted to whether tbl_Goods has
 * OtherTAX and tbl_GoodsGroup has CPrinter. Names read back go through SafeFarsiStr, and names
 * written go through SafeFarsiStrReverse in Sql. InsertGoods works out a new code from the group's
 * scheme before inserting. ResetGoodsAndGroups calls GoodsUsageCount first and deletes only when
 * it is zero. Most failures come back in a ResponseAcc, while FetchList returns null.
 */
using System.Globalization;
using BravoFen.AccountingEntitiy.Solrirex.DAL;
using BravoFen.Domains.Products;
using BravoFen.Model;
using CyviTec.Tools;

namespace BravoFen.AccountingEntitiy.Solrirex;

public class SolrirexProduct : tbl_Goods
{
    public SolrirexProduct()
    {
    }

    /// <summary>
    /// Filled from the goods' group row in tbl_GoodsGroup. FetchList sets it to an empty string
    /// when that table has no CPrinter column.
    /// </summary>
    public string CPrinter { get; set; }

    public static SolrirexProduct With(ConnectionStringModel dbConnection) => new(dbConnection);
    public SolrirexProduct(ConnectionStringModel dbConnection)
    {
        this.SetDbConnection(dbConnection);
    }

    /// <summary>
    ///   دریافت اطلاعات تمامی کالاها
    /// </summary>
    /// <returns></returns>
    public async Task<List<SolrirexProduct>> FetchList()
    {
        try
        {
            // چک کردن وجود ستون OtherTAX و CPrinter
            var taxAmountColumn = await TaxAmountColumnAsync();
            // Any row returned means tbl_GoodsGroup has a CPrinter column. FetchList only checks
            // for it, while Fetch adds the column when it is missing.
            var cprinterTaxExist = await db.Select(@"SELECT 1 FROM syscolumns WHERE name = 'CPrinter' AND id = OBJECT_ID('tbl_GoodsGroup')");

            // GroupCode reports ParentId when that is positive and the real GroupCode otherwise.
            // Nullable numbers default to 0 and Barcode to ''. IsActive is the bitwise NOT of the
            // stored value, so for a bit column a stored 0 reads as 1. Only rows with HaveChild=0
            // are returned. The tax fragment ends in a comma, so it sits directly before the
            // CPrinter column.
            var query = $@"SELECT [Code],
                       CASE WHEN ParentId>0 THEN ParentId else GroupCode END as GroupCode,
                       [CName],[CLatin],ISNULL([Barcode], '') as Barcode,[UnitName_1],[UnitName_2],[FaniNum],ISNULL([Equal], 0) as Equal,ISNULL(OrderPoint, 0) as OrderPoint,ISNULL([AvarezPercent], 0 ) as AvarezPercent,
                       [Other],[Country],
                       ISNULL([Price_1],0) as Price_1,
                       ISNULL([Price_2],0) as Price_2,
                       ISNULL([Price_3],0) as Price_3,
                       ISNULL([Price_4],0) as Price_4,
                       ISNULL([Price_5],0) as Price_5,
                       ISNULL([ParentId],0) as ParentId,
                       ISNULL(VATPercent,0) as VATPercent,
                       ISNULL(DealerPercent,0) as DealerPercent,
                       ISNULL(DiscontPer,0) as DiscontPer,
                       ~ISNULL([IsActive],0) as IsActive,
                       ISNULL(Weight, 0 ) as Weight,
                       {taxAmountColumn}
                       {(cprinterTaxExist.Rows.Count > 0 ? "(select CPrinter from tbl_GoodsGroup where tbl_GoodsGroup.Code=tbl_goods.GroupCode) as CPrinter" : "CPrinter=''")}
                       FROM tbl_Goods where HaveChild=0 ";


            var dt = await db.Select(query);
            var products = this.ConvertDataTable<SolrirexProduct>(dt);
            // Names are converted in place on the mapped list before it is returned.
            products.ForEach(x =>
            {
                x.CName = CyviTec.Tools.StringUtils.SafeFarsiStr(x.CName);
            });
            return products;
        }
        catch (Exception ex)
        {
            LogUtils.WriteException(ex.Message, "بروزرسانی کالا از پارسیان", "BravoFen");
            // Any failure is logged and null is returned instead of a list, so callers must test
            // for null.
            return null;
        }

    }

    /// <summary>
    /// Validates the name, checks that the group exists, picks a new code and inserts one leaf row.
    /// On success Response holds the new code as text.
    /// </summary>
    public async Task<ResponseAcc<string>> InsertGoods(Product p, int groupCode)
    {
        var Response = new ResponseAcc<string>();
        if (p == null || string.IsNullOrWhiteSpace(p.Name))
        {
            Response.HasError = true;
            Response.ErrorMessage = "نام کالا نمی تواند خالی باشد";
            return Response;
        }

        try
        {

            // The group's IsService flag, with null treated as 0, chooses the code scheme. No row
            // at all means the group does not exist.
            var group = await db.Select($@"SELECT ISNULL(IsService,0) FROM tbl_GoodsGroup WHERE Code={groupCode}");
            if (group.Rows.Count == 0)
            {
                Response.HasError = true;
                Response.ErrorMessage = $"گروه {groupCode} وجود ندارد";
                return Response;
            }

            long code;
            // For service groups, a code is the group code's digits followed by a running number.
            // For example, group 12 with codes 121, 125 and 1210 gives suffixes 1, 5 and 10, so
            // max is 10 and the new code is 1211. An empty group gives 121.
            if (Convert.ToBoolean(group.Rows[0][0]))
            {
                var prefix = groupCode.ToString();
                var existing = await db.Select($@"SELECT Code FROM tbl_Goods WHERE GroupCode={groupCode}");
                long max = 0;
                foreach (System.Data.DataRow row in existing.Rows)
                {
                    // The value passes through double so that any numeric column type converts.
                    // Convert.ToInt64 rounds a fractional value.
                    var existingCode = Convert.ToInt64(Convert.ToDouble(row[0]));
                    var suffix = existingCode.ToString();
                    // Only codes longer than the prefix and starting with it count. Code 12
                    // itself, or codes of another shape, are skipped.
                    if (suffix.Length > prefix.Length && suffix.StartsWith(prefix) &&
                        long.TryParse(suffix[prefix.Length..], out var number))
                    {
                        max = Math.Max(max, number);
                    }
                }
                // If the joined digits exceed the range of long, long.Parse throws, and the catch
                // below reports it.
                code = long.Parse(prefix + (max + 1));
            }
            else
            {
                // For other groups, codes fill the block from groupCode*10000 up to the next
                // 10000, computed in long. For example, group 3 gives base 30000. A highest
                // existing code of 30007 yields 30008, and an empty block yields 30001 through
                // Math.Max.
                var baseCode = groupCode * 10000L;
                var max = await db.Select($@"SELECT ISNULL(MAX(Code),0) FROM tbl_Goods WHERE Code>{baseCode} AND Code<{baseCode + 10000}");
                code = Math.Max(baseCode, Convert.ToInt64(Convert.ToDouble(max.Rows[0][0]))) + 1;
            }

            // The invariant culture keeps '.' as the decimal separator in every numeric literal of
            // the INSERT.
            var invariant = CultureInfo.InvariantCulture;
            // Text values go through Sql. UnitName_1 falls back to a fixed default unit name when
            // UnitMain is blank, and Equal falls back to 1 when it is not positive. HaveChild and
            // IsActive are written as 0, and the read queries turn that IsActive into 1 through ~.
            var query = "INSERT INTO [tbl_Goods](Code,GroupCode,CName,CLatin,Barcode,UnitName_1,FaniNum,Equal,Price_1,Price_2,Price_3,Price_4,Price_5,VATPercent,DealerPercent,[Weight],Other,OrderPoint,HaveChild,IsActive) VALUES(" +
                        $"{code},{groupCode},{Sql(p.Name)},{Sql(p.LatinName)},{Sql(p.Barcode)},{Sql(string.IsNullOrWhiteSpace(p.UnitMain) ? "عدد" : p.UnitMain)},{Sql(p.FaniNumber)},{(p.Equal > 0 ? p.Equal : 1).ToString(invariant)}," +
                        $"{p.Price1.ToString(invariant)},{p.Price2.ToString(invariant)},{p.Price3.ToString(invariant)},{p.Price4.ToString(invariant)},{p.Price5.ToString(invariant)}," +
                        $"{p.VatPercent.ToString(invariant)},{p.DealerPercent.ToString(invariant)},{p.Weight.ToString(invariant)},{Sql(p.Description)},{p.OrderPoint.ToString(invariant)},0,0)";

            // A false result means the insert failed. The text in db.HasError becomes the message
            // when it is not empty.
            if (!await db.ExecuteQuery(query))
            {
                Response.HasError = true;
                Response.ErrorMessage = string.IsNullOrEmpty(db.HasError) ? "درج کالا با خطا مواجه شد" : db.HasError;
                return Response;
            }

            Response.Response = code.ToString();
        }
        catch (Exception ex)
        {
            // Exceptions are logged and also returned as a message, with the exception text added
            // after a line break.
            LogUtils.WriteException(ex.Message, "درج کالا در پارسیان", "BravoFen");
            Response.HasError = true;
            Response.ErrorMessage = $"خطایی در حین درج کالا رخ داده است\n{ex.Message}";
        }

        return Response;
    }

    public async Task<ResponseAcc<int>> GoodsCount()
    {
        try
        {
            // Counts every row of tbl_Goods, including parent rows with children, which the fetch
            // methods leave out.
            var dt = await db.Select("SELECT COUNT(*) FROM tbl_Goods");
            return new ResponseAcc<int> { Response = Convert.ToInt32(dt.Rows[0][0]) };
        }
        catch (Exception ex)
        {
            return new ResponseAcc<int> { HasError = true, ErrorMessage = "شمارش کالاها ناموفق بود: " + ex.Message };
        }
    }

    /// <summary>
    /// Tables whose total row count decides whether ResetGoodsAndGroups may delete. A single row in
    /// any of them blocks it.
    /// </summary>
    private static readonly string[] GoodsUsageTables =
    [
        "tbl_Factor",
        "tbl_RecycleBinFactor",
        "tbl_DeProduce",
        "tbl_Tahvil",
        "tbl_Serial"
    ];

    public async Task<ResponseAcc<int>> GoodsUsageCount()
    {
        var Response = new ResponseAcc<int>();
        try
        {
            var total = 0;
            foreach (var table in GoodsUsageTables)
            {
                // The OBJECT_ID guard makes a missing table count as 0 instead of failing. Table
                // names come only from the fixed array above.
                var dt = await db.Select($"IF OBJECT_ID('{table}') IS NOT NULL SELECT COUNT(*) FROM {table} ELSE SELECT 0");
                total += Convert.ToInt32(dt.Rows[0][0]);
            }
            Response.Response = total;
        }
        catch (Exception ex)
        {
            Response.HasError = true;
            Response.ErrorMessage = "بررسی استفاده از کالاها ناموفق بود: " + ex.Message;
        }
        return Response;
    }

    /// <summary>
    /// Empties tbl_Goods, tbl_GoodsGroup and any existing barcode, photo and dealer-percent tables,
    /// but only when GoodsUsageCount is zero. Response holds the number of goods rows counted
    /// before the delete.
    /// </summary>
    public async Task<ResponseAcc<int>> ResetGoodsAndGroups()
    {
        var Response = new ResponseAcc<int>();
        var usage = await GoodsUsageCount();
        if (usage.HasError)
            return usage;
        if (usage.Response > 0)
        {
            Response.HasError = true;
            Response.ErrorMessage = "در این سال مالی فاکتور یا سند مرتبط با کالا ثبت شده است؛ حذف کالاها مجاز نیست";
            return Response;
        }
        try
        {
            // Taken before the delete, so the number of removed goods can still be returned.
            var count = await db.Select("SELECT COUNT(*) FROM tbl_Goods");
            // With XACT_ABORT ON, a runtime error rolls back the whole transaction, so either all
            // the tables are emptied or none are. The optional tables are cleared first, then
            // tbl_Goods, and groups last.
            var query = @"SET XACT_ABORT ON; BEGIN TRAN;
IF OBJECT_ID('tbl_GoodsBarcode') IS NOT NULL DELETE FROM tbl_GoodsBarcode;
IF OBJECT_ID('tbl_GoodsPhoto') IS NOT NULL DELETE FROM tbl_GoodsPhoto;
IF OBJECT_ID('tbl_DealerPercGoods') IS NOT NULL DELETE FROM tbl_DealerPercGoods;
DELETE FROM tbl_Goods;
DELETE FROM tbl_GoodsGroup;
COMMIT TRAN;";
            if (!await db.ExecuteQuery(query))
            {
                Response.HasError = true;
                Response.ErrorMessage = string.IsNullOrEmpty(db.HasError)
                    ? "حذف کالاها با خطا مواجه شد"
                    : db.HasError;
                return Response;
            }
            Response.Response = Convert.ToInt32(count.Rows[0][0]);
        }
        catch (Exception ex)
        {
            Response.HasError = true;
            Response.ErrorMessage = "حذف کالاها با خطا مواجه شد: " + ex.Message;
        }
        return Response;
    }

    /// <summary>The TaxAmount select column: OtherTAX where tbl_Goods has that column, else 0.</summary>
    private async Task<string> TaxAmountColumnAsync() =>
        (await db.Select(@"SELECT 1 FROM syscolumns WHERE name = 'OtherTAX' AND id = OBJECT_ID('tbl_Goods')")).Rows.Count > 0
            ? "ISNULL(OtherTAX, 0 ) as TaxAmount,"
            : "TaxAmount=0,";

    /// <summary>
    /// Builds an N'...' Unicode literal. Null becomes empty, the text is converted with
    /// SafeFarsiStrReverse, and single quotes are doubled, so O'Neil becomes N'O''Neil' apart from
    /// that conversion.
    /// </summary>
    private static string Sql(string value) => "N'" + StringUtils.SafeFarsiStrReverse(value ?? string.Empty).Replace("'", "''") + "'";

    /// <summary>
    ///   دریافت اطلاعات یک عدد کالا
    /// </summary>
    /// <param name="code"> کد کالا</param>
    /// <returns></returns>
    public async Task<ResponseAcc<SolrirexProduct>> Fetch(string code)
    {
        var Response = new ResponseAcc<SolrirexProduct>();

        try
        {
            // اگر ستون CPrinter در جدول گروه کالا نبود ایجاد می کند
            var queryCreate = @"if not exists (SELECT 1 FROM syscolumns WHERE name = 'CPrinter' AND id = OBJECT_ID('tbl_GoodsGroup'))
                             begin alter table  tbl_GoodsGroup  add CPrinter nvarchar(255) end;";
            // Adds CPrinter as nvarchar(255) to tbl_GoodsGroup when it is missing, so the select
            // below can always name that column.
            await db.ExecuteQuery(queryCreate);

            // Text that does not parse as a long becomes -1, so the query still runs instead of
            // failing on bad input.
            var codeValue = long.TryParse(code, NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsedCode) ? parsedCode : -1;
            var taxAmountColumn = await TaxAmountColumnAsync();

            var query = $@"SELECT [Code],
                       CASE WHEN ParentId>0 THEN ParentId else GroupCode END as GroupCode,
                       [CName],[CLatin],ISNULL([Barcode], '') as Barcode,[UnitName_1],[UnitName_2],[FaniNum],ISNULL([Equal], 0) as Equal,ISNULL(OrderPoint, 0) as OrderPoint,ISNULL([AvarezPercent], 0 ) as AvarezPercent,
                       [Other],[Country],
                       ISNULL([Price_1],0) as Price_1,
                       ISNULL([Price_2],0) as Price_2,
                       ISNULL([Price_3],0) as Price_3,
                       ISNULL([Price_4],0) as Price_4,
                       ISNULL([Price_5],0) as Price_5,
                       ISNULL([ParentId],0) as ParentId,
                       ISNULL(VATPercent,0) as VATPercent,
                       ISNULL(DealerPercent,0) as DealerPercent,
                       ISNULL(DiscontPer,0) as DiscontPer,
                       ~ISNULL([IsActive],0) as IsActive,
                       ISNULL(Weight, 0 ) as Weight,
                       {taxAmountColumn}
                       (select CPrinter from tbl_GoodsGroup where tbl_GoodsGroup.Code=tbl_goods.GroupCode) as CPrinter
                       FROM tbl_Goods where HaveChild=0 and Code={codeValue}";


            var dt = await db.Select(query);
            // An empty result is reported as not found. Otherwise the first mapped row is returned
            // with its name converted.
            if (dt.Rows.Count > 0)
            {
                var x = this.ConvertDataTable<SolrirexProduct>(dt)[0];
                x.CName = CyviTec.Tools.StringUtils.SafeFarsiStr(x.CName);
                Response.Response = x;
            }
            else
            {
                Response.HasError = true;
                Response.ErrorMessage = "کالا پیدا نشد";
            }
        }
        catch (Exception ex)
        {
            // The exception text is only logged. The caller gets a generic message.
            LogUtils.WriteException(ex.Message, "بروزرسانی کالا از پارسیان", "BravoFen");
            Response.ErrorMessage = "خطایی در حین جستجوی کالا رخ داده است";
            Response.HasError = true;
        }

        return Response;
    }
}
