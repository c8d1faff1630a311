using CyviTec.Model;
using EvveRen.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvveRen.Dialogs
{
    /// <summary>
    /// Lists the SQL Server names WindowsUtils.GetAsllServers finds; the one chosen with OK (or a
    /// double click) is in SelectedServer.
    /// </summary>
    public class FrmServerList : FrmKeyList
    {
        public string SelectedServer { get; set; }

        public FrmServerList() : base("lst_servers", "انتخاب سرور", 300) { }

        protected override Task<List<KeyValue>> Fetch() => WindowsUtils.GetAsllServers();

        protected override bool Choose(KeyValue item)
        {
            SelectedServer = item.Value;
            return true;
        }
    }
}
