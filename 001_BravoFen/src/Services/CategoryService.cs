using BravoFen.AccountingEntitiy.Solrirex;
using BravoFen.AccountingEntitiy.SolrirexPlus;
using BravoFen.AccountingEntitiy.Prireren;
using BravoFen.Domains.Products;
using BravoFen.Mapper;
using BravoFen.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BravoFen.Services
{
    /// <summary>
    /// Product-group operations. Support differs by package: Fetch covers Solrirex and Prireren,
    /// InsertGroup covers Solrirex only, and FetchList covers all three.
    /// </summary>
    public class CategoryService : BaseService, IDomainService<Category>
    {
        public CategoryService(ConnectionStringModel dbConnection) : base(dbConnection) { }

        public static CategoryService With(ConnectionStringModel dbConnection) => new CategoryService(dbConnection);

        public async Task<ResponseAcc<Category>> Fetch(string query)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var result = await SolrirexCategory.With(DbConnection)
                                                  .Fetch(query);

                return result;
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                // Prireren has no lookup by code here, so the full category list is loaded and
                // searched for an exact Code match with query.
                var list = await PrirerenCategory.With(DbConnection)
                                              .FetchList(PrirerenCode.With(DbConnection)
                                                                  .GetStrCode(PrirerenCode.Category));
                // Both conditions run the same search; the pattern match also binds the match as
                // Category for the success return.
                if (list.FirstOrDefault(x => x.Code == query) is not null &&
                    list.FirstOrDefault(x => x.Code == query) is Category category)
                {
                    return GetSuccessReturn(category);
                }
                return GetErrorReturn<Category>(6, true, "پیدا نشد");
            }
            return GetErrorReturn<Category>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        public async Task<ResponseAcc<int>> InsertGroup(string name, bool isService)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var result = await SolrirexCategory.With(DbConnection)
                                                  .InsertGroup(name, isService);

                return result;
            }
            else  if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn || DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                return GetErrorReturn<int>(4, true, "تابع پیاده سازی نشده");
            }
            return GetErrorReturn<int>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        /// <summary>
        /// The query filter only applies to Solrirex, where it is a case-sensitive substring match
        /// on CName. Prireren and SolrirexPlus return every group and ignore query.
        /// </summary>
        public async Task<ResponseAcc<List<Category>>> FetchList(string query)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var solrirexCategories = await SolrirexCategory.With(DbConnection)
                                                        .FetchList();

                var result = CategoryMapper.With()
                                           .MapList(solrirexCategories.Where(x => x.CName.Contains(query))
                                                                       .ToList());
                return GetSuccessReturn(result);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                var categories = await PrirerenCategory.With(DbConnection)
                                                    .FetchList(PrirerenCode.With(DbConnection)
                                                                  .GetStrCode(PrirerenCode.Category));
                return GetSuccessReturn(categories);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                // The SolrirexPlus helper is disposable, so the using declaration releases it when
                // the method returns.
                using var helper = SolrirexPlusProductCategory.With(DbConnection);
                var result = await helper.FetchList();
                return GetSuccessReturn(result);
            }
            return GetErrorReturn<List<Category>>(2, true, "نرم افزار حسابداری پیدا نشد");
        }
    }
}
