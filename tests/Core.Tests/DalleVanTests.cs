/*
 * Exercises the mobile-app server's login, integration tokens and full sync through
 * DalleVanAuthService and DalleVanSyncService, built as the app builds them. Before each test, the
 * constructor saves the SolrirexPlus connection through AccountingStandIns.Service. It then builds
 * both services over one settings object and store and logs out. So each test starts logged out,
 * and syncing depends on the login the auth service holds.
 */
using System.Net.Http.Json;
using System.Text.Json;
using EvroNex.Core.DalleVan;
using EvroNex.Core.Settings;
using Xunit;

namespace Core.Tests;

/// <summary>
/// DalleVanAuthService and DalleVanSyncService as App.cs builds them, against the mobile-app server stand-in
/// (stubs/AppServer, ENTERPRISE_APP_URL) and the SolrirexPlus database on the SQL Server stand-in.
/// </summary>
public class DalleVanTests
{
    private static readonly string AppUrl = Environment.GetEnvironmentVariable("ENTERPRISE_APP_URL") ?? "http://127.0.0.1:5082/";
    private readonly DalleVanAuthService _auth;
    private readonly DalleVanSyncService _sync;

    /// <summary>The SolrirexPlus connection saved as the accounting page saves it, then the settings loaded as App.cs loads them, logged out.</summary>
    public DalleVanTests()
    {
        // Called for its side effect of saving the accounting connection that the sync reads its
        // rows from.
        AccountingStandIns.Service();
        var store = new AppSettingsStore();
        var settings = store.Load();
        _auth = new DalleVanAuthService(settings, store);
        _sync = new DalleVanSyncService(settings, store, _auth);
        // Clears any login an earlier test saved, so every test starts logged out.
        _auth.Logout();
    }

    [Fact]
    public async Task Login_WrongPasswordIsRefusedWithTheServersMessage_ThenLoginAndLogout()
    {
        // A wrong password must surface the server's own message and leave the state logged out.
        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => _auth.LoginAsync(AppUrl, "demo", "wrong"));
        Assert.Equal("نام کاربری یا کلمه عبور اشتباه است", error.Message);
        Assert.False(_auth.Current.IsLoggedIn);

        await _auth.LoginAsync(AppUrl, "demo", "demo-pass");
        Assert.True(_auth.Current.IsLoggedIn);
        Assert.Equal(("شرکت نمونه محلی", "A", AppUrl), (_auth.Current.CompanyName, _auth.Current.Status, _auth.Current.ServerUrl));

        _auth.Logout();
        Assert.False(_auth.Current.IsLoggedIn);
        // Once logged out, the sync is refused.
        await Assert.ThrowsAsync<InvalidOperationException>(_sync.SyncAllAsync);
    }

    [Fact]
    public async Task CrmTokens_IssueRevokesThePrevious_RevokeAndList()
    {
        await _auth.LoginAsync(AppUrl, "demo", "demo-pass");
        // Issuing a second token must revoke the first. The list then shows only the newest token
        // as active, and revoking it leaves it inactive too.
        await _auth.IssueCrmIntegrationTokenAsync();
        var first = _auth.Current.CrmIntegrationTokenJti;
        await _auth.IssueCrmIntegrationTokenAsync();
        var second = _auth.Current.CrmIntegrationTokenJti;
        Assert.StartsWith("dvi_", _auth.Current.CrmIntegrationToken);

        var tokens = await _auth.ListIntegrationTokensAsync();
        Assert.False(tokens.Single(t => t.Jti == first).IsActive);
        Assert.True(tokens.Single(t => t.Jti == second).IsActive);

        await _auth.RevokeIntegrationTokenAsync(second);
        Assert.False((await _auth.ListIntegrationTokensAsync()).Single(t => t.Jti == second).IsActive);
    }

    [Fact]
    public async Task SyncAll_SendsEachCode_KeepsItsStatus()
    {
        await _auth.LoginAsync(AppUrl, "demo", "demo-pass");
        var results = await _sync.SyncAllAsync();

        // The sync returns one result per supported code, in that order.
        Assert.Equal(DalleVanSyncService.SupportedCodes, results.Select(r => r.Code));
        using var http = new HttpClient { BaseAddress = new Uri(AppUrl) };
        // A separate client with the same access token reads what the server received for each
        // code. This way the row check does not rest on the sync service's own report.
        http.DefaultRequestHeaders.Authorization = new("Bearer", _auth.Current.AccessToken);
        foreach (var result in results)
        {
            // The stored status for each code must match the returned result.
            var status = _sync.LastStatus(result.Code)!;
            Assert.Equal((result.Ok, result.Message), (status.Ok, status.Message));
            Assert.True(result.Ok, result.Code + ": " + result.Message);
            var received = await http.GetFromJsonAsync<JsonElement>($"api/v2/sync/{result.Code}");
            Assert.True(received.GetProperty("FetchData").GetArrayLength() > 0, result.Code + " sent no rows");
        }
    }
}
