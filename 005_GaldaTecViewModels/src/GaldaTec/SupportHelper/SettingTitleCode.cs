/*
 * Names four integer setting codes as compile-time constants, whose values are copied into each
 * place that uses them.
 */
using Newtonsoft.Json;

namespace GaldaTec.SupportHelper
{
    public static class SettingTitleCode
    {
        public const int AdminDealerPorsantPerSale = 10;
        public const int AdminAciveDealTasvieh = 12;
        public const int ProductDealTasvieh = 11;
        public const int MenuUseCompanyProductImages = 13;
    }
}
