/*
 * Picks a background colour for a chord from its tonic, using one App colour per natural note. A
 * sharp or flat tonic takes the colour of the natural below it when the parameter is 'G', and the
 * colour of the natural above it otherwise. Null inputs or a value that is not a chord give
 * App.valrotraFond.
 */
using System;
using System.Globalization;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Text;
using DorveMex.Resources;


namespace DorveMex.Converters;

public class TonicToBgColorConverter : IValueConverter
{    
    public object Convert(object value,  Type targetType, object parameter, CultureInfo culture)
    {
        if(value == null || parameter == null) return App.valrotraFond;
        if (value is not DorveMex.MVVMModel.Chord param) return App.valrotraFond;

        // Tonics outside the listed spellings, including null, keep this white.
        Microsoft.Maui.Graphics.Color thecolor = Colors.White;
        switch (param.Tonic)
        {
            case "C": thecolor = App.color_C; break;
            // For example, tonic 'C#' gets color_C with parameter 'G' and color_D with any other
            // parameter.
            case "Cd": case "C#": thecolor = parameter.ToString() == "G" ? App.color_C : App.color_D; break;
            case "D": thecolor = App.color_D; break;
            case "Eb": thecolor = parameter.ToString() == "G" ? App.color_D : App.color_E; break;
            case "E": thecolor = App.color_E; break;
            case "F": thecolor = App.color_F; break;
            case "Fd": case "F#": thecolor = parameter.ToString() == "G" ? App.color_F : App.color_G; break;
            case "G": thecolor = App.color_G; break;
            // Only the spellings 'Gd' and 'Bb' are matched for these two notes, so 'G#' or 'A#'
            // stays white.
            case "Gd": thecolor = parameter.ToString() == "G" ? App.color_G : App.color_A; break;
            case "A": thecolor = App.color_A; break;
            case "Bb": thecolor = parameter.ToString() == "G" ? App.color_A : App.color_B; break;
            case "B": thecolor = App.color_B; break;
        }
        return thecolor;
    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    { throw new NotImplementedException(); }
}
