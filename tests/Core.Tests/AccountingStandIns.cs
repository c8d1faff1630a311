using BravoFen.Services;
using EvroNex.Core.Accounting;
using EvroNex.Core.Http;
using EvroNex.Core.Settings;
using Xunit;

namespace Core.Tests;

/// <summary>
/// CrmSyncService built as App.cs builds it, from the settings AppSettingsStore loads, pointed at the CRM and
/// SQL Server stand-ins scripts/stubs.sh starts (ENTERPRISE_CRM_URL/KEY, ENTERPRISE_SQL_SERVER/PORT). The
/// settings file lives in a temporary XDG_CONFIG_HOME, so no test touches the user's own.
/// </summary>
internal static class AccountingStandIns
{
    public static readonly string CrmUrl = Environment.GetEnvironmentVariable("ENTERPRISE_CRM_URL") ?? "http://127.0.0.1:5080/";
    public static readonly string CrmKey = Environment.GetEnvironmentVariable("ENTERPRISE_CRM_KEY") ?? "local-crm-key";
    public static readonly string SqlServer = (Environment.GetEnvironmentVariable("ENTERPRISE_SQL_SERVER") ?? "127.0.0.1")
        + (Environment.GetEnvironmentVariable("ENTERPRISE_SQL_PORT") is { } port && port != "1433" ? "," + port : "");
    public static readonly string SettingsFile;

    static AccountingStandIns()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory("core-tests-").FullName);
        SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvroNex", "settings.json");
    }

    /// <summary>The CRM key and the SolrirexPlus database saved as the settings pages save them.</summary>
    public static CrmSyncService Service()
    {
        var store = new AppSettingsStore();
        var settings = store.Load();
        var crm = new CrmSyncService(settings, store, new BrateRioHttpClient(settings.Crm.BaseUrl));
        crm.BaseUrl = CrmUrl;
        crm.ApiKey = CrmKey;
        crm.SaveAccountingConnection(DatabaseService.ConnectionBuilder(SqlServer, "SolrirexPlus", "SolrirexSQLLogin", "local", "SolrirexPlus", "1", 1));
        crm.InvoiceTitleCode = 1;
        crm.QuoteTitleCode = 4;
        crm.FactorWarehouseCode = "1";
        crm.SaveSettings();
        return crm;
    }
}

/// <summary>Tests that share the settings file and the stand-ins' records run one after another.</summary>
[CollectionDefinition(nameof(AccountingStandIns))]
public class AccountingCollection;
