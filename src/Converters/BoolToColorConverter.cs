using System;
using System.Globalization;

namespace DorveMex.Converters;

/// <summary>
/// Text colour of a switch: Aqua when on, DimGray when off, as the navigation bar shows an
/// available or a greyed search.
/// </summary>
public class BoolToColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return (bool)value ? Colors.Aqua : Colors.DimGray;
    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    { throw new NotImplementedException(); }
}
