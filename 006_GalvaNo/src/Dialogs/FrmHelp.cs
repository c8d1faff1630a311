using EvveRen.Helper;
using GalvaNo.DevExpressBase;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaNo.Dialogs
{
    /// <summary>
    /// Opens the help page in the browser and keeps its link on screen to open it again.
    /// </summary>
    public class FrmHelp : JJDevBaseForm
    {
        private readonly string _url;
        private LinkLabel link_help;

        public FrmHelp(string url)
        {
            _url = url;
            link_help = new LinkLabel { Dock = DockStyle.Fill, Text = url, TextAlign = ContentAlignment.MiddleCenter };
            link_help.LinkClicked += (s, e) => WindowsUtils.OpenBrowserLink(_url);
            Controls.Add(link_help);
            ClientSize = new Size(420, 80);
            Text = "راهنما";
            Load += (s, e) => WindowsUtils.OpenBrowserLink(_url);
        }
    }
}
