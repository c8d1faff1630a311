// 003 CyviTec as a caller uses it: the location lists, an SMS auth code (create, then check) and a Shamsi date.
using System.Net.Http;
using CyviTec.Model;
using CyviTec.Service;
using CyviTec.Tools;
using CyviTec.WebService;

var server = Environment.GetEnvironmentVariable("ENTERPRISE_APP_URL") ?? "http://127.0.0.1:5082/";
ToolsService.ServerUrl = ToolsService.LocationsUrl = server;

var provinces = (await GlobalAPICall.With(server).Getlocation(1, 0)).FetchData;
Console.WriteLine("provinces: " + string.Join(", ", provinces.Select(p => p.Name)));
var cities = (await new ToolsService().GetLocations(2, provinces[1].ID)).FetchData;
Console.WriteLine($"cities of {provinces[1].Name}: " + string.Join(", ", cities.Select(c => c.Name)));

var tools = new ToolsService();
var sent = (await tools.CreateAuthCode(new AuthCode { MobilePhone = "09121234567", AppID = "123457" })).FetchData.message;
// The user types the code the SMS brought; the stand-in keeps it at standin/authcode/{mobile}.
sent.Code = await new HttpClient().GetStringAsync(server + "standin/authcode/" + sent.MobilePhone);
var check = (await tools.CheckAuthCode(sent)).FetchData;
Console.WriteLine($"auth code {sent.Code} for {sent.MobilePhone}: status {check.status} ({check.message})");
Console.WriteLine("today: " + DateUtils.GetShamsiDateDetils(DateTime.Now) + " = " + DateUtils.GetShamsiDate(DateTime.Now));
