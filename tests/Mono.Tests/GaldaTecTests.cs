/*
 * Checks one GaldaTec client call and one view-model property. LoadProductAsync runs against a
 * OneShotServer whose address is set as DalleVanURL through GlobalConstant.Init, and TitleType is
 * read for a KeyType value that has no name.
 */
using System.Threading.Tasks;
using GaldaTec.Services;
using GaldaTec.SupportHelper;
using GaldaTec.ViewModels.CRM;
using Xunit;

namespace Mono.Tests
{
    public class GaldaTecTests
    {
        [Fact]
        public async Task LoadProduct_ReadsEnvelopeFromDalleVanUrl()
        {
            using var server = new OneShotServer(200, "{\"HasError\":false,\"FetchData\":[{\"Id\":4,\"CName\":\"چای\"}]}");
            // Init sets a global base URL, so it has to run before the service call, and it stays
            // set for later tests.
            GlobalConstant.Init(new AllSettings { DalleVanURL = server.Url });
            var res = await ClientProductService.With().LoadProductAsync(5);
            Assert.False(res.HasError);
            Assert.Equal("چای", res.FetchData[0].CName);
            Assert.Equal("/api/v2/product/list/5", server.Request.RawUrl);
        }

        /// <summary>
        /// 0 is not a defined KeyType, so TitleType falls back to the number's text.
        /// </summary>
        [Fact]
        public void EnumTitle_UndefinedValueGivesNumber() =>
            Assert.Equal("0", new SchedulerView { KeyType = 0 }.TitleType);
    }
}
