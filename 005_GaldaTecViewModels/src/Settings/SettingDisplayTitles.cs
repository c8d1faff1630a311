/*
 * Fills the display-title fields of setting views from their numeric codes. Three lookup functions
 * map status, value type and key type to fixed labels. The Apply overloads write those labels into
 * a SettingTitleView, a sequence of them, or a SettingResolvedView. A code with no label comes
 * back as its number in text, so an unknown code never yields null or an empty string.
 */
using System.Collections.Generic;

namespace GaldaTec.ViewModels.Settings
{
    public static class SettingDisplayTitles
    {
        public static string StatusTitle(short status)
        {
            switch (status)
            {
                case 1: return "فعال";
                case 0: return "غیرفعال";
                // For example, status 2 yields "2", and -1 yields "-1".
                default: return status.ToString();
            }
        }

        public static string TypeTitle(short type)
        {
            switch (type)
            {
                case 1: return "Bool (منطقی)";
                case 2: return "Int (عددی)";
                case 3: return "Text (متنی)";
                default: return type.ToString();
            }
        }

        /// <summary>
        /// Codes 101 to 110 have labels, which covers more codes than the comment on
        /// SettingTitleView.KeyType lists.
        /// </summary>
        public static string KeyTypeTitle(short keyType)
        {
            switch (keyType)
            {
                case 101: return "کالا (Product)";
                case 102: return "کاربر (User)";
                case 103: return "فروشگاه (Shop)";
                case 104: return "دسته (Category)";
                case 105: return "فاکتور (OrderHead)";
                case 106: return "ردیف فاکتور (OrderRow)";
                case 107: return "منو کالا";
                case 108: return "منو دسته";
                case 109: return "منو";
                case 110: return "ادمین";
                default: return keyType.ToString();
            }
        }

        /// <summary>
        /// A null view is skipped silently. The title fields are overwritten on every call, so
        /// calling again after the codes change refreshes them.
        /// </summary>
        public static void Apply(SettingTitleView view)
        {
            if (view == null) return;
            view.StatusTitle = StatusTitle(view.Status);
            view.KeyTypeTitle = KeyTypeTitle(view.KeyType);
            view.TypeTitle = TypeTitle(view.Type);
        }

        public static void Apply(IEnumerable<SettingTitleView> list)
        {
            // A null list is ignored, and a null item inside it is skipped by the single-view
            // overload.
            if (list == null) return;
            foreach (var item in list)
                Apply(item);
        }

        /// <summary>
        /// Sets only the key-type and type titles, because SettingResolvedView has no status field.
        /// </summary>
        public static void Apply(SettingResolvedView view)
        {
            if (view == null) return;
            view.KeyTypeTitle = KeyTypeTitle(view.KeyType);
            view.TypeTitle = TypeTitle(view.Type);
        }
    }
}
