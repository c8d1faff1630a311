using BravoFen.Services;
using EvroNex.Core.Accounting.Models.Api;
using EvroNex.Core.Settings;
using Xunit;
using static Core.Tests.AccountingStandIns;

namespace Core.Tests;

/// <summary>EvroNex's accounting and CRM pages' jobs, through CrmSyncService, against the CRM and SQL Server stand-ins.</summary>
[Collection(nameof(AccountingStandIns))]
public class AccountingJobsTests
{
    [Fact]
    public async Task ApiKeyPage_SaveAndTest_StoresTheTenant()
    {
        var crm = Service();
        var tenant = await crm.FetchTenantInfoAsync();
        // The check below loads a new store, so it proves that SaveTenant wrote the tenant to the
        // settings file and not only to the service.
        crm.SaveTenant(tenant);

        var saved = new AppSettingsStore().Load().Crm;
        Assert.Equal(("شرکت نمونه محلی", "active", CrmKey), (saved.TenantTitle, saved.TenantStatus, saved.ApiKey));
        Assert.Equal("شرکت نمونه محلی", crm.GetSavedTenant()!.Title);
    }

    [Fact]
    public async Task AccountingConnectionPage_TestsTheDatabase_LoadsItsLists_AndSaves()
    {
        var crm = Service();
        Assert.True(await crm.TestAccountingConnectionAsync());

        var conn = crm.GetAccountingConnection();
        // Each BravoFen service is opened with the connection the CRM service holds, so these
        // lists come from the database the test just reached.
        Assert.Contains((await AccService.With(conn).FetchAccUsersAsync()).Response, u => u.ID == 1);
        Assert.Contains((await FactorService.With(conn).FetchFactorTypes()).Response, t => t.Code == 4);
        Assert.Contains((await ProductService.With(conn).FetchStorehouse()).Response, s => s.Code == "1");
        var saved = new AppSettingsStore().Load().Accounting;
        Assert.Equal(("SolrirexPlus", SqlServer, 1, 4, "1"), (saved.Database, saved.Server, saved.InvoiceTitleCode, saved.QuoteTitleCode, saved.FactorWarehouseCode));
    }

    [Fact]
    public async Task CustomersPage_SendsThePersons_ThenPollsTheJob()
    {
        var crm = Service();
        var persons = await crm.FetchPersonsAsync();
        Assert.True((await crm.SendSelectedCustomersAsync(persons)).Ok);

        // The job's status is read by polling, and the polled status is also kept in the settings'
        // Customers section, as the next assertion shows.
        var polled = await crm.QueryCustomersJobAsync();
        Assert.Equal("completed", polled.Status);
        Assert.Equal("completed", new AppSettingsStore().Load().Accounting.Customers.LastStatus);
        // Subset and not Equal: the CRM may hold other customers' codes, so only the sent persons'
        // trimmed codes must appear.
        Assert.Subset(await crm.FetchAllCustomerLookupAccCodesAsync(), persons.Select(p => p.Code.Trim()).ToHashSet());
    }

    [Fact]
    public async Task CatalogPage_SendsGroupsThenProducts_AndRemembersTheGroups()
    {
        var crm = Service();
        crm.SyncProductGroups = true;
        var groups = await crm.FetchProductGroupsAsync();
        var products = await crm.FetchProductsAsync("");

        // The message must open with the groups' total, which has to equal the number of groups
        // fetched; afterwards the service must remember exactly the sent group codes.
        var result = await crm.SendCatalogAsync(groups, groups, products);

        Assert.True(result.Ok, result.Message);
        Assert.StartsWith($"گروه‌ها: موفق — کل {groups.Count}", result.Message);
        Assert.Equal(groups.Select(g => g.Code).ToHashSet(), crm.GetSyncedProductGroupCodes());
        Assert.Subset(await crm.FetchAllProductLookupAccCodesAsync(), products.Select(p => p.Code.Trim()).ToHashSet());
    }

    [Fact]
    public async Task OrdersPage_RegistersADocumentWithPickedCodes_WritesTheCodeBack_AndNeverTwice()
    {
        var crm = Service();
        var row = (await crm.FetchDocumentLookupAsync(false, true)).Single(d => d.DocumentNumber == "INV-1003");
        var doc = await crm.FetchDocumentDetailAsync(row.Id, false);
        Assert.True(doc.Customer!.Id > 0 && string.IsNullOrEmpty(doc.Customer.AccCode));
        var yogurt = doc.Items.Single(i => string.IsNullOrEmpty(i.ProductAccCode));

        // As the preview does: the product's code is set on the CRM, the customer's only picked for this document.
        await crm.SetProductAccountingCodeAsync(yogurt.ProductId, "1001");
        // The customer's code lives only in this override, keyed by document id. The product's
        // code was also set on the CRM just above, and the override repeats it for this document.
        var picked = new CrmDocumentAccCodeOverrides { CustomerAccCode = "10-1-0-2" };
        picked.ProductAccCodes[yogurt.ProductId] = "1001";
        var result = Assert.Single(await crm.RegisterDocumentsAsync([row.Id], false, new Dictionary<long, CrmDocumentAccCodeOverrides> { [row.Id] = picked }));

        Assert.True(result.Ok, result.Message);
        // After registering, the CRM lookup must show the code the registration returned, and the
        // product's code must read back from the detail.
        Assert.Equal(result.AccCode, (await crm.FetchDocumentLookupAsync(false, false)).Single(d => d.Id == row.Id).AccCode);
        Assert.Equal("1001", (await crm.FetchDocumentDetailAsync(row.Id, false)).Items.Single(i => i.ProductId == yogurt.ProductId).ProductAccCode);
        // The returned code is parsed as an int and used to read the new factor's rows from
        // accounting; the document's two items give two rows.
        Assert.Equal(2, (await FactorService.With(crm.GetAccountingConnection()).FetchRows(int.Parse(result.AccCode), 1))!.Count);

        // Registering the same document again, this time without overrides, must fail and name the
        // earlier code in its message.
        var again = Assert.Single(await crm.RegisterDocumentsAsync([row.Id], false));
        Assert.False(again.Ok);
        Assert.Contains("قبلاً با کد " + result.AccCode, again.Message);
    }

    [Fact]
    public async Task CrmToAccountingPage_LinksOneCustomer_AndCreatesAnotherInAccounting()
    {
        var crm = Service();
        var missing = await crm.FetchMissingAccCodeLookupAsync(false, default);
        var walkIn = missing.Single(c => c.Name == "مشتری حضوری");
        var shop = missing.Single(c => c.Name == "فروشگاه تازه");

        await crm.SetCustomerAccountingCodeAsync(walkIn.Id, "10-1-0-1");
        var group = (await crm.FetchPersonGroupsAsync()).Single(g => g.KolCode == 10);
        // This is checked first, so the creation below is known to add a new person and not to
        // match an existing one by name.
        Assert.False(await crm.PersonExistsInAccountingAsync(shop.Name!, ""));
        var code = await crm.CreateCustomerInAccountingAsync(shop.Id, group);

        Assert.Matches(@"^10-1-0-\d+$", code);
        Assert.Contains(await crm.FetchPersonsAsync(), p => p.Code.Trim() == code && p.Name == "فروشگاه تازه" && p.Mobile == "09125555555");
        // Once each customer has a code, neither one is listed as missing, and the service records
        // the group (10, 1) used for the new one.
        Assert.DoesNotContain(await crm.FetchMissingAccCodeLookupAsync(false, default), c => c.Id == walkIn.Id || c.Id == shop.Id);
        Assert.Equal((10, 1), crm.LastNewCustomerGroup);
    }
}
