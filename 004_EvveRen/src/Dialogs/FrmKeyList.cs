using CyviTec.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    /// <summary>
    /// Lists by Key what Fetch returns once shown; OK (or a double click) on a row Choose takes
    /// closes with OK.
    /// </summary>
    public abstract class FrmKeyList : FrmBase
    {
        protected readonly ListBox lst_items = new ListBox();
        protected readonly Button btn_ok = new Button();

        protected FrmKeyList(string listName, string title, int height)
        {
            this.SuspendLayout();
            this.lst_items.Dock = DockStyle.Fill;
            // Without whole-row rounding, the docked list fills the space exactly.
            this.lst_items.IntegralHeight = false;
            this.lst_items.Name = listName;
            // A double click runs the OK handler, so Choose decides in both cases.
            this.lst_items.DoubleClick += new EventHandler(this.btn_ok_Click);
            this.btn_ok.Dock = DockStyle.Bottom;
            this.btn_ok.Height = 34;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Text = "انتخاب";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.AcceptButton = this.btn_ok;
            this.ClientSize = new Size(340, height);
            this.Controls.Add(this.lst_items);
            // Added after the filled list, the button docks first and takes the bottom strip.
            this.Controls.Add(this.btn_ok);
            this.Name = GetType().Name;
            this.RightToLeft = RightToLeft.Yes;
            this.Text = title;
            this.Load += new EventHandler(this.FrmKeyList_Load);
            this.ResumeLayout(false);
        }

        protected abstract Task<List<KeyValue>> Fetch();

        /// <summary>Takes the chosen row; false leaves the dialog open.</summary>
        protected abstract bool Choose(KeyValue item);

        /// <summary>
        /// The form is already on screen while Fetch runs; the list stays empty until it completes.
        /// Each load fetches again.
        /// </summary>
        private async void FrmKeyList_Load(object sender, EventArgs e)
        {
            UseWaitCursor = true;
            var items = await Fetch();
            UseWaitCursor = false;
            // DisplayMember is set before DataSource, so rows appear by Key from the first
            // binding.
            lst_items.DisplayMember = "Key";
            lst_items.DataSource = items;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With no row selected nothing happens. When Choose returns false, the dialog stays
            // open.
            if (lst_items.SelectedItem is KeyValue item && Choose(item))
                DialogResult = DialogResult.OK;
        }
    }
}
