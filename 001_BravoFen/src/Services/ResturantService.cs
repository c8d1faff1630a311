using BravoFen.AccountingEntitiy.Solrirex;
using BravoFen.Domains.Resturant;
using BravoFen.Mapper;
using BravoFen.Model;

namespace BravoFen.Services
{
    /// <summary>
    /// Restaurant features are implemented only for Solrirex. Every other package, including Prireren
    /// and SolrirexPlus, gets code 2 ("software not found") instead of "not implemented".
    /// </summary>
    public class ResturantService : BaseService, IDomainService<Domains.Products.Category>
    {
        public static ResturantService With(ConnectionStringModel dbConnection)
        {
            return new ResturantService(dbConnection);
        }
        public ResturantService(ConnectionStringModel dbConnection) : base(dbConnection) { }

        /// <summary>
        /// Whatever the Solrirex layer returns is wrapped as a success, and no null or error check
        /// is made here.
        /// </summary>
        public async Task<ResponseAcc<List<ResturantCategoryTab>>> FetchTabs()
        {
            if (DbConnection.SoftwareName == "Solrirex")
            {
                var db = new SolrirexResturant(DbConnection);
                var gs = await db.FetchCategoryTab();
                return GetSuccessReturn(gs);

            }
            else
            {
                return GetErrorReturn<List<ResturantCategoryTab>>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
        }

        public async Task<ResponseAcc<List<ResturantTable>>> FetchTables(int code)
        {
            if (DbConnection.SoftwareName == "Solrirex")
            {
                var db = new SolrirexResturant(DbConnection);
                var gs = await db.FetchTables(code);
                return GetSuccessReturn(gs);

            }
            else
            {
                return GetErrorReturn<List<ResturantTable>>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
        }
        public async Task<ResponseAcc<ResturantSetting>> FetchSetting()
        {
            if (DbConnection.SoftwareName == "Solrirex")
            {
                var db = new SolrirexResturant(DbConnection);
                var gs = await db.FetchResturantSetting();
                // The raw setting is mapped before it is wrapped. A null fetch result reaches the
                // mapper unchanged.
                return GetSuccessReturn(ResturantMapper.With().MapResturantSetting(gs));

            }
            else
            {
                return GetErrorReturn<ResturantSetting>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
        }

        public async Task<ResponseAcc<List<ResturantComment>>> FetchComment()
        {
            if (DbConnection.SoftwareName == "Solrirex")
            {
                var db = new SolrirexResturant(DbConnection);
                var gs = await db.FetchRestComments();
                return GetSuccessReturn(ResturantMapper.With().MapCommentList(gs));
            }
            else
            {
                return GetErrorReturn<List<ResturantComment>>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
        }
        /// <summary>
        /// Asks the Solrirex layer for the next receipt number, which is returned as a success with
        /// no validation.
        /// </summary>
        public async Task<ResponseAcc<int>> GetNewFishNumber()
        {
            if (DbConnection.SoftwareName == "Solrirex")
            {
                var db = new SolrirexResturant(DbConnection);
                var gs = await db.GetNewFishNumber();
                return GetSuccessReturn(gs);
            }
            else
            {
                return GetErrorReturn<int>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
        }
        /// <summary>
        /// Returns the Solrirex layer's response directly, so its error state and message reach the
        /// caller unchanged.
        /// </summary>
        public async Task<ResponseAcc<string>> InsertFactor(ResturantFactorHead head)
        {
            if (DbConnection.SoftwareName == "Solrirex")
            {
                var db = new SolrirexResturant(DbConnection);
                return await db.InsertFactor(head);
            }
            else
            {
                return GetErrorReturn<string>(2, true, "نرم افزار حسابداری پیدا نشد");
            }
        }
    }
}
