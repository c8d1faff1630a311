/*
 * Runs BravoFen's data services against the seeded SQL Server databases of both accounting kinds,
 * each reached through a connection model built by Db. The tests check connections and list
 * databases, fiscal years and users. They read the seeded accounts, goods groups, goods, prices,
 * storehouses and inventory, and add persons. One test briefly alters a good's unit. Another saves
 * an invoice with its voucher and then books receipts, checking the voucher lines of a check.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BravoFen.Domains.Accounts;
using BravoFen.Domains.Factors;
using BravoFen.Model;
using BravoFen.Services;
using Xunit;

// These tests and BrateRio's sync tests write to the same stand-in databases and read back numbers.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mono.Tests
{
    /// <summary>BravoFen's data jobs through its services, against the SQL Server stand-in (stubs/SqlServer) seeded by scripts/test.sh.</summary>
    public class BravoFenJobsTests
    {
        /// <summary>
        /// Same address rule as in BrateRioTests: the port follows a comma only when it is not
        /// 1433.
        /// </summary>
        static readonly string Server = (Environment.GetEnvironmentVariable("ENTERPRISE_SQL_SERVER") ?? "127.0.0.1")
            + (Environment.GetEnvironmentVariable("ENTERPRISE_SQL_PORT") is string p && p != "1433" ? "," + p : "");

        /// <summary>
        /// The database name defaults to the software name; the login and year arguments are fixed
        /// for every test.
        /// </summary>
        internal static ConnectionStringModel Db(string soft, string db = null) => new ConnectionStringModel(Server, db ?? soft, "sa", "sa", soft, "1", 1);

        // Account and product codes of the seeded customer and milk in each database.
        static string Customer(string soft) => soft == "Prireren" ? "3" : "10-1-0-1";
        static string Milk(string soft) => soft == "Prireren" ? "6" : "1001";

        /// <summary>
        /// An unknown database makes TestConnect return false instead of throwing.
        /// </summary>
        [Theory]
        [InlineData("SolrirexPlus", "SolrirexPlus", true)]
        [InlineData("Prireren", "Prireren", true)]
        [InlineData("Prireren", "NoSuchDb", false)]
        public async Task TestConnect_TellsWhetherTheDatabaseAnswers(string soft, string db, bool ok) =>
            Assert.Equal(ok, await DatabaseService.With(Db(soft, db)).TestConnect());

        [Fact]
        public async Task FetchFiscalYears_ListsDatabasesAndPlusYears()
        {
            // Without a database argument the result lists databases by name; given one, it lists
            // that database's fiscal years, and one of their keys must hold the seeded year.
            var dbs = await DatabaseService.With(Db("SolrirexPlus")).FetchFiscalYears(Server, "Prireren", "sa", "sa");
            Assert.Contains(dbs, x => x.Key == "SolrirexPlus");
            Assert.Contains(dbs, x => x.Key == "Prireren");
            var years = await DatabaseService.With(Db("SolrirexPlus")).FetchFiscalYears(Server, "SolrirexPlus", "sa", "sa", "SolrirexPlus");
            Assert.Contains(years, x => x.Key.Contains("1403"));
        }

        [Fact]
        public async Task FetchAccUsers_ReadsPlusUsers()
        {
            var users = await AccService.With(Db("SolrirexPlus")).FetchAccUsersAsync();
            Assert.Contains(users.Response, u => u.UserName == "admin");
        }

        [Theory]
        [InlineData("SolrirexPlus")]
        [InlineData("Prireren")]
        public async Task Accounts_ListsAccountsAndPersons(string soft)
        {
            var svc = AccountService.With(Db(soft));
            // An empty filter lists every account, including the seeded customer; FetchPersons
            // filters persons by a fragment of the name.
            Assert.Contains((await svc.FetchList("")).Response, a => a.Code == Customer(soft) && a.Name.Contains("علی رضایی"));
            Assert.Contains((await svc.FetchPersons("رضا")).Response, a => a.Code == Customer(soft));
            Assert.NotEmpty((await svc.FetchPersonGroups("")).Response);
        }

        [Theory]
        [InlineData("SolrirexPlus")]
        [InlineData("Prireren")]
        public async Task InsertPerson_AddsAPersonThatThenExists(string soft)
        {
            var svc = AccountService.With(Db(soft));
            var group = (await svc.FetchPersonGroups("")).Response.First();
            // Each run gets a fresh name with a 6-character hex suffix. "Customer " is 9
            // characters, so Substring(9) is that suffix and the mobile becomes 0935 plus six hex
            // characters.
            var name = "Customer " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // PersonExists is false before the insert and true after it, so the insert itself is
            // what created the person.
            Assert.False(await svc.PersonExists(name, ""));
            var res = await svc.InsertPerson(new NewPersonInput { Name = name, KolCode = group.KolCode, GroupCode = group.GroupCode, Mobile = "0935" + name.Substring(9) });
            Assert.False(res.HasError, res.ErrorMessage);
            Assert.True(await svc.PersonExists(name, ""));
            Assert.Contains((await svc.FetchPersons(name)).Response, a => a.Name == name);
        }

        [Theory]
        [InlineData("SolrirexPlus", "لبنیات")]
        [InlineData("Prireren", "لبنیات")]
        public async Task CategoryFetchList_ReadsGoodsGroups(string soft, string group) =>
            Assert.Contains((await CategoryService.With(Db(soft)).FetchList("")).Response, c => c.Name == group);

        [Theory]
        [InlineData("SolrirexPlus")]
        [InlineData("Prireren")]
        public async Task ProductFetchList_ReadsGoodsWithPrices(string soft)
        {
            var milk = (await ProductService.With(Db(soft)).FetchList("")).Response.Single(x => x.Code == Milk(soft));
            Assert.Equal(("شیر", 50000m), (milk.Name, milk.Price1));
        }

        [Fact]
        public async Task ProductFetchList_PrirerenKeepsAGoodWhoseUnitWasRemoved()
        {
            async Task SetMilkSubUnit(object unit)
            {
                using var c = new System.Data.SqlClient.SqlConnection(Db("Prireren").AbslouteConnection);
                await c.OpenAsync();
                var update = new System.Data.SqlClient.SqlCommand("UPDATE TafziliMojodiKala SET VolId2 = @unit WHERE Bid = 6", c);
                update.Parameters.AddWithValue("@unit", unit);
                await update.ExecuteNonQueryAsync();
            }
            // The sub-unit is pointed at id 99, which this test treats as a removed unit; finally
            // puts NULL back so later tests read the seeded good.
            await SetMilkSubUnit(99L);
            try
            {
                var milk = (await ProductService.With(Db("Prireren")).FetchList("")).Response.Single(x => x.Code == Milk("Prireren"));
                // The good is still listed, with its main unit and an empty sub-unit.
                Assert.Equal(("عدد", ""), (milk.UnitMain, milk.UnitSub));
            }
            finally { await SetMilkSubUnit(DBNull.Value); }
        }

        [Theory]
        [InlineData("SolrirexPlus")]
        [InlineData("Prireren")]
        public async Task Storehouses_AndInventory(string soft)
        {
            var svc = ProductService.With(Db(soft));
            Assert.NotEmpty((await svc.FetchStorehouse()).Response);
            // The seeded milk has positive stock in each database.
            Assert.True((await svc.FetchInventory("0", "", "")).Response.Single(x => x.Code == Milk(soft)).Value > 0);
        }

        /// <summary>
        /// The invoice type code differs by software: 1 in SolrirexPlus, 2 in Prireren.
        /// </summary>
        [Theory]
        [InlineData("SolrirexPlus", 1)]
        [InlineData("Prireren", 2)]
        public async Task FetchFactorTypes_ListsInvoiceTypes(string soft, int code) =>
            Assert.Contains((await FactorService.With(Db(soft)).FetchFactorTypes()).Response, t => t.Code == code);

        [Theory]
        [InlineData("SolrirexPlus")]
        [InlineData("Prireren")]
        public async Task InsertFactor_SavesInvoiceAndVoucher_ThenReceipt(string soft)
        {
            var svc = FactorService.With(Db(soft));
            // The next factor number is read before the insert, so it can be compared with the
            // saved invoice's number.
            int next = await svc.GetNewFactorNumber("1");
            var head = new FactorHeadInput { AccountCode = Customer(soft), TitleCode = 1, FactorDate = "1403/05/01", StrhCode = "1", AndroidFactorKind = 1, DealerCode = "0-0-0" };
            var rows = new List<FactorRowInput>
            {
                new FactorRowInput { ProductCode = Milk(soft), Count = 2, Price = 50000, Equal = 1 },
                new FactorRowInput { ProductCode = Milk(soft), Count = 1, Price = 50000, RowDiscont = 5000, Equal = 1 },
            };
            // Gross 2×50000 + 1×50000 = 150000, less the 5000 row discount, gives 145000, the cash
            // amount booked below.
            var res = await svc.InsertFactor(head, rows);
            Assert.False(res.HasError, res.ErrorMessage);
            // The response holds two dash-separated numbers: the second must be positive, and for
            // SolrirexPlus the first must equal the predicted factor number.
            var parts = res.Response.Split('-');
            Assert.True(long.Parse(parts[1]) > 0);
            // Only SolrirexPlus goes on to the number check and receipts.
            if (soft != "SolrirexPlus") return;
            Assert.Equal(next.ToString(), parts[0]);
            var receipt = new FactorReceiptInput { Uid = Guid.NewGuid(), Kind = FactorReceiptKind.Cash, Amount = 145000, AccountCode = "20-1-0-0" };
            // A check is booked against its own account (the bank here), the customer on the other side.
            var check = new FactorReceiptInput { Uid = Guid.NewGuid(), Kind = FactorReceiptKind.Check, Amount = 5000, AccountCode = "20-2-0-0", CheckNumber = "123456", DueDate = "1403/06/01" };
            // Both receipts come back as a single result, whose PayId identifies the voucher.
            var paid = await svc.RegisterReceiptsAsync(1, next, Customer(soft), "1403/05/01", "", 1, new List<FactorReceiptInput> { receipt, check });
            Assert.False(paid.HasError, paid.ErrorMessage);
            Assert.Single(paid.Response);
            using var document = BravoFen.AccountingEntitiy.SolrirexPlus.SolrirexPlusDocument.With(Db(soft));
            // Keeps only the voucher detail lines that carry a check id.
            var checkLines = document.solrirexSoftDBContext.TblDocumentDetails.Where(d => d.Sanad.PayId == paid.Response[0].PayId && d.CheckGuid != null).ToList();
            // Ordered by credit: Kol 20 (the bank, from 20-2-0-0) debited 5000, then Kol 10 (the
            // customer, from 10-1-0-1) credited 5000.
            Assert.Equal(new[] { (20, 5000m, 0m), (10, 0m, 5000m) }, checkLines.OrderBy(d => d.Bes).Select(d => (d.Kol, d.Bed, d.Bes)));
        }
    }
}
