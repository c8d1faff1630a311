using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace CyviTec.Tools
{
    public static class DataTools
    {
        /// <summary>One column per public readable property (nullable types unwrapped), one row per item.</summary>
        public static DataTable ConvertToDataTable<T>(List<T> items)
        {
            var props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
            var table = new DataTable(typeof(T).Name);
            foreach (var p in props)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var item in items)
                table.Rows.Add(props.Select(p => p.GetValue(item) ?? DBNull.Value).ToArray());
            return table;
        }

        /// <summary>
        /// One T per row; a column sets the writable property of the same name (any case unless
        /// caseSensitive). DBNull leaves the property's default.
        /// </summary>
        public static List<T> ConvertDataTable<T>(DataTable table, bool caseSensitive)
        {
            var flags = BindingFlags.Public | BindingFlags.Instance | (caseSensitive ? 0 : BindingFlags.IgnoreCase);
            var map = table.Columns.Cast<DataColumn>()
                .Select(c => (c, p: typeof(T).GetProperty(c.ColumnName, flags)))
                .Where(x => x.p != null && x.p.CanWrite).ToList();
            var list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                var obj = Activator.CreateInstance<T>();
                foreach (var (c, p) in map)
                {
                    var v = row[c];
                    if (v == DBNull.Value) continue;
                    var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    p.SetValue(obj, t.IsEnum ? Enum.ToObject(t, v) : t.IsInstanceOfType(v) ? v : Convert.ChangeType(v, t));
                }
                list.Add(obj);
            }
            return list;
        }
    }
}
