using System.Text.Json;
using BravoFen.Domains.Accounts;
using BravoFen.Domains.Products;
using EvroNex.Core;
using EvroNex.Core.Accounting;
using EvroNex.Core.Settings;
using Xunit;
using static Core.Tests.AccountingStandIns;

namespace Core.Tests;

/// <summary>The rules EvroNex.Core's settings, CRM and update jobs rest on.</summary>
[Collection(nameof(AccountingStandIns))]
public class AccountingRulesTests
{
    [Fact]
    public void SettingsStore_RoundTripsTheSettings_GivesDefaultsWithoutAFile_AndRejectsABrokenOne()
    {
        // Called only for its side effect of saving the CRM key and the SolrirexPlus settings,
        // which the loaded values below must hold.
        Service();
        var store = new AppSettingsStore();
        var settings = store.Load();
        settings.Accounting.SyncedProductGroupCodes = ["1", "2"];
        settings.CallerId.LineExtensions[2] = "102";
        settings.Shell.StartMinimizedToTray = true;
        store.Save(settings);

        // A new store proves that the values came from the file and not from the instance that
        // saved them.
        var loaded = new AppSettingsStore().Load();
        Assert.Equal((CrmKey, "SolrirexPlus", "102", true), (loaded.Crm.ApiKey, loaded.Accounting.Software, loaded.CallerId.ExtensionForLine(2), loaded.Shell.StartMinimizedToTray));
        Assert.Equal(["1", "2"], loaded.Accounting.SyncedProductGroupCodes);

        // With no file, Load gives defaults, here the CRM's default base URL. A truncated JSON
        // file must throw instead of giving defaults, and the file is then removed so later tests
        // start without it.
        File.Delete(SettingsFile);
        Assert.Equal("https://crm.example/", new AppSettingsStore().Load().Crm.BaseUrl);
        File.WriteAllText(SettingsFile, "{ \"Crm\": ");
        Assert.ThrowsAny<JsonException>(() => new AppSettingsStore().Load());
        File.Delete(SettingsFile);
    }

    [Fact]
    public async Task CrmCalls_EndTheBusyState_AndAWrongKeyIsToldAsSuch()
    {
        var crm = Service();
        var events = new List<SyncProgressEventArgs>();
        // Events are collected so that the first and the last can be checked: a call must begin
        // busy and end not busy, also when it throws.
        crm.ProgressChanged += (_, e) => events.Add(e);
        await crm.FetchAllCustomerLookupAccCodesAsync();
        Assert.True(events.First().IsBusy);
        Assert.False(events.Last().IsBusy);

        crm.ApiKey = "wrong-key";
        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => crm.FetchDocumentLookupAsync(false));
        Assert.Equal("کلید API نامعتبر است یا ارسال نشده.", error.Message);
        Assert.False(events.Last().IsBusy);
    }

    [Fact]
    public void Groups_KeepAParentOnlyWhenItIsOnTheCrm_AndProductsCarryTheirGroupOnlyWhileGroupsAreSynced()
    {
        // Null, blank and "0" mean no parent, and other values are trimmed, so " 3 " gives "3".
        Assert.Equal([null, null, null, "3"], new[] { null, " ", "0", " 3 " }.Select(CrmAccountingMapper.ParentAccCode));

        var all = new List<Category>
        {
            new() { Code = "1", Name = "مواد غذایی", Parent = null },
            new() { Code = "2", Name = "لبنیات", Parent = "1" },
            new() { Code = "3", Name = "خدمات", Parent = "0" },
            new() { Code = "4", Name = "نان", Parent = "1" },
            new() { Code = "5", Name = "یتیم", Parent = "9" },
        };
        // Groups 2 to 5 are sent. With no codes known on the CRM, even group 2 gets no parent,
        // though its parent 1 is in the full list but not sent.
        var sent = CrmAccountingMapper.MapGroups(all.Skip(1), all, new HashSet<string>());
        Assert.Equal([null, null, null, null], sent.Select(g => g.ParentAccCode));
        // With "1" and "9" on the CRM, groups 2 and 4 keep parent 1, and 3's "0" stays no parent.
        // Group 5 gets none even though "9" is in the set; no group 9 exists in the full list.
        Assert.Equal(["1", null, "1", null], CrmAccountingMapper.MapGroups(all.Skip(1), all, new HashSet<string> { "1", "9" }).Select(g => g.ParentAccCode));
        // Here group 1 is sent with group 2, so 2 keeps parent 1 even with an empty CRM set.
        Assert.Equal("1", CrmAccountingMapper.MapGroups(all.Take(2), all, new HashSet<string>())[1].ParentAccCode);

        var milk = new Product { Code = " 1001 ", Name = "شیر", CatAccCode = "2", Active = 1 };
        Assert.Equal("2", CrmAccountingMapper.MapProducts([milk], withGroup: true).Single().CatAccCode);
        // The product with an empty code is dropped. Without groups, the mapped product's JSON has
        // no CatAccCode property at all, not even a null one.
        var withoutGroup = CrmAccountingMapper.MapProducts([milk, new Product { Code = "", Name = "بی‌کد" }], withGroup: false);
        Assert.Equal("1001", Assert.Single(withoutGroup).AccCode);
        Assert.DoesNotContain("CatAccCode", JsonSerializer.Serialize(withoutGroup[0]));
    }

    [Fact]
    public void Customers_CarryTheirGroupTitleAsCategory_OnlyWhenAsked()
    {
        var person = new Account { Code = "10-1-0-1", Name = "علی رضایی", MoeenName = "مشتریان", Active = true };
        // With true, the group title MoeenName goes out as Category; with false, the Newtonsoft
        // output must lack the property entirely.
        Assert.Contains("\"Category\":\"مشتریان\"", Newtonsoft.Json.JsonConvert.SerializeObject(CrmAccountingMapper.MapCustomers([person], true)));
        Assert.DoesNotContain("Category", Newtonsoft.Json.JsonConvert.SerializeObject(CrmAccountingMapper.MapCustomers([person], false)));
    }

    [Fact]
    public void ShamsiDisplay_ShowsGregorianTextInShamsi_AndLeavesOtherTextAsItIs()
    {
        // Gregorian dates become Shamsi, and a time is kept to the minute. Null becomes empty, and
        // text that is already Shamsi or is not a date comes back unchanged.
        Assert.Equal(
            ["", "1405/09/07", "1405/09/07 09:15", "1405/07/29", "فردا"],
            new[] { null, "2026-11-28", "2026-11-28T09:15:00", "1405/07/29", "فردا" }.Select(ShamsiDisplay.Format));
        // Format must read what InvariantDate.Stamp writes, so a stamped DateTime shows the same
        // as the ISO text above.
        Assert.Equal("1405/09/07 09:15", ShamsiDisplay.Format(InvariantDate.Stamp(new DateTime(2026, 11, 28, 9, 15, 0))));
    }

    [Fact]
    public async Task UpdateCheck_OffersOnlyANewerVersion_AndAFailedUpdaterDownloadIsReported()
    {
        var url = Environment.GetEnvironmentVariable("ENTERPRISE_UPDATE_URL") ?? "http://127.0.0.1:5081/";
        var root = Environment.GetEnvironmentVariable("ENTERPRISE_UPDATE_DIR") ?? Path.Combine(RepoRoot(), ".run", "update");
        var prefix = "core-tests-" + Guid.NewGuid().ToString("N") + "/";
        Directory.CreateDirectory(Path.Combine(root, prefix, "versions"));
        File.WriteAllText(Path.Combine(root, prefix, "versions", "EvroNex.txt"), "1.0.1");
        AppUpdateService.UpdateServerUrl = url + prefix;
        AppUpdateService.UpdaterDownloadUrl = url + prefix + "Downloads/Windows/Updater/";

        Assert.True((await AppUpdateService.CheckNowAsync("1.0.0")).UpdateAvailable);
        Assert.False((await AppUpdateService.CheckNowAsync("1.0.1")).UpdateAvailable);
        var error = await Assert.ThrowsAsync<InvalidOperationException>(AppUpdateService.InstallNewVersionAsync);
        Assert.StartsWith("دریافت فایل بروزرسانی ناموفق بود", error.Message);

        // A loopback address on port 1 is used so the check cannot connect. The check must report
        // no update with the connection message and must not throw.
        AppUpdateService.UpdateServerUrl = "http://127.0.0.1:1/";
        var unreachable = await AppUpdateService.CheckNowAsync(AppConstants.Version);
        Assert.Equal((false, "ارتباط با سرور بروزرسانی برقرار نشد."), (unreachable.UpdateAvailable, unreachable.Message));
    }

    private static string RepoRoot()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Enterprise.sln"))) root = Path.GetDirectoryName(root)!;
        return root;
    }
}
