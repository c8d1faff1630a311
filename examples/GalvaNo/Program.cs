// 006 GalvaNo as a caller uses it: an SMS goes out through the gateway and its data is read, the server is chosen
// and tested, a SolrirexPlus customer signs up for a plan (the mobile number verified by SMS code), and the new
// account's limits are checked for one access code.
using System.Windows.Forms;
using CyviTec.Model;
using GalvaNo.Dialogs;
using GalvaNo.Helper;

static class Program
{
    [STAThread]
    static void Main()
    {
        var app = Environment.GetEnvironmentVariable("ENTERPRISE_APP_URL") ?? "http://127.0.0.1:5082/";
        FrmSetServer.PresetServer = app;
        SolrirexPayamakHelper.GatewayUrl = Environment.GetEnvironmentVariable("ENTERPRISE_SMS_URL") ?? "http://127.0.0.1:5084/";

        var sms = SolrirexPayamakHelper.SendSms("user", "pass", "", "خوش آمدید", "09121234567").Result;
        Console.WriteLine("sms: " + (sms.HasError ? sms.ErrorMessage : sms.FetchData));
        Console.WriteLine("gateway: " + SolrirexPayamakHelper.CheckCreadit("user", "pass").Result.FetchData);

        using var setServer = new FrmSetServer(app);
        if (setServer.ShowDialog() != DialogResult.OK) return;
        Console.WriteLine("server: " + setServer.SelectedServerAddress);
        Console.WriteLine($"the code the SMS brings: {app}standin/authcode/<mobile>");
        using var register = new FrmRegister(setServer.SelectedServerAddress, new List<KeyValue>(), accName: "SolrirexPlus");
        if (register.ShowDialog() == DialogResult.OK)
        {
            Console.WriteLine($"signed up: {register.Admin.UserName} ({register.Admin.Type})");
            var access = LimitsAccess.CheckAccess(502, 1, LimitsAccess.MessageAccess, register.Admin.LimitsS);
            Console.WriteLine($"access 502: {access.Access} (value {access.Value})");
        }
    }
}
