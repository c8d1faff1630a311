/*
 * Describes a unit with Persian and Latin names, a value, and a description capped at 100
 * characters by StringLength. Init builds the built-in list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CyviTec.Model
{
    #region Unit
    public class Unit
    {
        public int ID { get; set; }
        public string PersianName { get; set; }
        public string LatinName { get; set; }
        public string Value { get; set; }
        [StringLength(100)]
        public string Des { get; set; }
        /// <summary>
        /// Numbers the 23 names from 1 in list order, so the first gets ID 1 and the last gets 23.
        /// Inserting or reordering names shifts the IDs of every later entry. Only ID and
        /// PersianName are set; LatinName, Value and Des stay null.
        /// </summary>
        public static List<Unit> Init()
        {
            List<Unit> req = new List<Unit>();
            List<string> names = new List<string>();
            names.Add("عدد");
            names.Add("کيلوگرم");
            names.Add("گرم");
            names.Add("دستگاه");
            names.Add("بسته");
            names.Add("متر");
            names.Add("عدل");
            names.Add("دست");
            names.Add("جفت");
            names.Add("سري");
            names.Add("جعبه");
            names.Add("پك");
            names.Add("بكس");
            names.Add("قوطي");
            names.Add("حلقه");
            names.Add("شل");
            names.Add("جين");
            names.Add("ورق");
            names.Add("صندوق");
            names.Add("قالب");
            names.Add("رول");
            names.Add("كارتن");
            names.Add("لیتر");
            int i = 1;
            foreach (var item in names)
            {
                req.Add(new Unit() { ID = i, PersianName = item });
                i++;
            }
            return req;
        }
    }
    #endregion
}
