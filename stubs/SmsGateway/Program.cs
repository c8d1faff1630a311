// Stand-in for the SMS gateway's REST paths that 006 GalvaNo's SolrirexPayamakHelper calls:
// sendSms_OneToMany.php records one message per recipient (and prints it), getData.php answers the
// account's remaining credit and the messages it sent. In memory; each account starts with --credit (1000).
using System.Text.Json;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
int startCredit = int.TryParse(builder.Configuration["credit"], out var c) ? c : 1000;
var accounts = new Dictionary<string, Account>();
const string P = "/class/sms/restful/";

Account? Login(JsonElement body)
{
    var uname = body.TryGetProperty("uname", out var u) ? u.GetString() : null;
    if (string.IsNullOrEmpty(uname)) return null;
    lock (accounts) return accounts.TryGetValue(uname, out var a) ? a : accounts[uname] = new Account { Credit = startCredit };
}

app.MapPost(P + "sendSms_OneToMany.php", (JsonElement body) =>
{
    var account = Login(body);
    if (account == null) return Results.Json(new { status = "error", message = "uname is required" }, statusCode: 401);
    string from = body.GetProperty("from").GetString() ?? "", msg = body.GetProperty("msg").GetString() ?? "";
    var ids = new List<int>();
    lock (account)
        foreach (var to in body.GetProperty("to").EnumerateArray().Select(t => t.GetString() ?? ""))
        {
            var sms = new Sms(account.Sent.Count + 1, from, to, msg);
            account.Sent.Add(sms);
            account.Credit--;
            ids.Add(sms.Id);
            Console.WriteLine($"SMS {sms.Id} from {from} to {to}: {msg}");
        }
    return Results.Json(new { status = "OK", ids });
});

app.MapPost(P + "getData.php", (JsonElement body) =>
{
    var account = Login(body);
    if (account == null) return Results.Json(new { status = "error", message = "uname is required" }, statusCode: 401);
    lock (account) return Results.Json(new { status = "OK", credit = account.Credit, sent = account.Sent.ToList() });
});

app.Run();

class Account
{
    public int Credit;
    public List<Sms> Sent = [];
}

record Sms(int Id, string From, string To, string Msg);
