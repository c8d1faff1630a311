/*
 * Drives the connection-settings control and its base form through the dialogs they open, and
 * checks what each dialog hands back. Each test hosts the control on a shown form and arms a timer
 * with When before the line that opens a modal dialog. The timer's ticks keep firing inside the
 * dialog's message loop, so they can find the dialog and press its button or read its list. The
 * asserts run after the opening call returns, and the host form is closed at the end.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using BravoFen.Model;
using BravoFen.Services;
using CyviTec.Model;
using EvveRen.Dialogs;
using EvveRen.Helper;
using GalvaNo.DevExpressBase;
using GalvaNo.UserControls;
using Xunit;

namespace Mono.Tests
{
    /// <summary>The dialogs the settings screen reaches through the connection control and its base form.</summary>
    [Collection("WinForms")]
    public class GalvaNoTests
    {
        /// <summary>Runs act on the first shown T once ready holds (polled while a modal loop runs); after 10 s it closes the form instead.</summary>
        static System.Windows.Forms.Timer When<T>(Func<T, bool> ready, Action<T> act) where T : Form
        {
            // Ticks every 50 ms, so the 10 s limit below allows roughly 200 polls.
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            var watch = Stopwatch.StartNew();
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                // Keeps waiting while no visible T exists, or while one exists but is not ready
                // and less than 10 s have passed; if no T is ever shown, the timer keeps ticking
                // until it is stopped.
                if (f == null || !(ready(f) || watch.ElapsedMilliseconds > 10000)) return;
                t.Stop();
                // ready is asked again here, so on a timeout tick where it has just turned true
                // the action still runs instead of the close.
                if (ready(f)) act(f); else f.Close();
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// Searches the whole control tree; if nothing matches, indexing [0] throws and the test
        /// fails at the lookup.
        /// </summary>
        static T Find<T>(Control c, string name) where T : Control => (T)c.Controls.Find(name, true)[0];

        /// <summary>
        /// Showing the host gives the control a form, so FindForm in each test returns the host to
        /// close.
        /// </summary>
        static DataBaseServerSettings Shown(string soft, string server = "")
        {
            var dbss = new DataBaseServerSettings { softName = soft, server = server, database = "", user = "", password = "", yearCode = "" };
            var host = new Form();
            host.Controls.Add(dbss);
            host.Show();
            return dbss;
        }

        [Fact]
        public void PasswordBox_AsksWithFrmInputPassAndKeepsTypedText()
        {
            var dbss = Shown("Solrirex");
            // The watcher is armed first because checking the box below does not return until the
            // password dialog has been answered.
            When<FrmInputPass>(_ => true, f => { Find<TextBox>(f, "txt_input").Text = "s3cret"; Find<Button>(f, "btn_ok").PerformClick(); });
            Find<CheckBox>(dbss, "check_passwordBank").Checked = true;
            Assert.Equal("s3cret", dbss.password);
            dbss.FindForm().Close();
        }

        [Fact]
        public void ServerButton_PutsTheServerChosenInFrmServerList()
        {
            // .Result blocks on the server listing; the test expects the dialog's OK, with no
            // selection change, to return this first key.
            var first = WindowsUtils.GetAsllServers().Result[0].Key;
            var dbss = Shown("Solrirex");
            When<FrmServerList>(f => Find<ListBox>(f, "lst_servers").Items.Count > 0, f => Find<Button>(f, "btn_ok").PerformClick());
            Find<Button>(dbss, "btn_loadservers").PerformClick();
            Assert.Equal(first, Find<Control>(dbss, "txt_serverdbname").Text);
            dbss.FindForm().Close();
        }

        [Fact]
        public void DatabaseButton_ListsWhatFetchFiscalYearsReturns()
        {
            // Asks the service directly for the expected keys; Assert.Equal below compares them in
            // order with the keys in the dialog's list.
            var expected = new DatabaseService(new ConnectionStringModel("127.0.0.1", "", "", "", "Solrirex", "", 0))
                .FetchFiscalYears("127.0.0.1", "Solrirex").Result.Select(x => x.Key);
            var dbss = Shown("Solrirex", "127.0.0.1");
            string[] listed = null;
            When<FrmDataBaseList>(f => Find<ListBox>(f, "lst_items").Items.Count > 0, f =>
            {
                listed = Find<ListBox>(f, "lst_items").Items.Cast<KeyValue>().Select(x => x.Key).ToArray();
                f.Close();
            });
            Find<Button>(dbss, "btn_loaddb").PerformClick();
            Assert.Equal(expected, listed);
            dbss.FindForm().Close();
        }

        [Fact]
        public void ChoosingSolrirexPlus_SetsItsInstanceAndFixedLogin()
        {
            var dbss = Shown("Solrirex");
            Find<DevExpress.XtraEditors.LookUpEdit>(dbss, "lookUpEdit1").EditValue = "SolrirexPlus";
            Assert.Equal("SolrirexPlus", dbss.softName);
            Assert.Equal("SolrirexSQLLogin", dbss.user);
            Assert.Equal(Environment.MachineName + "\\PARSIANSQL", Find<Control>(dbss, "txt_serverdbname").Text);
            dbss.FindForm().Close();
        }

        [Fact]
        public void Toast_ClosesItselfAfterItsInterval()
        {
            using var form = new JJDevBaseForm();
            var guard = When<FrmToast>(_ => false, null);
            var watch = Stopwatch.StartNew();
            form.Toast("ok", 300);
            guard.Stop();
            // The guard never acts and would only close the toast at 10 s, past the 4000 ms upper
            // bound, so passing means the toast closed on its own near its 300 ms interval.
            Assert.InRange(watch.ElapsedMilliseconds, 250, 4000);
        }

        [Fact]
        public void YesNoMessage_ReturnsTheButtonPressed()
        {
            using var form = new JJDevBaseForm();
            When<FrmDialog>(_ => true, f => f.Controls.Find("pnl_buttons", true)[0].Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.No).PerformClick());
            Assert.Equal(DialogResult.No, form.PMessageBoxYesNo("?"));
        }
    }
}
