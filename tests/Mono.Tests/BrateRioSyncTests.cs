/*
 * Drives BrateRio's sync forms and CrmSyncService end to end against the CRM fixture and an
 * accounting SQL Server database, clicking buttons and reading form state by name through the
 * BrateRioUi helpers. The constructor runs before every test, resetting Settings and filling the
 * CRM and accounting connection values so each test starts from the same configuration. The tests
 * cover a full load-select-sync-poll pass for customers and products, marking only the rows that
 * were sent, booking CRM documents into accounting, and chunked sending.
 */
using BrateRio.Forms;
using BrateRio.Properties;
using BrateRio.Services;
using BravoFen.Domains.Accounts;
using BravoFen.Services;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;
using static Mono.Tests.BrateRioUi;

namespace Mono.Tests;

/// <summary>BrateRio's sync jobs against the CRM and SQL Server stand-ins.</summary>
[Collection("WinForms")]
public class BrateRioSyncTests : IClassFixture<CrmStandIn>
{
    /// <summary>
    /// Used outside the forms to fetch the expected codes and the CRM lookup for the assertions.
    /// </summary>
    private readonly CrmSyncService _svc = new();

    public BrateRioSyncTests(CrmStandIn crm)
    {
        // Batch ids carry the time to the second: each test sends in a second of its own.
        Thread.Sleep(1000 - DateTime.Now.Millisecond);
        Settings.Default.Reset();
        Settings.Default.CrmUrl = crm.Url;
        Settings.Default.ApiKey = crm.Key;
        Settings.Default.AccSoftware = "SolrirexPlus";
        Settings.Default.AccServer = (Environment.GetEnvironmentVariable("ENTERPRISE_SQL_SERVER") ?? "127.0.0.1")
            + (Environment.GetEnvironmentVariable("ENTERPRISE_SQL_PORT") is string p && p != "1433" ? "," + p : "");
        Settings.Default.AccDatabase = "SolrirexPlus";
        Settings.Default.AccUser = "SolrirexSQLLogin";
        Settings.Default.AccPassword = "YOUR_DB_PASSWORD";
        Settings.Default.AccYearCode = "1";
        Settings.Default.AccUserId = 1;
        Settings.Default.InvoiceTitleCode = 1;
        Settings.Default.QuoteTitleCode = 4;
        Settings.Default.FactorWarehouseCode = "1";
    }

    /// <summary>
    /// The same pass runs against the customers form and the products form.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SendsAllAccountingRowsToCrm_ThenQueriesTheJob(bool products)
    {
        string lastSync = "";
        var log = Run(async () =>
        {
            var form = products ? new FrmSyncProducts() : (Form)new FrmSyncCustomers();
            form.Show();
            // The buttons are clicked in order, and each one is awaited until it is enabled again,
            // since SetBusy keeps it disabled while its work runs.
            foreach (var name in new[] { "btnLoad", "btnSelectAll", "btnSync", "btnPoll" })
            {
                var button = Get<SimpleButton>(form, name);
                button.PerformClick();
                await Until(() => button.Enabled);
            }
            lastSync = Get<Label>(form, "lblLastSync").Text;
        });

        var codes = products
            ? _svc.FetchProductsAsync().Result.Select(p => p.Code.Trim())
            : _svc.FetchPersonsAsync().Result.Select(p => p.Code.Trim());
        var onCrm = products ? _svc.FetchAllProductLookupAccCodesAsync().Result : _svc.FetchAllCustomerLookupAccCodesAsync().Result;
        // Subset checks that every non-blank accounting code is now in the CRM lookup; blank codes
        // are excluded, as the form skips them.
        Assert.Subset(onCrm, codes.Where(c => c.Length > 0).ToHashSet());
        // Exactly two logged messages must begin with the success prefix.
        Assert.Equal(2, log.Count(m => m.StartsWith("موفق — کل ")));
        Assert.StartsWith("آخرین سینک موفق: ", lastSync);
    }

    [Fact]
    public void Sync_MarksOnlyTheRowsItSent()
    {
        // Inserts a person with a random name so the row can be found uniquely after loading; its
        // mobile reuses the name's six hex characters.
        var accounts = AccountService.With(_svc.GetAccountingConnection());
        var group = accounts.FetchPersonGroups("").Result.Response.First();
        var name = "Late " + Guid.NewGuid().ToString("N").Substring(0, 6);
        Assert.False(accounts.InsertPerson(new NewPersonInput { Name = name, KolCode = group.KolCode, GroupCode = group.GroupCode, Mobile = "0936" + name.Substring(5) }).Result.HasError);
        // SyncItemRow is private, so its properties are read and written through TypeDescriptor.
        object Value(object row, string property) => TypeDescriptor.GetProperties(row)[property].GetValue(row);
        void Tick(object row) => TypeDescriptor.GetProperties(row)["Selected"].SetValue(row, true);
        var lateMarked = true;
        Run(async () =>
        {
            var form = new FrmSyncCustomers();
            form.Show();
            var load = Get<SimpleButton>(form, "btnLoad");
            load.PerformClick();
            await Until(() => load.Enabled);
            var rows = Get<System.Collections.IList>(form, "_rows").Cast<object>().ToList();
            var late = rows.First(r => (string)Value(r, "Name") == name);
            // Ticking some other row keeps the batch non-empty, so the sync runs and the late row
            // is ticked only after the batch was built.
            Tick(rows.First(r => (string)Value(r, "Name") != name));
            var sync = Get<SimpleButton>(form, "btnSync");
            sync.PerformClick();
            Tick(late); // ticked while the sync is under way
            await Until(() => sync.Enabled);
            lateMarked = (bool)Value(late, "OnCrm");
        });
        Assert.False(lateMarked);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void RegistersCrmDocumentsInAccounting_AndWritesTheCodeBack(bool quote)
    {
        // The document ids taken before registering are used to single out those that afterwards
        // have an accounting code.
        var before = _svc.FetchDocumentLookupAsync(quote).Result;
        var log = Run(async () =>
        {
            var form = new FrmSyncInvoices();
            form.Show();
            Get<RadioButton>(form, quote ? "rbQuote" : "rbInvoice").Checked = true;
            foreach (var name in new[] { "btnLoad", "btnSelectAll", "btnRegister" })
            {
                var button = Get<SimpleButton>(form, name);
                button.PerformClick();
                await Until(() => button.Enabled);
            }
        });

        var booked = _svc.FetchDocumentLookupAsync(quote, accCodeMissing: false).Result.Where(d => before.Any(b => b.Id == d.Id)).ToList();
        // The last message must report booked against the before count, and each booked code must
        // name a factor with rows under the matching title code.
        Assert.Contains($"{booked.Count:N0} از {before.Count:N0} سند با موفقیت ثبت شد.", log.Last());
        Assert.NotEmpty(booked);
        var factors = FactorService.With(_svc.GetAccountingConnection());
        foreach (var d in booked)
            Assert.NotEmpty(factors.FetchRows(int.Parse(d.AccCode), quote ? Settings.Default.QuoteTitleCode : Settings.Default.InvoiceTitleCode).Result);
    }

    [Fact]
    public void SendsInChunksOf500_AndSumsEveryBatch()
    {
        // 1001 people span chunks of 500, 500 and 1, and the summary must still total 1001, with
        // inserts and updates together accounting for all of them.
        var people = Enumerable.Range(1, 1001).Select(i => new Account { Code = "CH-" + i, Name = "شخص " + i }).ToList();
        var result = _svc.SendSelectedCustomersAsync(people).Result;

        Assert.Equal(("completed", 1001, 1001), (result.Status, result.Summary.Total, result.Summary.Inserted + result.Summary.Updated));
        Assert.Contains("کل 1,001", result.Message);
        Assert.Subset(_svc.FetchAllCustomerLookupAccCodesAsync().Result, people.Select(p => p.Code).ToHashSet());
    }
}
