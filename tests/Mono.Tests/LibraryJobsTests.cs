/*
 * Checks CyviTec's ToolsService and GlobalAPICall and GaldaTec's ClientProductService against an
 * application server at App. The constructor runs before each test and points the static
 * ToolsService URLs and GlobalConstant at that server, so a test that redirects LocationsUrl
 * affects no later test. Auth codes, location lookups, the product list and the discount
 * add-edit-list-delete cycle are all exercised through real HTTP calls.
 */
using System.Net.Http;
using CyviTec.Model;
using CyviTec.Service;
using CyviTec.WebService;
using GaldaTec.Services;
using GaldaTec.SupportHelper;
using GaldaTec.ViewModels.Products;
using Xunit;

namespace Mono.Tests;

/// <summary>003 CyviTec's tools calls and 005 GaldaTec's product service against the AppServer stand-in.</summary>
public class LibraryJobsTests
{
    /// <summary>
    /// The server URL comes from ENTERPRISE_APP_URL when set, and otherwise from a fixed loopback
    /// address.
    /// </summary>
    internal static readonly string App = Environment.GetEnvironmentVariable("ENTERPRISE_APP_URL") ?? "http://127.0.0.1:5082/";

    /// <summary>The last code the stand-in sent by SMS to mobile.</summary>
    internal static string SentCode(string mobile) =>
        Task.Run(() => new HttpClient().GetStringAsync(App + "standin/authcode/" + mobile)).Result;

    public LibraryJobsTests()
    {
        // ToolsService holds its URLs statically, so they are reassigned here before each test.
        ToolsService.ServerUrl = ToolsService.LocationsUrl = App;
        GlobalConstant.Init(new AllSettings { DalleVanURL = App });
    }

    [Fact]
    public async Task ToolsService_AuthCode_AcceptsOnlyTheCodeSent()
    {
        var tools = new ToolsService();
        // Every number and code goes to the server, which accepts only the code it sent.
        foreach (var mobile in new[] { "09121110001", "09120000002" })
        {
            var created = await tools.CreateAuthCode(new AuthCode { MobilePhone = mobile, AppID = "123457", ReferralCode = "R1" });
            Assert.False(created.HasError);
            Assert.Equal("R1", created.FetchData.message.ReferralCode);
            // A made-up code must be refused with status 1, and the code fetched from the server
            // must then pass with status 0.
            var check = new AuthCode { ID = created.FetchData.message.ID, MobilePhone = mobile, Code = "654312" };
            Assert.Equal(1, (await tools.CheckAuthCode(check)).FetchData.status);
            check.Code = SentCode(mobile);
            Assert.Equal(0, (await tools.CheckAuthCode(check)).FetchData.status);
        }
        // A refusal carries no code back.
        Assert.Equal(1, (await tools.CreateAuthCode(new AuthCode { MobilePhone = "" })).FetchData.status);
    }

    [Fact]
    public async Task Locations_ProvincesThenCitiesThroughEachPath()
    {
        var api = GlobalAPICall.With(App);
        // Provinces are found by name, then the cities under the province come back both from the
        // direct API and through ToolsService in the same order, and a single city can be fetched
        // by its id.
        var provinces = (await api.Getlocation(1, 0)).FetchData;
        Assert.Contains(provinces, p => p.Name == "اصفهان");
        var isfahan = provinces.First(p => p.Name == "اصفهان").ID;
        var cities = (await api.Getlocation(0, isfahan, 2)).FetchData.Select(c => c.Name).ToList();
        Assert.Equal(new[] { "اصفهان", "کاشان" }, cities);
        var tools = new ToolsService();
        var viaTools = (await tools.GetLocations(2, isfahan)).FetchData;
        Assert.Equal(cities, viaTools.Select(c => c.Name));
        Assert.Equal("کاشان", (await tools.GetLocations(viaTools[1].ID)).FetchData.Name);
    }

    [Fact]
    public async Task Locations_UnreachableServerGivesNotFoundItem()
    {
        // A free port has no listener, so the call fails and ToolsService returns a single
        // not-found item with HasError set, while GlobalAPICall reports only the error.
        ToolsService.LocationsUrl = $"http://127.0.0.1:{OneShotServer.FreePort()}/";
        var res = await new ToolsService().GetLocations(1, 0);
        Assert.True(res.HasError);
        Assert.Equal("پیدا نشد", res.FetchData.Single().Name);
        Assert.True((await GlobalAPICall.With(ToolsService.LocationsUrl).Getlocation(1, 0)).HasError);
    }

    [Fact]
    public async Task Products_ListOfOneCompany_AndNoCompanyRefusedLocally()
    {
        // Every product in the list must belong to company 1; company 0 is refused with a message.
        var res = await ClientProductService.With().LoadProductAsync(1);
        Assert.False(res.HasError);
        Assert.Contains(res.FetchData, p => p.Code == 1001 && p.CName == "چای ۵۰۰ گرمی");
        Assert.All(res.FetchData, p => Assert.Equal(1, p.CID));
        Assert.Equal("شرکت انتخاب نشده است", (await ClientProductService.With().LoadProductAsync(0)).ErrorMessage);
    }

    [Fact]
    public async Task Discounts_AddEditListDelete()
    {
        var svc = ClientProductService.With();
        // Adding one discount returns its id, and adding a list returns the count added.
        var id = (await svc.AddProductsDiscountAsync(new ProductDiscountInput { CID = 1, PID = "1002", AccId = "3001", DisValue = 5 })).FetchData;
        var two = new List<ProductDiscountInput> { new() { CID = 1, PID = "1001", AccId = "3002", DisValue = 3 }, new() { CID = 1, PID = "2001", AccId = "3002", DisValue = 4 } };
        Assert.Equal(2, (await svc.AddProductsDiscountLiastAsync(two)).FetchData);
        Assert.False((await svc.EditProductsDiscountAsync(new ProductDiscountInput { ID = id, CID = 1, PID = "1002", AccId = "3001", DisValue = 7.5m })).HasError);
        var edited = (await svc.LoadProductsDiscountAsync(1)).FetchData.Single(d => d.ID == id);
        Assert.Equal(7.5m, edited.DisValue);
        Assert.Equal("قهوه ۲۵۰ گرمی", edited.ProductName);
        // Deleting returns the id, the list no longer holds it, and deleting it a second time
        // reports an error.
        Assert.Equal(id, (await svc.DeleteProductsDiscountAsync(id)).FetchData);
        Assert.DoesNotContain((await svc.LoadProductsDiscountAsync(1)).FetchData, d => d.ID == id);
        Assert.True((await svc.DeleteProductsDiscountAsync(id)).HasError);
    }
}
