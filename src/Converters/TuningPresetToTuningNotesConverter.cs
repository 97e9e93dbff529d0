/*
 * Binding converter that shows a TuningPreset as its TuningNotes; it works one way only, as
 * ConvertBack throws.
 */
using System;
using System.Globalization;
using DorveMex.MVVMModel;

namespace DorveMex.Converters;

public class TuningPresetToTuningNotesConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Any value that isn't a TuningPreset, such as null, gives null instead of throwing.
        return (value as TuningPreset)?.TuningNotes;
    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    { throw new NotImplementedException(); }
}
