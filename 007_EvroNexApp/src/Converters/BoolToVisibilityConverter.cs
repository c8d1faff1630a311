/*
 * Three WPF binding converters map between bool and Visibility or negate a bool. Each tests its
 * input with a pattern match rather than a cast, so null or non-bool values never throw.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace EvroNex.App.Converters;

public sealed class BoolToVisibilityConverter : IValueConverter
{
    /// <summary>
    /// Only a boxed true gives Visible; false, null or any other value collapses the element.
    /// ConvertBack treats Hidden the same as Collapsed, returning false.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is true ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => value is Visibility v && v == Visibility.Visible;
}

public sealed class InverseBoolConverter : IValueConverter
{
    /// <summary>
    /// A non-bool value, including null, is returned unchanged in both directions.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is bool b ? !b : value;
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => value is bool b ? !b : value;
}

public sealed class InverseBoolToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is true ? Visibility.Collapsed : Visibility.Visible;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => value is Visibility v && v != Visibility.Visible;
}
