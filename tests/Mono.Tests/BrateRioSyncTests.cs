using BrateRio.Forms;
using BrateRio.Properties;
using BrateRio.Services;
using BravoFen.Domains.Accounts;
using BravoFen.Services;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Xunit;
using static Mono.Tests.BrateRioUi;

namespace Mono.Tests;

/// <summary>BrateRio's sync jobs against the CRM and SQL Server stand-ins.</summary>
[Collection("WinForms")]
public class BrateRioSyncTests : IClassFixture<CrmStandIn>
{
    private readonly CrmSyncService _svc = new();

    /// <summary>
    /// xUnit makes a new instance for every test, and Settings.Default is shared. So each test
    /// resets it and fills in the same accounting connection, whatever an earlier test saved.
    /// </summary>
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
            // Each click waits until its button is enabled again before the next one, so a step
            // only starts after the one before it has finished.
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
        // Codes are trimmed before comparing with the CRM side. Blank codes are dropped, so rows
        // without a code are not expected on the CRM.
        Assert.Subset(onCrm, codes.Where(c => c.Length > 0).ToHashSet());
        Assert.Equal(2, log.Count(m => m.StartsWith("موفق — کل ")));
        Assert.StartsWith("آخرین سینک موفق: ", lastSync);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void RegistersCrmDocumentsInAccounting_AndWritesTheCodeBack(bool quote)
    {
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

        // Only documents that were listed before the run are counted, so documents booked by
        // earlier runs do not add to the number.
        var booked = _svc.FetchDocumentLookupAsync(quote, accCodeMissing: false).Result.Where(d => before.Any(b => b.Id == d.Id)).ToList();
        // N0 adds group separators, e.g. 1001 becomes "1,001". The summary is the last dialog
        // logged.
        Assert.Contains($"{booked.Count:N0} از {before.Count:N0} سند با موفقیت ثبت شد.", log.Last());
        Assert.NotEmpty(booked);
        var factors = FactorService.With(_svc.GetAccountingConnection());
        foreach (var d in booked)
            Assert.NotEmpty(factors.FetchRows(int.Parse(d.AccCode), quote ? Settings.Default.QuoteTitleCode : Settings.Default.InvoiceTitleCode).Result);
    }

    [Fact]
    public void SendsInChunksOf500_AndSumsEveryBatch()
    {
        // 1001 people make two full chunks of 500 and one chunk of 1, so the short last batch also
        // has to be summed in.
        var people = Enumerable.Range(1, 1001).Select(i => new Account { Code = "CH-" + i, Name = "شخص " + i }).ToList();
        var result = _svc.SendSelectedCustomersAsync(people).Result;

        Assert.Equal(("completed", 1001, 1001), (result.Status, result.Summary.Total, result.Summary.Inserted + result.Summary.Updated));
        Assert.Contains("کل 1,001", result.Message);
        Assert.Subset(_svc.FetchAllCustomerLookupAccCodesAsync().Result, people.Select(p => p.Code).ToHashSet());
    }
}
