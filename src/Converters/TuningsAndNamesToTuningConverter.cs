using System;
using System.Globalization;

namespace DorveMex.Converters;

/// <summary>
/// A tuning suggestion reads "notes*name"; this gives the notes.
/// </summary>
public class TuningsAndNamesToTuningConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value?.ToString().Split('*')[0];
    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    { throw new NotImplementedException(); }
}
