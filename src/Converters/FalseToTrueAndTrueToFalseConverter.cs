/*
 * Binding converter that turns true into false and false into true, one way only, as ConvertBack
 * throws.
 */
using System;
using System.Globalization;

namespace DorveMex.Converters;

public class FalseToTrueAndTrueToFalseConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Unboxing throws on a null or non-bool value.
        return !(bool)value;
    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    { throw new NotImplementedException(); }
}
