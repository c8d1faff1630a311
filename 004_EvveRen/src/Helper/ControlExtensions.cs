using CyviTec.Model;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvveRen.Helper
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Lists the items by Key; SelectedValue is the property named by valueMember.
        /// </summary>
        public static void KeyValueBinding(this ComboBox combo, List<KeyValue> items, string valueMember)
        {
            combo.DisplayMember = nameof(KeyValue.Key);
            combo.ValueMember = valueMember;
            combo.DataSource = items;
        }

        /// <summary>
        /// With counter, numbers the rows from 1 in the grid's "Row" column.
        /// </summary>
        public static void Initialize(this DataGridView grid, bool counter)
        {
            if (!counter || !grid.Columns.Contains("Row"))
                return;
            for (int i = 0; i < grid.RowCount; i++)
                grid.Rows[i].Cells["Row"].Value = i + 1;
        }
    }
}
