// 002 CalsaNor as a caller uses it: the product picker over the SolrirexPlus database; product 1001 counts as
// already synced, and the products ticked and confirmed come back.
using System.Windows.Forms;
using BravoFen.Model;
using CalsaNor;
using CalsaNor.Forms.Products;
using CalsaNor.Models.Products;

static class Program
{
    [STAThread]
    static void Main()
    {
        var sql = "127.0.0.1," + (Environment.GetEnvironmentVariable("ENTERPRISE_SQL_PORT") ?? "1433");
        CalsaNorConstants.AccountServiceWrapper.setConnection(new ConnectionStringModel(sql, "SolrirexPlus", "sa", "sa", "SolrirexPlus", "1403", 1));
        using var picker = new FrmAccProductsSelection(new List<ItemSync> { new ItemSync { AccCode = "1001", ID = 7 } });
        if (picker.ShowDialog() == DialogResult.OK)
            foreach (var p in picker.ResultList) Console.WriteLine($"chosen: {p.Code} {p.Name}");
        else
            Console.WriteLine("nothing chosen");
    }
}
