/*
 * Its three value fields mirror SettingValueView and the defaults in SettingTitleView. Type
 * decides which of them is meant, going by the labels in SettingDisplayTitles (1 Bool, 2 Int, 3
 * Text). HasCustomValue and a nullable ValueId sit alongside them.
 */
using System;

namespace GaldaTec.ViewModels.Settings
{
    /// <summary>
    /// نتیجه‌ی حل‌شدن نهایی تنظیم برای یک جفت (کد، شناسه‌ی کلید).
    /// </summary>
    public class SettingResolvedView
    {
        public int TCode { get; set; }
        public int KeyId { get; set; }
        public string Title { get; set; }
        public short Type { get; set; }
        public short KeyType { get; set; }
        public string TypeTitle { get; set; }
        public string KeyTypeTitle { get; set; }
        public bool HasCustomValue { get; set; }
        public int? ValueId { get; set; }

        public bool BValue { get; set; }
        public int IValue { get; set; }
        public string TValue { get; set; }
    }
}
