// 005 GaldaTec as a caller uses it: a company's products, then a discount added, edited, listed and deleted.
using GaldaTec.Services;
using GaldaTec.SupportHelper;
using GaldaTec.ViewModels.Products;

GlobalConstant.Init(new AllSettings { DalleVanURL = Environment.GetEnvironmentVariable("ENTERPRISE_APP_URL") ?? "http://127.0.0.1:5082/" });
var service = ClientProductService.With();
var products = (await service.LoadProductAsync(1)).FetchData;
foreach (var p in products) Console.WriteLine($"product {p.Code} {p.CName} {p.Price_1:#,##0}");

var discount = new ProductDiscountInput { CID = 1, PID = products[0].Code.ToString(), AccId = "3001", DisValue = 5 };
discount.ID = (await service.AddProductsDiscountAsync(discount)).FetchData;
discount.DisValue = 7.5m;
await service.EditProductsDiscountAsync(discount);
foreach (var d in (await service.LoadProductsDiscountAsync(1)).FetchData)
    Console.WriteLine($"discount {d.ID}: {d.ProductName} for account {d.AccId}: {d.DisValue}%");
var deleted = await service.DeleteProductsDiscountAsync(discount.ID);
Console.WriteLine($"discount {deleted.FetchData} deleted; {(await service.LoadProductsDiscountAsync(1)).FetchData.Count} left");
