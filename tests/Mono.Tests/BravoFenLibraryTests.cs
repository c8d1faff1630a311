/*
 * Drives BravoFen's DatabaseService, FactorService and DalleVanSyncBuilder directly, each built
 * over a connection model taken from BravoFenJobsTests.Db. Every test picks one of two databases,
 * SolrirexPlus or Prireren, and checks both what works on it and what is refused. Service calls
 * report a refusal as Code 2 on their response, while the sync builder throws
 * InvalidOperationException. The asserted rows, totals and codes depend on data already seeded
 * into those databases, so changing that data means changing these expectations.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using BravoFen.DalleVanSync;
using BravoFen.Services;
using CyviTec.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Mono.Tests
{
    /// <summary>BravoFen's jobs that no program reaches yet, as a caller uses them, on the SQL Server stand-in.</summary>
    public class BravoFenLibraryTests
    {
        /// <summary>
        /// Lets each test name only the database; the rest of the connection model comes from
        /// BravoFenJobsTests.Db.
        /// </summary>
        static BravoFen.Model.ConnectionStringModel Db(string soft) => BravoFenJobsTests.Db(soft);

        [Fact]
        public async Task RawSql_RunsTheCallersStatementsOnPrireren_PlusIsNotServed()
        {
            // Raw SQL runs as written. ExecuteQuery returns a bool in Response, RunQuery returns a
            // table, and RunQueryAsync maps the columns aliased Key and Value onto KeyValue.
            var svc = DatabaseService.With(Db("Prireren"));
            // The inserted row is never deleted, so reruns add more copies; that is why the next
            // check uses Contains rather than a count.
            Assert.True((await svc.ExecuteQuery("insert into CountVolumes(Cname, [default]) values (N'بسته', 0)")).Response);
            Assert.Contains((await svc.RunQuery("select CID, Cname from CountVolumes")).Response.Rows.Cast<DataRow>(), r => (string)r["Cname"] == "بسته");
            var books = (await svc.RunQueryAsync<KeyValue>("select strCode as [Key], BName as [Value] from Books where IsTafzili = 1")).Response;
            Assert.Contains(books, b => b.Key == @"\110500\1150\1" && b.Value == "شیر");
            // The same kind of call on SolrirexPlus is refused with Code 2 even for a trivial
            // select, so raw SQL is served only on Prireren.
            Assert.Equal(2, (await DatabaseService.With(Db("SolrirexPlus")).RunQuery("select 1")).Code);
        }

        [Fact]
        public async Task Havale_ListsSales_BuildsASnapshot_AndLoadsTheHavaleWithItsDriver_OnPlus()
        {
            var svc = FactorService.With(Db("SolrirexPlus"));
            // The list is filtered by a date range and by title codes; only code 1 is asked for
            // here, and the heads must come back ordered by factor number.
            var heads = (await svc.FetchFactorListAsync("1403/02/01", "1403/02/02", new[] { 1 })).Response;
            Assert.Equal(new[] { ("10-1-0-1", 1), ("10-1-0-2", 2) }, heads.Select(h => (h.AccountCode, h.FactorNumber)));
            // The snapshot takes (title code, factor number) pairs, so the listed heads feed it
            // directly; the factor number is widened to long to fit the pair type.
            var snap = (await svc.BuildSnapshotAsync(heads.Select(h => (h.TitleCode, (long)h.FactorNumber)).ToList())).Response;
            // The date and the summed head totals are checked as one tuple, so the whole snapshot
            // must come from both listed factors.
            Assert.Equal(("1403/02/02", 750000m), (snap.HavaleDate, snap.Factors.Sum(f => f.Head.Total)));
            Assert.Equal(new[] { "09121111111", "09122222222" }, snap.Factors.Select(f => f.Customer.Mobile));
            // Havale 1 is loaded together with its driver and its factors, and each of those
            // factors holds exactly one row.
            var havale = (await svc.FetchHavaleAsync(1)).Response;
            Assert.Equal(("حسن کریمی", "09123333333", "11-1-0-3"), (havale.Driver.Name, havale.Driver.Mobile, havale.Driver.AccCode));
            Assert.Equal(new[] { "1001", "1002" }, havale.Factors.Select(f => f.Rows.Single().ProductCode));
        }

        [Fact]
        public async Task Havale_LeavesOutPreFactorsAndBackSales_AndHasNoHavaleNumbers_OnPrireren()
        {
            var svc = FactorService.With(Db("Prireren"));
            // Titles 7 and 8 are asked for alongside 1, but only title 1 comes back, so
            // pre-factors and back sales never reach the list.
            var heads = (await svc.FetchFactorListAsync("1403/01/01", "1403/12/29", new[] { 1, 7, 8 })).Response;
            Assert.Equal(new[] { 1 }, heads.Select(h => h.TitleCode).Distinct());
            // Passing all three titles to the snapshot still yields a single factor, so the same
            // exclusion applies there as well.
            var snap = (await svc.BuildSnapshotAsync(new List<(int, long)> { (1, 1), (7, 2), (8, 3) })).Response;
            var only = Assert.Single(snap.Factors);
            Assert.Equal(("علی رضایی", "6", 2m), (only.Customer.Name, only.Rows.Single().ProductCode, only.Rows.Single().Count));
            // Prireren has no havale numbers, so the lookup is refused with Code 2 instead of
            // returning an empty havale.
            Assert.Equal(2, (await svc.FetchHavaleAsync(1)).Code);
        }

        [Fact]
        public async Task TransferReport_ListsSumsAndMarksTransfers_OnPlus()
        {
            var svc = FactorService.With(Db("SolrirexPlus"));
            // The bool chooses whether transfers that are already marked are listed too; with
            // true, the one transfer appears.
            var all = await svc.GetAllTransfareStrhAsync("1403/01/01", "1403/12/29", true, 1);
            Assert.Equal("از انبار مرکزی به انبار فروشگاه", all.Rows.Cast<DataRow>().Single()["StrhTransfare"]);
            // Purchase 1 and sale 1 share the transfer's number and warehouse; only the transfer's line is summed.
            var sum = (await svc.GetSumSelectTransfareAsync("1", 1)).Rows.Cast<DataRow>().Single();
            // Unboxing needs the exact column types: GoodsCode is read as long and Tedad as
            // decimal, and any other cast throws InvalidCastException.
            Assert.Equal((1001L, -10m), ((long)sum["GoodsCode"], (decimal)sum["Tedad"]));
            // Marking transfer 1 is what empties the listing that leaves marked transfers out and
            // sets Status to "*" in the full listing, so the two checks below depend on it running
            // first.
            Assert.True(await svc.UpdateTransfareStrhAsync("1"));
            Assert.Empty((await svc.GetAllTransfareStrhAsync("1403/01/01", "1403/12/29", false, 1)).Rows);
            Assert.Equal("*", (await svc.GetAllTransfareStrhAsync("1403/01/01", "1403/12/29", true, 1)).Rows[0]["Status"]);
        }

        [Fact]
        public async Task DealerReports_ListFactorsAndGoodsOfADealer_OnPlus()
        {
            var svc = FactorService.With(Db("SolrirexPlus"));
            // The four strings are the parts of the dealer's account code, the same code the
            // single synced header reports as D; the kardex call is made with an empty last part.
            var factors = await svc.GetDealerFactorsAsync("11", "1", "0", "2", "1403/01/01", "1403/12/29");
            var f = factors.Rows.Cast<DataRow>().Single();
            // FN and SN are read as long while Pure and DP are read as decimal; the kardex below
            // instead reads GoodsCode as double and the year and month as int.
            Assert.Equal((1L, 250000m, 5m, 1L), ((long)f["FN"], (decimal)f["Pure"], (decimal)f["DP"], (long)f["SN"]));
            var kardex = (await svc.GetDealerGoodKardexAsync("11", "1", "0", "", "1403/01/01", "1403/12/29")).Rows.Cast<DataRow>().Single();
            Assert.Equal((1001d, 5m, 1403, 2), ((double)kardex["GoodsCode"], (decimal)kardex["Tedad"], (int)kardex["DY"], (int)kardex["DM"]));
        }

        [Fact]
        public async Task MobileSync_BuildsEveryCodeOnPlus()
        {
            // CompanyId is written into each goods entry as CID.
            var b = new DalleVanSyncBuilder(Db("SolrirexPlus"), new DalleVanSyncOptions { CompanyId = 7 });
            // The goods result is a JSON object whose Goods and GoodsGroup values are themselves
            // JSON strings, so they are parsed a second time.
            var goods = JObject.Parse(await b.BuildGoodsAsync());
            Assert.Contains(JArray.Parse((string)goods["Goods"]), g => (string)g["Code"] == "1001" && (int)g["CID"] == 7);
            Assert.NotEmpty(JArray.Parse((string)goods["GoodsGroup"]));
            Assert.Contains(JArray.Parse(await b.BuildInventoryAsync()), g => (string)g["Code"] == "1001");
            Assert.Contains((await b.BuildAccountCardTableAsync()).Rows.Cast<DataRow>(), r => (string)r["AC"] == "10-1-0-1");
            // The range builders put their card data as a string in ACards, so a substring check
            // is enough to find an account code or a factor title.
            Assert.Contains("10-1-0-2", (string)JObject.Parse(await b.BuildAccountCardRangeAsync("1403/02/01", "1403/02/02"))["ACards"]);
            Assert.Contains("فاکتور فروش 2", (string)JObject.Parse(await b.BuildForoshAsync("1403/02/01", "1403/02/02"))["ACards"]);
            Assert.Contains((await b.BuildFactorHeadersTableAsync()).Rows.Cast<DataRow>(), r => (string)r["Ac"] == "10-1-0-2");
            // GC is read as a double here, while the goods JSON on this database gives Code as a
            // string.
            Assert.Contains((await b.BuildFactorRowsTableAsync()).Rows.Cast<DataRow>(), r => (double)r["GC"] == 1002);
            // The single-factor builders take two numbers and return a JSON array with exactly one
            // element; the short column names are kept exactly as the builder writes them.
            var head = JArray.Parse(await b.BuildFactorHeaderSingleAsync(1, 1)).Single();
            Assert.Equal(("11-1-0-2", 5d), ((string)head["D"], (double)head["DP"]));
            Assert.Equal(2, (int)JArray.Parse(await b.BuildFactorRowsSingleAsync(1, 2)).Single()["T"]);
        }

        [Fact]
        public async Task MobileSync_BuildsGoodsAndStockOnPrireren_AndRejectsTheOtherCodes()
        {
            var b = new DalleVanSyncBuilder(Db("Prireren"), new DalleVanSyncOptions { CompanyId = 7 });
            var goods = JObject.Parse(await b.BuildGoodsAsync());
            // On Prireren, goods codes are numeric, so Code is read as long here where
            // SolrirexPlus gives a string.
            Assert.Contains(JArray.Parse((string)goods["Goods"]), g => (long)g["Code"] == 6 && (decimal)g["Price_1"] == 50000);
            Assert.Contains(JArray.Parse((string)goods["GoodsGroup"]), g => (string)g["CName"] == "لبنیات");
            Assert.Contains(JArray.Parse(await b.BuildInventoryAsync()), g => (long)g["Code"] == 6 && (decimal)g["Mojody"] == 80);
            // Each builder that relies on SolrirexPlus tables throws InvalidOperationException
            // carrying the same Persian message; the lambda wraps the one builder that takes
            // arguments so that all four fit one array.
            foreach (var build in new System.Func<Task>[] { b.BuildAccountCardTableAsync, () => b.BuildForoshAsync("1403/01/01", "1403/12/29"), b.BuildFactorHeadersTableAsync, b.BuildFactorRowsTableAsync })
                Assert.Contains("از این مسیر پشتیبانی نمی‌شود", (await Assert.ThrowsAsync<System.InvalidOperationException>(build)).Message);
        }

        /// <summary>
        /// The cases straddle the page size: an empty table still gives one page, exactly 10000
        /// rows fit in one page, and one more row starts a second page.
        /// </summary>
        [Theory]
        [InlineData(0, 1)]
        [InlineData(10000, 1)]
        [InlineData(10001, 2)]
        public void Paginate_SplitsRowsIntoPagesOfTenThousand(int rows, int pages)
        {
            var dt = new DataTable();
            dt.Columns.Add("Code", typeof(int));
            for (int i = 0; i < rows; i++) dt.Rows.Add(i);
            var result = DalleVanSyncBuilder.Paginate(dt, "Goods");
            Assert.Equal(pages, result.Count);
            // Each page is a JSON object holding its rows as a string under the given key, and the
            // row counts of all pages must add up to the table's row count.
            Assert.Equal(rows, result.Sum(p => JArray.Parse((string)JObject.Parse(p)["Goods"]).Count));
        }
    }
}
