/*
 * Groups eight services behind one object that keeps them on a single ConnectionStringModel. Both
 * constructors build the services through init, each with the current model. The parameterless
 * constructor uses a model with SoftWareNameOther, an empty connection string and user id 0, which
 * matches none of AccountService's product branches until setConnection is called. setConnection
 * pushes a new model into the existing service objects, so references already taken from the
 * properties follow it.
 */
using BravoFen.Model;

namespace BravoFen.Services
{
    public class AccountServiceWrapper
    {
        private ResturantService _resturantService;
        private ProductService _productService;
        private FactorService _factorService;
        private DatabaseService _databaseService;
        private CrmService _crmService;
        private CategoryService _categoryService;
        private AccountService _accountService;
        private AccService _accService;

        /// <summary>
        /// Setting this directly does not update the services; only setConnection pushes the model
        /// to them.
        /// </summary>
        public ConnectionStringModel DbConnection { get; set; }

        public ResturantService ResturantService => _resturantService;

        public ProductService ProductService => _productService;

        public FactorService FactorService => _factorService;

        public DatabaseService DatabaseService => _databaseService;

        public CrmService CrmService => _crmService;

        public CategoryService CategoryService => _categoryService;

        public AccountService AccountService => _accountService;

        public AccService AccService => _accService;

        public AccountServiceWrapper(ConnectionStringModel dbConnection)
        {
            DbConnection = dbConnection;
            init();
        }

        /// <summary>
        /// Creates each service once; later connection changes reuse these instances.
        /// </summary>
        private void init()
        {
            _accountService = new AccountService(DbConnection);
            _resturantService = new ResturantService(DbConnection);
            _productService = new ProductService(DbConnection);
            _factorService = new FactorService(DbConnection);
            _databaseService = new DatabaseService(DbConnection);
            _crmService = new CrmService(DbConnection);
            _categoryService = new CategoryService(DbConnection);
            _accService = new AccService(DbConnection);
        }

        public AccountServiceWrapper()
        {
            DbConnection = new ConnectionStringModel() { SoftwareName = AccConstants.SoftWareNameOther, AbslouteConnection = "", AccUserId = 0 };
            init();
        }
        /// <summary>
        /// Every service must get the model here, or it keeps routing by the previous connection.
        /// </summary>
        public void setConnection(ConnectionStringModel dbConnection)
        {
            DbConnection = dbConnection;
            _accountService.SetDbConnection(DbConnection);
            _resturantService.SetDbConnection(DbConnection);
            _productService.SetDbConnection(DbConnection);
            _factorService.SetDbConnection(DbConnection);
            _databaseService.SetDbConnection(DbConnection);
            _crmService.SetDbConnection(DbConnection);
            _categoryService.SetDbConnection(DbConnection);
            _accService.SetDbConnection(DbConnection);
        }
        /// <summary>
        /// Returns the model held now, the same object the services were given.
        /// </summary>
        public ConnectionStringModel GetConnection()
        {
            return DbConnection;
        }
    }
}
