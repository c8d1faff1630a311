using System.Globalization;
using CyviTec.Tools;

namespace EvroNex.Core;

/// <summary>
/// نمایش تاریخ‌های ذخیره‌شده یا دریافتی از سرور (میلادی، متنی) به شمسی.
/// </summary>
public static class ShamsiDisplay
{
    /// <summary>
    /// Blank gives "". A Gregorian date shows as yyyy/MM/dd Shamsi, with HH:mm when it carries a
    /// time of day. Text that is no date, or whose year is below 1700 (already Shamsi, such as
    /// "1405/07/29"), is shown as it stands.
    /// </summary>
    public static string Format(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return string.Empty;
        if (!DateTime.TryParse(value.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) || date.Year < 1700)
            return value.Trim();
        return date.TimeOfDay == TimeSpan.Zero ? DateUtils.GetShamsiDate(date) : DateUtils.GetShamsiDateTime(date);
    }
}
