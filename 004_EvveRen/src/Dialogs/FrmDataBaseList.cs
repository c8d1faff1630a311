using BravoFen.Model;
using BravoFen.Services;
using CyviTec.Model;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    /// <summary>
    /// Lists what DatabaseService.FetchFiscalYears returns for the software: the server's
    /// databases, or the fiscal years of a SolrirexPlus database. The chosen row's Value is in
    /// DbSelected; the "No" rows FetchFiscalYears uses for "nothing found" cannot be chosen.
    /// </summary>
    public class FrmDataBaseList : FrmKeyList
    {
        private readonly string _server, _user, _pass, _soft, _database;
        private readonly Label lbl_title = new Label { Dock = DockStyle.Top, Height = 32, Name = "lbl_title", TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public string DbSelected { get; set; }
        public string TitleForm { get => lbl_title.Text; set => lbl_title.Text = value; }

        public FrmDataBaseList(string server, string user, string pass, string soft) : this(server, user, pass, soft, "") { }

        public FrmDataBaseList(string server, string user, string pass, string soft, string database) : base("lst_items", "انتخاب بانک اطلاعاتی", 320)
        {
            Controls.Add(lbl_title);
            _server = server;
            _user = user;
            _pass = pass;
            _soft = soft;
            _database = database ?? "";
        }

        protected override Task<List<KeyValue>> Fetch() =>
            new DatabaseService(new ConnectionStringModel(_server, _database, _user, _pass, _soft, "", 0)).FetchFiscalYears(_server, _soft, _user, _pass, _database);

        protected override bool Choose(KeyValue item)
        {
            if (item.Value == "No")
                return false;
            DbSelected = item.Value;
            return true;
        }
    }
}
