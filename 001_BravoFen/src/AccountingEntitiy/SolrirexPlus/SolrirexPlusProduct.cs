/*
 * Reads goods rows and the goods-group tree from the SolrirexPlus database and maps each row to
 * the shared Product model. FetchCategoryList loads all groups and replaces the cached
 * _categoryTree, which MapProduct then reads, so Fetch and FetchList both rebuild the tree before
 * mapping. Calling MapProduct on its own uses whichever tree was built last. Fetch reports
 * failures inside a ResponseAcc, while FetchList signals them by returning null.
 */
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Domains.Products;
using BravoFen.Model;
using CyviTec.Tools;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.SolrirexPlus;

public class SolrirexPlusProduct : BaseEntity
{
    public string? CPrinter { get; set; }
    /// <summary>
    /// FetchCategoryList overwrites this tree and MapProduct reads it; a new instance starts with a
    /// default-built tree.
    /// </summary>
    private SolrirexPlusCategoryTree _categoryTree = new();
    public SolrirexPlusCategoryTree CategoryTree => _categoryTree;

    public SolrirexPlusProduct()
    {

    }

    public static SolrirexPlusProduct With(ConnectionStringModel dbConnection)
    {
        return new SolrirexPlusProduct(dbConnection);
    }

    public SolrirexPlusProduct(ConnectionStringModel dbConnection)
    {
        SetDbConnection(dbConnection);
    }

    public Product MapProduct(TblGood x, List<TblUnit> units)
    {
        // Missing group codes are passed as 0, and when no category matches, Category and
        // CatAccCode stay null on the product.
        var solrirexCategory = _categoryTree.Resolve(x.G1code ?? 0, x.G2code ?? 0, x.G3code ?? 0);
        // Units are matched by code in the given list; an unmatched main or second unit becomes an
        // empty string rather than null.
        var unitMain = units.FirstOrDefault(y => y.Code == x.UnitCode);
        var unitSub = units.FirstOrDefault(y => y.Code == x.Unit2Code);

        // Nullable numeric columns fall back to 0, Country is always empty and Discount2 to
        // Discount5 are fixed at 0; for example, a null UnitFormul gives Equal 0.0.
        var product = new Product()
        {
            Code = x.Code,
            Category = solrirexCategory?.Name,
            CatAccCode = solrirexCategory?.Code,
            Name = x.Cname,
            LatinName = x.Clatin,
            Barcode = x.Barcode,
            UnitMain = unitMain == null ? "" : unitMain.Cname,
            FaniNumber = x.FaniNum,
            Equal = Convert.ToDouble(x.UnitFormul ?? 0),
            Description = x.Other1,
            Price1 = x.Price1 ?? 0,
            Price2 = x.Price2 ?? 0,
            Price3 = x.Price3 ?? 0,
            Price4 = x.Price4 ?? 0,
            Price5 = x.Price5 ?? 0,
            Country = "",
            Active = Convert.ToInt16(x.IsActive == false ? 1 : 0),
            OrderPoint = x.OrderPointMin ?? 0,
            UnitSub = unitSub == null ? "" : unitSub.Cname,
            Weight = x.Vazn ?? 0,
            VatPercent = x.Tax,
            TaxPercent = x.Avarez ?? 0,
            TaxAmount = x.OtherTaxmoney,
            CashPercent = x.NaghdDarsad ?? 0,
            Discount1 = x.TakhfifForosh ?? 0,
            Discount2 = 0,
            Discount3 = 0,
            Discount4 = 0,
            Discount5 = 0,
            DealerPercent = x.PorsantDarsad ?? 0,
        };

        return product;
    }

    public async Task<List<Category>> FetchCategoryList()
    {
        var x = await solrirexSoftDBContext
            .TblGoodsGroups
            .AsNoTracking()
            .ToListAsync()
            ;

        _categoryTree = SolrirexPlusCategoryTree.Build(x);
        return _categoryTree.ToCategories();
    }

    public async Task<ResponseAcc<Product?>> Fetch(string code)
    {
        ResponseAcc<Product?> res = new();
        try
        {
            // Rebuilds the tree first so the category resolved for the item reflects the current
            // groups.
            await FetchCategoryList();

            var item = await solrirexSoftDBContext
                .TblGoods
                .FirstOrDefaultAsync(x => x.Code == code)
                ;

            if (item != null)
            {
                // Units are loaded only when the item exists, and the whole table is read because
                // MapProduct searches it in memory.
                var units = await solrirexSoftDBContext.TblUnits.ToListAsync();
                res.Response = MapProduct(item, units);
            }
            else
            {
                res.HasError = true;
                res.ErrorMessage = "کالا پیدا نشد";
            }
        }
        catch (Exception ex)
        {
            // Only the exception message is logged; the caller gets a fixed message with HasError
            // set and no Response assigned.
            LogUtils.WriteException(ex.Message, "بروزرسانی کالا از پارسیان", "BravoFen");
            res.ErrorMessage = "خطایی در حین جستجوی کالا رخ داده است";
            res.HasError = true;
        }

        return res;
    }

    public async Task<List<Product>?> FetchList()
    {
        var products = new List<Product>();
        try
        {
            await FetchCategoryList();

            var list = await
                solrirexSoftDBContext
                .TblGoods
                .ToListAsync();

            // Units are read once and reused for every row instead of being queried per product.
            var units = await solrirexSoftDBContext.TblUnits.ToListAsync();

            foreach (var x in list)
            {
                products.Add(MapProduct(x, units));
            }
            return products;
        }
        catch (Exception ex)
        {
            LogUtils.WriteException(ex.Message, "بروزرسانی کالا از پارسیان", "BravoFen");
            // Null tells the caller the load failed, as distinct from an empty list when there are
            // no goods.
            return null;
        }
    }
}
