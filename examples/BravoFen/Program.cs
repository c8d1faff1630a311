using BravoFen.Model;
using BravoFen.Services;

// SolrirexPlus database on the SQL Server stand-in (ENTERPRISE_SQL_SERVER / ENTERPRISE_SQL_PORT), fiscal year 1.
var port = Environment.GetEnvironmentVariable("ENTERPRISE_SQL_PORT") ?? "1433";
var server = (Environment.GetEnvironmentVariable("ENTERPRISE_SQL_SERVER") ?? "127.0.0.1") + (port == "1433" ? "" : "," + port);
var db = new ConnectionStringModel(server, "SolrirexPlus", "sa", "sa", "SolrirexPlus", "1", 1);

Console.WriteLine("Connection test: " + await DatabaseService.With(db).TestConnect());
var factors = FactorService.With(db);
var sales = (await factors.FetchFactorListAsync("1403/01/01", "1403/12/29", new[] { 1 })).Response;
foreach (var f in sales)
    Console.WriteLine($"Sale {f.FactorNumber}  {f.FactorDate}  {f.AccountName}  {f.Total:N0}");
var havale = (await factors.FetchHavaleAsync(1)).Response;
Console.WriteLine($"Havale {havale.HavaleNo} of {havale.HavaleDate}, driver {havale.Driver.Name} {havale.Driver.Mobile}:");
foreach (var f in havale.Factors)
    Console.WriteLine($"  sale {f.Head.FactorNumber} to {f.Customer?.Name}: " + string.Join(", ", f.Rows.Select(r => $"{r.ProductName} x{r.Count:0.##}")));
