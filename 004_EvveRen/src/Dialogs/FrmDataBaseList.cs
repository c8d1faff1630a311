using BravoFen.Model;
using BravoFen.Services;
using CyviTec.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    /// <summary>
    /// Lists what DatabaseService.FetchFiscalYears returns for the software: the server's
    /// databases, or the fiscal years of a SolrirexPlus database. The chosen row's Value is in
    /// DbSelected; the "No" rows FetchFiscalYears uses for "nothing found" cannot be chosen.
    /// </summary>
    public class FrmDataBaseList : FrmBase
    {
        private readonly string _server, _user, _pass, _soft, _database;
        private Label lbl_title;
        private ListBox lst_items;
        private Button btn_ok;

        public string DbSelected { get; set; }
        public string TitleForm { get => lbl_title.Text; set => lbl_title.Text = value; }

        public FrmDataBaseList(string server, string user, string pass, string soft) : this(server, user, pass, soft, "") { }

        public FrmDataBaseList(string server, string user, string pass, string soft, string database)
        {
            InitializeComponent();
            _server = server;
            _user = user;
            _pass = pass;
            _soft = soft;
            _database = database ?? "";
        }

        private async void FrmDataBaseList_Load(object sender, EventArgs e)
        {
            UseWaitCursor = true;
            var service = new DatabaseService(new ConnectionStringModel(_server, _database, _user, _pass, _soft, "", 0));
            var items = await service.FetchFiscalYears(_server, _soft, _user, _pass, _database);
            UseWaitCursor = false;
            lst_items.DisplayMember = "Key";
            lst_items.DataSource = items;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (lst_items.SelectedItem is KeyValue item && item.Value != "No")
            {
                DbSelected = item.Value;
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.lbl_title = new Label();
            this.lst_items = new ListBox();
            this.btn_ok = new Button();
            this.SuspendLayout();
            this.lbl_title.Dock = DockStyle.Top;
            this.lbl_title.Height = 32;
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.TextAlign = ContentAlignment.MiddleCenter;
            this.lst_items.Dock = DockStyle.Fill;
            this.lst_items.IntegralHeight = false;
            this.lst_items.Name = "lst_items";
            this.lst_items.DoubleClick += new EventHandler(this.btn_ok_Click);
            this.btn_ok.Dock = DockStyle.Bottom;
            this.btn_ok.Height = 34;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Text = "انتخاب";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.AcceptButton = this.btn_ok;
            this.ClientSize = new Size(340, 320);
            this.Controls.Add(this.lst_items);
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.btn_ok);
            this.Name = "FrmDataBaseList";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "انتخاب بانک اطلاعاتی";
            this.Load += new EventHandler(this.FrmDataBaseList_Load);
            this.ResumeLayout(false);
        }
    }
}
