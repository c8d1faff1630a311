/*
 * Fills a province combo from the location service on load, then fills the city combo for the
 * selected province. Each fill preselects the requested ID or else the first item. _loading is
 * raised while Fill sets a DataSource, so the province combo's SelectedIndexChanged handler does
 * not start a second city fetch during the load's own fill; the load handler fetches those cities
 * itself.
 */
using CyviTec.Model;
using CyviTec.WebService;
using GalvaNo.DevExpressBase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GalvaNo.Dialogs
{
    /// <summary>
    /// Picks a province, then one of its cities, from the web service's location lists (level 1
    /// provinces, level 2 cities of a province). stateId and cityId preselect; OK needs both.
    /// </summary>
    public class FrmLocate : JJDevBaseForm
    {
        private readonly int _stateId, _cityId;
        private readonly string _baseUrl;
        private ComboBox combo_state, combo_city;
        private bool _loading;

        public LocateView state { get; set; }
        public LocateView city { get; set; }

        public FrmLocate(int stateId, int cityId, string baseUrl)
        {
            _stateId = stateId;
            _cityId = cityId;
            _baseUrl = baseUrl;
            combo_state = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", Location = new Point(10, 10), Width = 300 };
            combo_city = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", Location = new Point(10, 45), Width = 300 };
            var btn_ok = new Button { Location = new Point(10, 82), Size = new Size(300, 32), Text = "تایید" };
            btn_ok.Click += (s, e) =>
            {
                state = combo_state.SelectedItem as LocateView;
                city = combo_city.SelectedItem as LocateView;
                // OK leaves the dialog open until both combos have a selection; an empty or failed
                // list leaves its combo without one.
                if (state != null && city != null)
                    DialogResult = DialogResult.OK;
            };
            combo_state.SelectedIndexChanged += async (s, e) =>
            {
                // Each later province change fetches cities again, still preselecting _cityId if
                // the new province contains it.
                if (!_loading && combo_state.SelectedItem is LocateView st)
                    await Fill(combo_city, 2, st.ID, _cityId);
            };
            Controls.AddRange(new Control[] { combo_state, combo_city, btn_ok });
            ClientSize = new Size(320, 124);
            RightToLeft = RightToLeft.Yes;
            Text = "استان و شهر";
            Load += async (s, e) =>
            {
                await Fill(combo_state, 1, 0, _stateId);
                if (combo_state.SelectedItem is LocateView st)
                    await Fill(combo_city, 2, st.ID, _cityId);
            };
        }

        private async System.Threading.Tasks.Task Fill(ComboBox combo, int level, int parent, int selectId)
        {
            var res = await GlobalAPICall.With(_baseUrl).Getlocation(level, parent);
            if (res.HasError)
            {
                // On an error reply the message is shown and the combo keeps whatever list it had.
                MyMessageBox(res.ErrorMessage);
                return;
            }
            var list = res.FetchData ?? new List<LocateView>();
            _loading = true;
            combo.DataSource = list;
            // A selectId missing from the list falls back to the first item, so stateId 0 selects
            // the first province; an empty list selects nothing.
            combo.SelectedItem = list.FirstOrDefault(x => x.ID == selectId) ?? list.FirstOrDefault();
            _loading = false;
        }
    }
}
