/*
 * Ignores the bound value and returns a path geometry chosen by the converter parameter. Three
 * keys take localized path strings from LangResource and two use fixed path data, while a missing
 * or non-string parameter gives App.NoShapeGeom.
 */
using System;
using System.Globalization;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Text;
using DorveMex.Resources.Lang;

namespace DorveMex.Converters;

public class NullToGeomConverter : IValueConverter
{    
    public object Convert(object value,  Type targetType, object parameter, CultureInfo culture)
    {
        if (parameter == null) return App.NoShapeGeom;
        
        string paraParameter = parameter as string;
        if(paraParameter == null) return App.NoShapeGeom;
        
        string test = "";
        switch(paraParameter)
        {
            case "gamme": test= LangResource.GammePath; break;
            case "crea": test = LangResource.CreaPath; break;
            case "quiz": test = LangResource.QuizPath; break;
            // In path markup, M moves to a point and Z closes the figure. This string draws two
            // closed three-point figures.
            case "eclair": test = "M 21.701974,25.425937 6.2879529,61.305176 11.681594,25.154064 Z M 0.00178294,35.9797 15.415813,0.100464 10.022173,36.251576 Z"; break;

            // Lowercase commands are relative and uppercase ones absolute. This draws five bars
            // 21.879917 wide and 3.26778 high, each 6.890037 above the previous one, plus two tiny
            // rectangles near (0,0) and (21.7,61.2) that stretch the bounds to about 21.75 by
            // 61.3.
            case "full": test = "m 0.00233625,0.00744872 h 0.04556 v 0.06045 h -0.04556 z M -9.4678249e-8,42.799379 H 21.879917 v 3.26778 H -9.4678249e-8 Z m 0,-6.890038 H 21.879917 v 3.26778 H -9.4678249e-8 Z m 0,-6.890037 H 21.879917 v 3.26778 H -9.4678249e-8 Z m 0,-6.890038 H 21.879917 v 3.26778 H -9.4678249e-8 Z m 0,-6.890037 H 21.879917 v 3.26778 H -9.4678249e-8 Z M 21.708782,61.246994 h 0.04556 v 0.06045 h -0.04556 z"; break;
        }
        // An unmatched key leaves test at its initial value, which is still passed to the parser,
        // and NoShapeGeom is used only if the conversion yields null.
        return (Geometry)(new PathGeometryConverter().ConvertFromInvariantString(test)) ?? App.NoShapeGeom;
    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    { throw new NotImplementedException(); }
}
