using EvveRen.Helper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    /// <summary>
    /// Lists the SQL Server names WindowsUtils.GetAsllServers finds; the one chosen with OK (or a
    /// double click) is in SelectedServer.
    /// </summary>
    public class FrmServerList : FrmBase
    {
        private ListBox lst_servers;
        private Button btn_ok;

        public string SelectedServer { get; set; }

        public FrmServerList()
        {
            InitializeComponent();
        }

        private async void FrmServerList_Load(object sender, EventArgs e)
        {
            UseWaitCursor = true;
            var servers = await WindowsUtils.GetAsllServers();
            UseWaitCursor = false;
            lst_servers.DisplayMember = "Key";
            lst_servers.DataSource = servers;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (lst_servers.SelectedItem is CyviTec.Model.KeyValue item)
            {
                SelectedServer = item.Value;
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.lst_servers = new ListBox();
            this.btn_ok = new Button();
            this.SuspendLayout();
            this.lst_servers.Dock = DockStyle.Fill;
            this.lst_servers.IntegralHeight = false;
            this.lst_servers.Name = "lst_servers";
            this.lst_servers.DoubleClick += new EventHandler(this.btn_ok_Click);
            this.btn_ok.Dock = DockStyle.Bottom;
            this.btn_ok.Height = 34;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Text = "انتخاب";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.AcceptButton = this.btn_ok;
            this.ClientSize = new Size(340, 300);
            this.Controls.Add(this.lst_servers);
            this.Controls.Add(this.btn_ok);
            this.Name = "FrmServerList";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "انتخاب سرور";
            this.Load += new EventHandler(this.FrmServerList_Load);
            this.ResumeLayout(false);
        }
    }
}
