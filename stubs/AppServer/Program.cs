// Stand-in for the product family's web server on 127.0.0.1: the paths the libraries (003, 005, 006)
// and EvroNex's mobile-app services call. Each group of paths lives in its own Routes.*.cs file.
using AppServer;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
Routes.MapAll(app);
app.Run();

namespace AppServer
{
    static partial class Routes
    {
        public static void MapAll(WebApplication app)
        {
            MapTools(app);
            MapHesab(app);
            MapDalleVan(app);
        }

        /// <summary>api/Tools, api/v1/utils/location, api/v2/product... of 003, 004 and 005 (Routes.Tools.cs).</summary>
        static partial void MapTools(WebApplication app);

        /// <summary>api/hesab, api/v1/Agent, api/v1/Media, api/v2/media of 006's dialogs (Routes.Hesab.cs).</summary>
        static partial void MapHesab(WebApplication app);

        /// <summary>The mobile-app (DalleVan) server's paths (Routes.DalleVan.cs).</summary>
        static partial void MapDalleVan(WebApplication app);
    }
}
