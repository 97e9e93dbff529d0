/*
 * A multi-binding converter that yields the 1-based position of a chord within a chord list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics.Platform;
using CommunityToolkit.Maui.Views;
using DorveMex.MVVMModel;


namespace DorveMex.Converters;

public class IndexConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // values[0] must be the list and values[1] the chord, otherwise the result is -1. The
        // first chord gives 0+1 = 1, and a chord not in the list gives -1+1 = 0.
        if(values[0] is IList<Chord> chords && values[1] is Chord c) {
            return chords.IndexOf(c)+1;
        }
        else { return -1; }
    }
    public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
    { throw new NotImplementedException(); }
}
