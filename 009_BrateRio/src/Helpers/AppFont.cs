using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Drawing;

namespace BrateRio.Helpers
{
    /// <summary>
    /// فونت‌های استاندارد برنامه
    /// </summary>
    public static class AppFont
    {
        /// <summary>
        /// If this family is not installed, GDI+ substitutes another font.
        /// </summary>
        public const string FamilyName = "BenyaminNum";
        public const float DefaultSize = 9.75f;
        public const float TitleSize = 12f;
        public const float SmallSize = 8.25f;

        /// <summary>فونت پیش‌فرض متن</summary>
        public static Font Default => new(FamilyName, DefaultSize, FontStyle.Regular, GraphicsUnit.Point);

        /// <summary>فونت عناوین و هدرها</summary>
        public static Font Title => new(FamilyName, TitleSize, FontStyle.Bold, GraphicsUnit.Point);

        /// <summary>فونت متن کوچک (توضیحات، وضعیت)</summary>
        public static Font Small => new(FamilyName, SmallSize, FontStyle.Regular, GraphicsUnit.Point);

        /// <summary>فونت پیش‌فرض سراسری کنترل‌های DevExpress (ListBox، Combo، Grid و ...)</summary>
        public static void ApplyGlobalDefaults()
        {
            // One instance is shared by all three settings so they match; it stays alive as the
            // global default.
            var f = Default;
            WindowsFormsSettings.DefaultFont = f;
            WindowsFormsSettings.DefaultMenuFont = f;
            AppearanceObject.DefaultFont = f;
        }
    }
}
