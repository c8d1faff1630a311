// 004 EvveRen as a caller uses it: the databases of a server, an image put on S3, loaded back from its
// address and deleted, then the date picker and the mobile auth-code dialog.
using System.Drawing;
using System.Windows.Forms;
using EvveRen.Dialogs;
using EvveRen.Helper;

static class Program
{
    [STAThread]
    static void Main()
    {
        var sql = "127.0.0.1," + (Environment.GetEnvironmentVariable("ENTERPRISE_SQL_PORT") ?? "1433");
        var s3 = Environment.GetEnvironmentVariable("ENTERPRISE_S3_URL") ?? "http://127.0.0.1:5083";
        var app = Environment.GetEnvironmentVariable("ENTERPRISE_APP_URL") ?? "http://127.0.0.1:5082/";

        Console.WriteLine("databases: " + string.Join(", ", WindowsUtils.GetAllDatabases(sql, "sa", "sa").Result.Select(d => d.Key)));
        var storage = HelperAmazonAsync.With("secret", "access", s3);
        Console.WriteLine("versioning: " + storage.GetBucketVersioningAsync("dallevan").Result.FetchData);
        var url = storage.UploadImageFromBitmapAsync("dallevan", "example/logo.png", new Bitmap(64, 32)).Result.FetchData;
        Console.WriteLine($"uploaded {url}, loaded back: {ImageUtils.With().LoadImageFromUrl(url).Result.Size}");
        Console.WriteLine(storage.DeleteObjectHelper("dallevan", url).Result.ErrorMessage);

        using var picker = new FrmDataSelect();
        if (picker.ShowDialog() == DialogResult.OK)
            Console.WriteLine($"picked {picker.ShamsiDate} = {picker.MiladiDate}");
        Console.WriteLine($"the code the SMS brings: {app}standin/authcode/09121234567");
        using var auth = new FrmAuthCode("09121234567", app, "123457");
        Console.WriteLine("mobile verified: " + (auth.ShowDialog() == DialogResult.OK));
    }
}
