/*
 * Drives BrateRio's WinForms screens through BrateRioUi.Run on a message-loop thread, reaching
 * private controls by field name and answering modal dialogs with Pick. The tests cover the main
 * window opening its screens and resuming a customers job left queued in settings. They also cover
 * saving and testing the CRM connection, the sync hub's last-sync labels, and choosing the
 * accounting database, user, factor titles and warehouse against the SQL Server. Every test starts
 * from reset settings.
 */
using BrateRio.Forms;
using BrateRio.Models.Api;
using BrateRio.Models.Api.Dto;
using BrateRio.Properties;
using BrateRio.Services;
using CalsaNor.Dialogs;
using CyviTec.Model;
using DevExpress.XtraEditors;
using EvveRen.Dialogs;
using GalvaNo.UserControls;
using System.Windows.Forms;
using Xunit;
using static Mono.Tests.BrateRioUi;

namespace Mono.Tests;

/// <summary>
/// BrateRio's main window, settings screen and sync hub against the CRM stand-in and the SQL Server
/// stand-in (started by scripts/test.sh).
/// </summary>
[Collection("WinForms")]
public class BrateRioTests : IClassFixture<CrmStandIn>
{
    /// <summary>
    /// The fixture is shared by every test in the class and supplies the CRM URL and API key.
    /// </summary>
    private readonly CrmStandIn _crm;

    public BrateRioTests(CrmStandIn crm)
    {
        _crm = crm;
        // Settings.Default is one shared instance that tests write to, so it is reset first. The
        // update URL then points at port 9 on loopback, away from any real update server.
        Settings.Default.Reset();
        Settings.Default["UpdateServerUrl"] = "http://127.0.0.1:9/";
    }

    [Fact]
    public void MainWindow_OpensSettingsAndSyncHub()
    {
        // Run closes each dialog the buttons open and logs it by type name, which is what the
        // assertion compares.
        var log = Run(async () =>
        {
            var main = new FrmMain();
            main.Show();
            Get<SimpleButton>(main, "btnSettings").PerformClick();
            Get<SimpleButton>(main, "btnSync").PerformClick();
        });
        Assert.Equal(new[] { "FrmSetting", "FrmSync" }, log);
    }

    [Fact]
    public async Task MainWindow_ResumesUnfinishedCustomersJob()
    {
        var client = CrmApiClient.Create(_crm.Url, _crm.Key);
        // The second customer has no name, so the CRM reports a row error for it. The new Guid
        // makes each run's BatchId unique.
        var sent = (await client.PostCustomersBulkAsync(new CrmBulkUpsertRequest<CrmCustomerDto>
        {
            BatchId = "resume-" + Guid.NewGuid(),
            Items = { new CrmCustomerDto { AccCode = "R-1", Name = "مشتری" }, new CrmCustomerDto { AccCode = "R-2" } }
        })).Result;
        Assert.Equal("queued", sent.Status);
        Settings.Default.CrmUrl = _crm.Url;
        Settings.Default.ApiKey = _crm.Key;
        // Storing the job id with a queued status is what makes the main window pick the job up
        // again when it is shown.
        Settings.Default.CustomersLastJobId = sent.SyncJobId!.Value;
        Settings.Default.CustomersLastStatus = "queued";

        Run(async () =>
        {
            new FrmMain().Show();
            // The window's polling overwrites the stored status, so the run ends as soon as it is
            // no longer queued.
            await Until(() => Settings.Default.CustomersLastStatus != "queued");
        });
        Assert.Equal("completed_with_errors", Settings.Default.CustomersLastStatus);
        Assert.Contains("Name is required (R-2)", Settings.Default.CustomersLastMessage);
    }

    [Theory]
    [InlineData(true, "نام شرکت : شرکت نمونه محلی")]
    [InlineData(false, "کلید API نامعتبر است یا ارسال نشده.")]
    public void Settings_SaveAndTest_ShowsTenantOrMappedError(bool rightKey, string expected)
    {
        // With the right key the tenant name lands in the label; with a wrong key the mapped error
        // is the single logged dialog text.
        var label = "";
        var log = Run(async () =>
        {
            var form = new FrmSetting();
            form.Show();
            Get<TextEdit>(form, "txtServerUrl").Text = _crm.Url;
            Get<TextEdit>(form, "txtApiKey").Text = rightKey ? _crm.Key : "wrong-key";
            var button = Get<SimpleButton>(form, "btnSaveAndTest");
            button.PerformClick();
            // The button stays disabled while save-and-test runs, so its being enabled again marks
            // the end.
            await Until(() => button.Enabled);
            label = Get<Label>(form, "lblCustomer").Text;
        });
        // The URL is saved whichever key is used.
        Assert.Equal(_crm.Url, Settings.Default.CrmUrl);
        Assert.Contains(expected, rightKey ? label : log.Single());
    }

    [Fact]
    public void SyncHub_ShowsLastSyncOfEachJob()
    {
        Settings.Default.ProductsLastStatus = "completed";
        Settings.Default.ProductsLastAt = "2026-12-01 10:30:00";
        Settings.Default.CustomersLastStatus = "failed";
        Settings.Default.CustomersLastAt = "2026-12-02 09:00:00";
        string customers = "", products = "";
        Run(async () =>
        {
            var hub = new FrmSync();
            hub.Show();
            customers = Get<Label>(hub, "lblCustomersLastSync").Text;
            products = Get<Label>(hub, "lblProductsLastSync").Text;
        });
        // A failed job is shown with the last-status wording and a completed one with the
        // last-successful-sync wording; both times drop their seconds and use slashes.
        Assert.Equal("مشتریان — آخرین وضعیت: ناموفق — 2026/12/02 09:00", customers);
        Assert.Equal("کالاها — آخرین سینک موفق: 2026/12/01 10:30", products);
    }

    [Theory]
    [InlineData("", "key", false)]
    [InlineData("http://127.0.0.1:5080/", "", false)]
    [InlineData("http://127.0.0.1:5080/", "key", true)]
    public void IsConfigured_NeedsUrlAndKey(string url, string key, bool configured)
    {
        // IsConfigured is true only when both URL and key are non-empty.
        Settings.Default.CrmUrl = url;
        Settings.Default.ApiKey = key;
        Assert.Equal(configured, new CrmSyncService().IsConfigured);
    }

    [Fact]
    public void Settings_SavedUserWithoutConnection_ShowsNoUser()
    {
        // A user id is saved but no accounting connection is set, so the label falls back to the
        // no-user text.
        Settings.Default.AccUserId = 1;
        var user = "";
        Run(async () =>
        {
            var form = new FrmSetting();
            form.Show();
            // The label starts empty and is filled asynchronously, so the test waits for any text.
            await Until(() => Get<Label>(form, "lblSelUser").Text != "");
            user = Get<Label>(form, "lblSelUser").Text;
        });
        Assert.Equal("کاربر تعیین نشده", user);
    }

    private static readonly string Sql = (Environment.GetEnvironmentVariable("ENTERPRISE_SQL_SERVER") ?? "127.0.0.1")
        + (Environment.GetEnvironmentVariable("ENTERPRISE_SQL_PORT") is string p && p != "1433" ? "," + p : "");

    [Fact]
    public void Settings_AccountingConnection_ListsTestsAndSaves()
    {
        var software = new List<KeyValue>();
        var log = Run(async () =>
        {
            var form = new FrmSetting();
            form.Show();
            var db = Get<DataBaseServerSettings>(form, "dataBaseServerSettings1");
            var lookUp = Get<LookUpEdit>(db, "lookUpEdit1");
            software = (List<KeyValue>)lookUp.Properties.DataSource;
            lookUp.EditValue = "SolrirexPlus";
            Get<TextEdit>(db, "txt_serverdbname").Text = Sql;
            Get<SimpleButton>(db, "btn_loaddb").PerformClick();
            // The server setting is saved only after both list dialogs have been answered, so it
            // marks the end of the flow.
            await Until(() => Settings.Default.AccServer != "");
        }, f => f is FrmDataBaseList d ? Pick(d, d.TitleForm.Contains("سال") ? "1403" : "SolrirexPlus") : null);
        Assert.Contains(software, s => s.Key == "SolrirexPlus");
        Assert.Equal(new[] { "SolrirexPlus", Sql, "SolrirexPlus", "1" },
            new[] { Settings.Default.AccSoftware, Settings.Default.AccServer, Settings.Default.AccDatabase, Settings.Default.AccYearCode });
        // A successful save shows a toast, which is the last dialog logged.
        Assert.Equal("FrmToast", log.Last());
    }

    [Fact]
    public void Settings_Pickers_SaveUserTypesAndWarehouse()
    {
        Settings.Default.AccSoftware = "SolrirexPlus";
        Settings.Default.AccServer = Sql;
        Settings.Default.AccDatabase = "SolrirexPlus";
        Settings.Default.AccUser = "SolrirexSQLLogin";
        Settings.Default.AccPassword = "YOUR_DB_PASSWORD";
        Settings.Default.AccYearCode = "1";
        var want = "";
        string user = "", invoice = "";
        Run(async () =>
        {
            var form = new FrmSetting();
            form.Show();
            // want is set before each handler runs, because the handler opens a modal search
            // dialog that onDialog answers with Pick(s, want) while the handler is still blocked.
            foreach (var (picker, code) in new[] { ("btnAccUser", "1"), ("btnInvoiceTitleCode", "1"), ("btnQuoteTitleCode", "3"), ("btnWarehouseCode", "2") })
            {
                want = code;
                Call(form, picker + "_ButtonClick");
            }
            invoice = Get<ButtonEdit>(form, "btnInvoiceTitleCode").Text;
            Get<SimpleButton>(form, "btnSaveFactorSettings").PerformClick();
            // After saving, the user label switches to the "name -- user name" form.
            await Until(() => Get<Label>(form, "lblSelUser").Text.Contains("--"));
            user = Get<Label>(form, "lblSelUser").Text;
        }, f => f is FrmSearch s ? Pick(s, want) : null);
        Assert.Equal("مدیر سیستم -- admin", user);
        Assert.Equal("1 - فاکتور فروش", invoice);
        // User and title codes are stored as integers and the warehouse code as a string.
        Assert.Equal((1, 1, 3, "2"), (Settings.Default.AccUserId, Settings.Default.InvoiceTitleCode, Settings.Default.QuoteTitleCode, Settings.Default.FactorWarehouseCode));
    }

    /// <summary>Chooses the row whose text holds value once the dialog has listed its rows.</summary>
    private static bool Pick(Form dialog, string value)
    {
        // A database list is a ListBox of KeyValue items matched when the key contains value;
        // other dialogs are grids matched on an exact Code.
        if (dialog is FrmDataBaseList)
        {
            var list = Get<ListBox>(dialog, "lst_items");
            var item = list.Items.Cast<KeyValue>().FirstOrDefault(i => i.Key.Contains(value));
            // Returning false makes Run retry on its next 50 ms tick, because the rows may not be
            // listed yet.
            if (item == null) return false;
            list.SelectedItem = item;
            Get<Button>(dialog, "btn_ok").PerformClick();
            return true;
        }
        var grid = Get<DataGridView>(dialog, "gridItems");
        var row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((OptSearchModel)r.DataBoundItem).Code == value);
        if (row == null) return false;
        grid.CurrentCell = row.Cells[0];
        Get<Button>(dialog, "btnOk").PerformClick();
        return true;
    }
}
