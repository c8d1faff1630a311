namespace CyviTec.Helper
{
    /// <summary>
    /// Service call kinds use 101 to 105 and media kinds use 1 to 6, so the two ranges do not
    /// overlap.
    /// </summary>
    public class UtilsConstants
    {
        #region ServicaType
        /// <summary>
        /// بیانگر فراخوانی فراخوانی سرویس از طریق متد گت می باشد
        /// </summary>
        public const int TYPE_SERVICE_GET = 101;
        /// <summary>
        /// بیانگر فراخوانی فراخوانی سرویس از طریق متد پست می باشد
        /// </summary>
        public const int TYPE_SERVICE_POST = 102;
        /// <summary>
        /// بیانگر فراخوانی فراخوانی سرویس از طریق متد پوت می باشد
        /// </summary>
        public const int TYPE_SERVICE_PUT = 103;
        /// <summary>
        /// بیانگر فراخوانی فراخوانی سرویس از طریق متد دیلت می باشد
        /// </summary>
        public const int TYPE_SERVICE_DELETE = 104;
        /// <summary>
        /// بیانگر فراخوانی فراخوانی سرویس از طریق متد پچ می باشد
        /// </summary>
        public const int TYPE_SERVICE_PATCH = 105;
        #endregion
        #region MediaType
        /// <summary>
        /// Stored as short, numbered 1 to 6; no media kind has the value 0.
        /// </summary>
        public const short MediaTypePicture = 1;
        public const short MediaTypeVideo = 2;
        public const short MediaTypeGift = 3;
        public const short MediaTypeAnimation = 4;
        public const short MediaType3D = 5;
        public const short MediaTypeSound = 6;
        #endregion
    }
}
