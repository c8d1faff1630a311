using BravoFen.AccountingEntitiy.Solrirex;
using BravoFen.AccountingEntitiy.Prireren;
using BravoFen.AccountingEntitiy.SolrirexPlus;
using BravoFen.Domains.Products;
using BravoFen.Model;
using BravoFen.Mapper;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using Microsoft.EntityFrameworkCore;

namespace BravoFen.Services
{
    /// <summary>
    /// Routes each call to the accounting package named by DbConnection.SoftwareName. Matching is
    /// exact and case-sensitive, so any other spelling falls through to the "software not found"
    /// error with code 2.
    /// </summary>
    public class ProductService : BaseService, IDomainService<Product>
    {
        public static ProductService With(ConnectionStringModel dbConnection)
        {
            return new ProductService(dbConnection);
        }
        public ProductService(ConnectionStringModel dbConnection) : base(dbConnection) { }
        /// <summary>
        /// Looks up one product by query. Solrirex results pass through ProductMapper, while
        /// SolrirexPlus results are returned as they come. Prireren always reports an error here, but
        /// that error is set on the response rather than going through GetErrorReturn.
        /// </summary>
        public async Task<ResponseAcc<Product>> Fetch(string query)
        {
            var ret = new ResponseAcc<Product>();
            if (DbConnection.SoftwareName == "Solrirex")
            {
                var db = new SolrirexProduct(DbConnection);
                var gs = await db.Fetch(query);
                if (!gs.HasError)
                {
                    ret.Response = ProductMapper.With().Map(gs.Response);
                }
                else
                {
                    ret.HasError = true;
                    ret.ErrorMessage = gs.ErrorMessage;
                }
            }
            else if (DbConnection.SoftwareName == "Prireren")
            {
                ret.HasError = true;
                ret.ErrorMessage = "تابع پیاده سازی نشده است";
            }
            else if (DbConnection.SoftwareName == "SolrirexPlus")
            {
                // The SolrirexPlus reader is disposed at the end of the block, so the returned data
                // must not depend on it staying open.
                using (var db = new SolrirexPlusProduct(DbConnection))
                {
                    var gs = await db.Fetch(query);
                    if (!gs.HasError)
                    {
                        ret.Response = gs.Response;
                    }
                    else
                    {
                        ret.HasError = true;
                        ret.ErrorMessage = gs.ErrorMessage;
                    }
                }
            }
            else
            {
                return GetErrorReturn<Product>(2, true, "نرم افزار حسابداری پیدا نشد");
            }

            return ret;
        }
        /// <summary>
        /// Filters the loaded list in memory with a case-sensitive substring match. The default
        /// empty query matches every row, because Contains("") is always true.
        /// </summary>
        public async Task<ResponseAcc<List<Product>>> FetchList(string query="")
        {
            var ret = new ResponseAcc<List<Product>>();
            if (DbConnection.SoftwareName == "Solrirex")
            {
                var db = new SolrirexProduct(DbConnection);
                var fetched = await db.FetchList();
                // A null list is treated as a load failure and returns code 5. An empty list is a
                // valid result with no products.
                if (fetched != null)
                {
                    // Solrirex filters on CName before mapping. A null CName on any row would throw
                    // here.
                    ret.Response = ProductMapper.With().MapList(fetched.Where(x => x.CName.Contains(query)).ToList());
                }
                else
                {
                    return GetErrorReturn<List<Product>>(5, true, "خطایی در حین بارگذاری کالاها رخ داده است");
                }
            }
            else if (DbConnection.SoftwareName == "Prireren")
            {
                var db = new PrirerenProduct(DbConnection);
                var fetched = await db.FetchList();
                if (fetched != null)
                {
                    ret.Response = fetched.Where(x => x.Name.Contains(query)).ToList();
                }
                else
                {
                    return GetErrorReturn<List<Product>>(5, true, "خطایی در حین بارگذاری دادها رخ داده است");
                }
            }
            else if (DbConnection.SoftwareName == "SolrirexPlus")
            {
                using (var db = new SolrirexPlusProduct(DbConnection))
                {
                    var fetched = await db.FetchList();
                    if (fetched != null)
                    {
                        // SolrirexPlus names may be null, so they are coalesced to an empty string.
                        // Such rows then match only the empty query.
                        ret.Response = fetched.Where(x => (x.Name ?? string.Empty).Contains(query)).ToList();
                    }
                    else
                    {
                        return GetErrorReturn<List<Product>>(5, true, "خطایی در حین بارگذاری کالاها رخ داده است");
                    }
                }
            }
            else
            {
                return GetErrorReturn<List<Product>>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }

        /// <summary>
        /// Only Solrirex can insert goods; groupCode is passed through to it unchanged. Prireren and
        /// SolrirexPlus get code 4 (not implemented), which is kept distinct from code 2 (unknown
        /// package).
        /// </summary>
        public async Task<ResponseAcc<string>> InsertProduct(Product product,int groupCode)
        {
            if (DbConnection.SoftwareName == "Solrirex")
            {
                return await SolrirexProduct.With(DbConnection).InsertGoods(product,groupCode);
            }
            else if (DbConnection.SoftwareName == "Prireren" || DbConnection.SoftwareName == "SolrirexPlus")
            {
                return GetErrorReturn<string>(4, true, "تابع پیاده سازی نشده");
            }
            else
            {
                return GetErrorReturn<string>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
        }
        /// <summary>
        /// This method and the two after it are implemented only for Solrirex. Every other value,
        /// including an unknown package, gets code 4 rather than code 2.
        /// </summary>
        public async Task<ResponseAcc<int>> GoodsCount()
        {
            if (DbConnection.SoftwareName == "Solrirex")
            {
                return await SolrirexProduct.With(DbConnection).GoodsCount();
            }
            return GetErrorReturn<int>(4, true, "تابع پیاده سازی نشده");
          
        }
        public async Task<ResponseAcc<int>> GoodsUsageCount()
        {
            if (DbConnection.SoftwareName == "Solrirex")
            {
                return await SolrirexProduct.With(DbConnection).GoodsUsageCount();
            }
            return GetErrorReturn<int>(4, true, "تابع پیاده سازی نشده");
        }
        /// <summary>
        /// Passes the reset straight to the Solrirex layer and returns its result without changing
        /// it.
        /// </summary>
        public async Task<ResponseAcc<int>> ResetGoodsAndGroups()
        {
            if (DbConnection.SoftwareName == "Solrirex")
            {
                return await SolrirexProduct.With(DbConnection).ResetGoodsAndGroups();
            }
            return GetErrorReturn<int>(4, true, "تابع پیاده سازی نشده");
        }
        /// <summary>
        /// Unlike FetchList, this method never checks for a null fetch result. For Solrirex,
        /// whatever the mapper does with null becomes the response.
        /// </summary>
        public async Task<ResponseAcc<List<Storehouse>>> FetchStorehouse()
        {
            ResponseAcc<List<Storehouse>> ret = new ResponseAcc<List<Storehouse>>();
            if (DbConnection.SoftwareName == "Solrirex")
            {
                SolrirexStorehouse db = new SolrirexStorehouse(DbConnection);
                List<AccountingEntitiy.Solrirex.SolrirexStorehouse> fetched = await db.FetchList();
                ret.Response= ProductMapper.With().MapStorehouseList(fetched);
            }
            else if(DbConnection.SoftwareName=="SolrirexPlus")
            {
                using (var db = new SolrirexPlusProduct(DbConnection))
                {
                    // Reads the whole TblStoreHouses table through the context, with no filtering.
                    // The read is awaited inside the using block so the context is still alive
                    // when the rows load.
                    var fetched = await db.solrirexSoftDBContext.TblStoreHouses.ToListAsync();
                    var tmp = new List<Storehouse>();
                    foreach (var item in fetched)
                    {
                        tmp.Add(new Storehouse()
                        {
                            Code= item.Code.ToString(),
                            Name=item.Cname,
                            Comment=item.Comment
                        });

                    }
                    ret.Response = tmp;
                }
            }else if (DbConnection.SoftwareName == "Prireren")
            {
                PrirerenStorehouse db = new PrirerenStorehouse(DbConnection);
                ret.Response = await db.FetchList();
            }
            else
            {
                return GetErrorReturn<List<Storehouse>>(2, true, "نرم افزار حسابداری پیدا نشد");
            }

            return ret;
        }

        /// <summary>
        /// storehouseCode defaults to "0" and the other filters default to empty. Their meaning is
        /// left to each package's data layer.
        /// </summary>
        public async Task<ResponseAcc<List<Inventory>>> FetchInventory(string storehouseCode = "0", string categoryCode = "", string productcode = "")
        {
            ResponseAcc<List<Inventory>> ret = new ResponseAcc<List<Inventory>>();
            if (DbConnection.SoftwareName == "Solrirex")
            {
                SolrirexStorehouse db = new SolrirexStorehouse(DbConnection);
                List<SolrirexInventory> fecthed = await db.FetchInventory(storehouseCode, categoryCode, productcode);
                ret.Response = ProductMapper.With().MapInventoryList(fecthed);
            }
            else if(DbConnection.SoftwareName == "Prireren")
            {
                PrirerenStorehouse db = new PrirerenStorehouse(DbConnection);
                ret.Response=await db.FetchInventory(storehouseCode, categoryCode, productcode);
            }else if (DbConnection.SoftwareName == "SolrirexPlus")
            {
                var db = new SolrirexPlusInventory(DbConnection);
                // SolrirexPlus uses a single-item lookup only when a product code is given and the
                // storehouse code parses as an int. For example, ("3", "A12") takes this branch,
                // but ("x", "A12") falls back to listing by storehouse.
                if (!string.IsNullOrWhiteSpace(productcode) && int.TryParse(storehouseCode, out var storehouseId))
                {
                    var gs = await db.Fetch(storehouseId, productcode);
                    // A failed or empty single lookup becomes an empty list, and its error flag
                    // and message are dropped.
                    ret.Response = (!gs.HasError && gs.Response != null) ? new List<Inventory> { gs.Response } : new List<Inventory>();
                }
                else
                {
                    // Replaces the whole response object, so the error state from FetchList is
                    // passed on. The category and product filters are not applied in this path.
                    ret = await db.FetchList(storehouseCode);
                }

            }
            else
            {
                return GetErrorReturn<List<Inventory>>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }

    }
}
