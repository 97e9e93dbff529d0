using System;
using System.Globalization;

namespace DorveMex.Converters;

/// <summary>
/// A tuning suggestion reads "notes*name"; this gives the name.
/// </summary>
public class TuningsAndNamesToNameConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value?.ToString().Split('*')[1];
    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    { throw new NotImplementedException(); }
}
