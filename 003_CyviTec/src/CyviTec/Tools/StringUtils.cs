using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CyviTec.Tools
{
    public static class StringUtils
    {
        /// <summary>Text read from the accounting DB: Arabic Yeh/Kaf become the Persian letters.</summary>
        public static string SafeFarsiStr(this string text) =>
            text?.Replace('\u064A', '\u06CC').Replace('\u0649', '\u06CC').Replace('\u0643', '\u06A9');

        /// <summary>Text written to the accounting DB: Persian Yeh/Kaf become the Arabic letters it stores.</summary>
        public static string SafeFarsiStrReverse(this string text) =>
            text?.Replace('\u06CC', '\u064A').Replace('\u06A9', '\u0643');

        /// <summary>Persian and Arabic-Indic digits become 0-9.</summary>
        public static string NormalizePersianNumber(string text)
        {
            if (text == null) return null;
            var sb = new StringBuilder(text.Length);
            foreach (var c in text)
                sb.Append(c >= '\u06F0' && c <= '\u06F9' ? (char)('0' + c - '\u06F0') : c >= '\u0660' && c <= '\u0669' ? (char)('0' + c - '\u0660') : c);
            return sb.ToString();
        }

        /// <summary>Selected codes as one comma-separated value, read back by InSelectorDecrypt.</summary>
        public static string InSelectCreatoor(string[] items) => string.Join(",", items.Select(x => x.Trim()));

        public static IEnumerable<string> InSelectorDecrypt(string value) =>
            (value ?? "").Split(',').Select(x => x.Trim()).Where(x => x.Length > 0);

        private static readonly string[] Ones = { "", "یک", "دو", "سه", "چهار", "پنج", "شش", "هفت", "هشت", "نه", "ده", "یازده", "دوازده", "سیزده", "چهارده", "پانزده", "شانزده", "هفده", "هجده", "نوزده" };
        private static readonly string[] Tens = { "", "", "بیست", "سی", "چهل", "پنجاه", "شصت", "هفتاد", "هشتاد", "نود" };
        private static readonly string[] Hundreds = { "", "صد", "دویست", "سیصد", "چهارصد", "پانصد", "ششصد", "هفتصد", "هشتصد", "نهصد" };
        private static readonly string[] Scales = { "", " هزار", " میلیون", " میلیارد", " تریلیون", " کوادریلیون", " کوینتیلیون" };

        /// <summary>An integer written in Persian words; text that is not an integer gives "".</summary>
        public static string NumberToString(this string number)
        {
            if (!long.TryParse(NormalizePersianNumber(number)?.Trim(), out var n)) return "";
            if (n == 0) return "صفر";
            var parts = new List<string>();
            ulong u = n < 0 ? (ulong)(-(n + 1)) + 1 : (ulong)n;
            for (int s = 0; u > 0; s++, u /= 1000)
            {
                int g = (int)(u % 1000);
                if (g == 0) continue;
                var w = new List<string>();
                if (g >= 100) w.Add(Hundreds[g / 100]);
                if (g % 100 >= 20) { w.Add(Tens[g % 100 / 10]); if (g % 10 > 0) w.Add(Ones[g % 10]); }
                else if (g % 100 > 0) w.Add(Ones[g % 100]);
                parts.Insert(0, string.Join(" و ", w) + Scales[s]);
            }
            return (n < 0 ? "منفی " : "") + string.Join(" و ", parts);
        }
    }
}
