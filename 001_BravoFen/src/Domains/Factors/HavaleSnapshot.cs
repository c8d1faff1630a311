/*
 * Groups the factors of one Havale. A snapshot holds a key, a 64-bit number, a date, a comment and
 * a driver, plus HavaleFactor entries. Each entry pairs an optional Customer account with a header
 * and its rows. Every string and collection starts non-empty-safe rather than null, and only
 * Customer may be null, so consumers must check it.
 */
using System.Collections.Generic;
using BravoFen.Domains.Accounts;

namespace BravoFen.Domains.Factors
{
    public class HavaleSnapshot
    {
        public string HavaleKey { get; set; } = string.Empty;

        /// <summary>
        /// شماره حواله فروش اسنپ\u200Cشات‌شده به عدد 64بیت
        /// </summary>
        public long HavaleNo { get; set; }
        public string HavaleDate { get; set; } = string.Empty;
        public string Comment { get; set; } = string.Empty;
        public HavaleDriver Driver { get; set; } = new();
        public List<HavaleFactor> Factors { get; set; } = new();
    }

    public class HavaleFactor
    {
        public Account? Customer { get; set; }
        public FactorHeadView Head { get; set; } = new();
        public List<FactorRowView> Rows { get; set; } = new();
    }
}
