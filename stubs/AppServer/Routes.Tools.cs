// Paths of 003 CyviTec (GlobalAPICall, ToolsService), 004 FrmAuthCode, 006 FrmRegister/FrmLocate and
// 005 ClientProductService: the SMS auth-code service, the location tables, the plan list, a company's
// products and their per-account discounts. Auth codes and discounts are kept from what callers send;
// locations, plans and products are a small seed (the server's own tables).
using System.Collections.Concurrent;
using CyviTec.Model;
using GaldaTec.ViewModels;
using GaldaTec.ViewModels.Products;
using Newtonsoft.Json;

namespace AppServer
{
    static partial class Routes
    {
        static partial void MapTools(WebApplication app)
        {
            var codes = new ConcurrentDictionary<int, AuthCode>();
            var discounts = new ConcurrentDictionary<int, ProductDiscountInput>();
            int lastCode = 0, lastDiscount = 0;

            // The code goes out by SMS; here it is kept and printed, and /standin/authcode/{mobile} gives the last one.
            app.MapPost("/api/Tools/CreateAuthCode", async (HttpRequest r) =>
            {
                var sent = await ToolsRead<AuthCode>(r);
                if (string.IsNullOrWhiteSpace(sent?.MobilePhone))
                    return ToolsJson(new LegacyResponseT<AuthCode> { status = 1, errorMessage = "شماره موبایل وارد نشده است" });
                var kept = new AuthCode
                {
                    ID = Interlocked.Increment(ref lastCode), MobilePhone = sent.MobilePhone, AppID = sent.AppID,
                    ReferralCode = sent.ReferralCode, Code = Random.Shared.Next(100000, 1000000).ToString(),
                    DateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                };
                codes[kept.ID] = kept;
                Console.WriteLine($"auth code {kept.Code} to {kept.MobilePhone} (id {kept.ID}, app {kept.AppID})");
                return ToolsJson(new LegacyResponseT<AuthCode> { status = 0, message = new AuthCode { ID = kept.ID, MobilePhone = kept.MobilePhone, AppID = kept.AppID } });
            });
            app.MapGet("/standin/authcode/{mobile}", (string mobile) =>
                codes.Values.Where(c => c.MobilePhone == mobile).OrderBy(c => c.ID).LastOrDefault()?.Code is { } code ? Results.Text(code) : Results.NotFound());
            app.MapGet("/api/Tools/CheckAuthCode/{id:int}/{code}/{mobile}", (int id, string code, string mobile) =>
                codes.TryGetValue(id, out var kept) && kept.Code == code && kept.MobilePhone == mobile
                    ? ToolsJson(new LegacyResponse { status = 0, message = "کد تایید شد" })
                    : ToolsJson(new LegacyResponse { status = 1, message = "کد وارد شده صحیح نیست" }));

            // Level -1 asks for one location by id (parent holds the id) and answers a ResponseApi, as ToolsService reads it.
            app.MapGet("/api/Tools/GetLocation/{level:int}/{parent:int}", (int level, int parent) =>
            {
                if (level == -1)
                    return ToolsLocations.FirstOrDefault(l => l.ID == parent) is { } one
                        ? ToolsJson(new ResponseApi<LocateView> { FetchData = one })
                        : Results.NotFound();
                var list = ToolsLocations.Where(l => l.lvl == level && (l.Parent ?? 0) == parent).ToList();
                return ToolsJson(new LegacyResponse { status = 0, message = JsonConvert.SerializeObject(list) });
            });
            // id > 0 picks that location; otherwise the level's locations under parent.
            app.MapGet("/api/v1/utils/location/{id:int}/{parent:int}/{level:int}", (int id, int parent, int level) =>
            {
                var list = ToolsLocations.Where(l => id > 0 ? l.ID == id : l.lvl == level && (l.Parent ?? 0) == parent).ToList();
                return ToolsJson(new ResponseApi<List<LocateView>> { FetchData = list, Total = list.Count });
            });

            // 0 gives every plan and add-on; another id gives that one.
            app.MapGet("/api/Tools/GetPAProducts/{id:int}", (int id) =>
                ToolsJson(new LegacyResponse { status = 0, message = JsonConvert.SerializeObject(ToolsPlans.Where(p => id == 0 || p.ID == id)) }));

            app.MapGet("/api/v2/product/list/{cid:int}", (int cid) =>
            {
                var list = ToolsProducts.Where(p => p.CID == cid).ToList();
                return ToolsJson(new ResponseApi<List<ProductView>> { FetchData = list, Total = list.Count });
            });

            ProductDiscountView View(ProductDiscountInput d) => new ProductDiscountView
            {
                ID = d.ID, CID = d.CID, PID = d.PID, AccId = d.AccId, DisValue = d.DisValue,
                ProductName = ToolsProducts.FirstOrDefault(p => p.CID == d.CID && p.Code?.ToString() == d.PID)?.CName
            };
            int Add(ProductDiscountInput d)
            {
                d.ID = Interlocked.Increment(ref lastDiscount);
                discounts[d.ID] = d;
                return d.ID;
            }
            app.MapGet("/api/v2/productdiscount/list/{cid:int}", (int cid) =>
            {
                var list = discounts.Values.Where(d => d.CID == cid).OrderBy(d => d.ID).Select(View).ToList();
                return ToolsJson(new ResponseApi<List<ProductDiscountView>> { FetchData = list, Total = list.Count });
            });
            app.MapPost("/api/v2/productdiscount/add", async (HttpRequest r) =>
                ToolsJson(new ResponseApi<int> { FetchData = Add(await ToolsRead<ProductDiscountInput>(r)) }));
            app.MapPost("/api/v2/productdiscount/list/add", async (HttpRequest r) =>
            {
                var list = await ToolsRead<List<ProductDiscountInput>>(r);
                list.ForEach(d => Add(d));
                return ToolsJson(new ResponseApi<int> { FetchData = list.Count });
            });
            app.MapPut("/api/v2/productdiscount/edit", async (HttpRequest r) =>
            {
                var d = await ToolsRead<ProductDiscountInput>(r);
                if (!discounts.ContainsKey(d.ID))
                    return ToolsJson(new ResponseApi<int> { HasError = true, Code = 404, ErrorMessage = "تخفیف پیدا نشد" });
                discounts[d.ID] = d;
                return ToolsJson(new ResponseApi<int> { FetchData = d.ID });
            });
            app.MapDelete("/api/v2/productdiscount/delete/{id:int}", (int id) =>
                discounts.TryRemove(id, out _)
                    ? ToolsJson(new ResponseApi<int> { FetchData = id })
                    : ToolsJson(new ResponseApi<int> { HasError = true, Code = 404, ErrorMessage = "تخفیف پیدا نشد" }));
        }

        static IResult ToolsJson(object body) => Results.Text(JsonConvert.SerializeObject(body), "application/json");

        static async Task<T> ToolsRead<T>(HttpRequest r) =>
            JsonConvert.DeserializeObject<T>(await new StreamReader(r.Body).ReadToEndAsync())!;

        static readonly List<LocateView> ToolsLocations = new()
        {
            new() { ID = 1, Name = "تهران", GlobalCode = "23", lvl = 1, Parent = 0, Published = 1, Summery = "23" },
            new() { ID = 2, Name = "اصفهان", GlobalCode = "10", lvl = 1, Parent = 0, Published = 1, Summery = "10" },
            new() { ID = 3, Name = "فارس", GlobalCode = "17", lvl = 1, Parent = 0, Published = 1, Summery = "17" },
            new() { ID = 11, Name = "تهران", GlobalCode = "2301", lvl = 2, Parent = 1, Published = 1, Summery = "2301" },
            new() { ID = 12, Name = "شمیرانات", GlobalCode = "2302", lvl = 2, Parent = 1, Published = 1, Summery = "2302" },
            new() { ID = 21, Name = "اصفهان", GlobalCode = "1001", lvl = 2, Parent = 2, Published = 1, Summery = "1001" },
            new() { ID = 22, Name = "کاشان", GlobalCode = "1002", lvl = 2, Parent = 2, Published = 1, Summery = "1002" },
            new() { ID = 31, Name = "شیراز", GlobalCode = "1701", lvl = 2, Parent = 3, Published = 1, Summery = "1701" },
            new() { ID = 111, Name = "منطقه ۱", GlobalCode = "230101", lvl = 3, Parent = 11, Published = 1, Summery = "230101" },
        };

        // Plans have Parent "0" and name the accounting packages they serve; add-ons name the plan ids they extend.
        static readonly List<PAProducts> ToolsPlans = new()
        {
            ToolsPlan(1, "101", "نسخه داشبورد", "D", "0", 0, 0, "{\"D\":1}", "SolrirexPlus,Solrirex,Prireren"),
            ToolsPlan(16, "102", "نسخه طلایی", "G", "0", 12000000, 2000000, "{\"D\":1,\"M\":1,\"V\":2,\"C\":500,\"R\":1,\"U\":1,\"O\":1}", "Solrirex,Prireren"),
            ToolsPlan(25, "103", "نسخه طلایی پارسیان پلاس", "G", "0", 15000000, 2000000, "{\"D\":1,\"M\":1,\"V\":2,\"C\":500,\"R\":1,\"U\":1,\"O\":1}", "SolrirexPlus"),
            ToolsPlan(30, "104", "نسخه محیطی", "L", "0", 9000000, 0, "{\"D\":1,\"M\":1,\"G\":2,\"K\":1,\"E\":1}", "SolrirexPlus,Solrirex,Prireren"),
            ToolsPlan(107, "107", "داشبورد اضافه", "A", "16,25,30", 1000000, 0, null, ""),
            ToolsPlan(108, "108", "مدیر اضافه", "A", "16,25,30", 2000000, 200000, null, ""),
            ToolsPlan(109, "109", "ویزیتور اضافه", "A", "16,25", 1500000, 0, null, ""),
            ToolsPlan(110, "110", "کاربر اضافه", "A", "16,25", 1000000, 0, null, ""),
            ToolsPlan(111, "111", "راننده اضافه", "A", "16,25", 800000, 0, null, ""),
            ToolsPlan(114, "114", "گارسون اضافه", "A", "30", 700000, 0, null, ""),
            ToolsPlan(118, "118", "کیوسک اضافه", "A", "30", 3000000, 0, null, ""),
            ToolsPlan(122, "122", "منوی اضافه", "A", "30", 500000, 0, null, ""),
        };

        static PAProducts ToolsPlan(int id, string code, string name, string type, string parent, double price, double discount, string? users, string soft) => new()
        {
            ID = id, Code = code, Name = name, Type = type, Parent = parent, CPrice = price, CDiscount = discount, APrice = price,
            VatPercent = 10, DefaultUsers = users, SerialSoft = soft, Status = true, Features = name, Des = name
        };

        static readonly List<ProductView> ToolsProducts = new()
        {
            new() { Id = 1, CID = 1, Code = 1001, GroupCode = 10, CName = "چای ۵۰۰ گرمی", UnitName_1 = "بسته", Price_1 = 1200000, IsActive = true },
            new() { Id = 2, CID = 1, Code = 1002, GroupCode = 10, CName = "قهوه ۲۵۰ گرمی", UnitName_1 = "بسته", Price_1 = 2500000, IsActive = true },
            new() { Id = 3, CID = 1, Code = 2001, GroupCode = 20, CName = "شکر ۱ کیلویی", UnitName_1 = "کیسه", Price_1 = 650000, IsActive = true },
            new() { Id = 4, CID = 2, Code = 1001, GroupCode = 10, CName = "برنج ۱۰ کیلویی", UnitName_1 = "کیسه", Price_1 = 9800000, IsActive = true },
        };
    }
}
