/*
 * Categories of an account, each with a Persian Description attribute. Undefined is 0, which is
 * the enum's default value.
 */
using System.ComponentModel;

namespace BravoFen;

public enum AccountType
{
    [Description("نامشخص")] Undefined = 0,
    [Description("حقیقی")] Real = 1,
    [Description("حقوقی غیر دولتی")] Legal = 2,
    [Description("حقوقی دولتی")] GovLegal = 3,
    [Description("حقیقی انفرادی-فعال اقتصادی")] RealEco = 4,
    [Description("اتباع غیر ایرانی")] NonIranian = 5
}
