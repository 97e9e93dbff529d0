/*
 * Binding converter that shows a TuningPreset as its TuningName; it works one way only, as
 * ConvertBack throws.
 */
using System;
using System.Globalization;
using DorveMex.MVVMModel;

namespace DorveMex.Converters;

public class TuningPresetToTuningNameConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Any value that isn't a TuningPreset, null included, gives null.
        return (value as TuningPreset)?.TuningName;
    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    { throw new NotImplementedException(); }
}
