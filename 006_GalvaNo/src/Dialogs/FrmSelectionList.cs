using CyviTec.Model;
using GalvaNo.DevExpressBase;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GalvaNo.Dialogs
{
    /// <summary>
    /// Lists the items by Name, ticked or selected as their Selected flag says. OK gives the
    /// chosen item in SelectedItem, or the ticked ones in SelectedItemList when multiSelect.
    /// showCode puts each Code before its Name; a non-empty filter lists only names holding it.
    /// </summary>
    public class FrmSelectionList : JJDevBaseForm
    {
        private readonly List<SelectionList> _items;
        private CheckedListBox lst_items;

        public SelectionList SelectedItem { get; set; }
        public List<SelectionList> SelectedItemList { get; set; } = new List<SelectionList>();

        public FrmSelectionList(string title, List<SelectionList> items, bool multiSelect, bool showCode, string filter)
        {
            Text = title;
            _items = items.Where(x => string.IsNullOrEmpty(filter) || (x.Name ?? "").Contains(filter)).ToList();
            lst_items = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = multiSelect, IntegralHeight = false };
            foreach (var item in _items)
            {
                int i = lst_items.Items.Add(showCode ? item.Code + " - " + item.Name : item.Name, multiSelect && item.Selected);
                if (!multiSelect && item.Selected)
                    lst_items.SelectedIndex = i;
            }
            var btn_ok = new Button { Dock = DockStyle.Bottom, Height = 34, Text = "تایید" };
            btn_ok.Click += (s, e) =>
            {
                SelectedItemList = lst_items.CheckedIndices.Cast<int>().Select(i => _items[i]).ToList();
                SelectedItem = lst_items.SelectedIndex >= 0 ? _items[lst_items.SelectedIndex] : SelectedItemList.FirstOrDefault();
                if (multiSelect || SelectedItem != null)
                    DialogResult = DialogResult.OK;
            };
            if (!multiSelect)
                lst_items.DoubleClick += (s, e) => btn_ok.PerformClick();
            Controls.Add(lst_items);
            Controls.Add(btn_ok);
            ClientSize = new Size(320, 300);
            RightToLeft = RightToLeft.Yes;
        }
    }
}
