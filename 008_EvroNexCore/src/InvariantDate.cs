using System.Globalization;

namespace EvroNex.Core;

/// <summary>
/// تاریخ میلادی به متن با فرهنگ ثابت، مستقل از فرهنگ فارسی پردازه.
/// </summary>
public static class InvariantDate
{
    public static string Format(DateTimeOffset value, string format) =>
        value.ToString(format, CultureInfo.InvariantCulture);

    /// <summary>
    /// Local time as "yyyy-MM-dd HH:mm:ss", the form settings keep and ShamsiDisplay reads back. A
    /// DateTime converts implicitly; one of unspecified kind counts as local.
    /// </summary>
    public static string Stamp(DateTimeOffset value) =>
        value.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
}
