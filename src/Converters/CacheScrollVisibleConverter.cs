/*
 * Turns an "octave*cache" string into 1 or 0 for one of two positions chosen by the parameter, "1"
 * or "2". Null, non-string or star-less input gives 0, and non-numeric parts make int.Parse throw.
 */
using System;
using System.Globalization;
using System.Linq;

namespace DorveMex.Converters;
public class CacheScrollVisibleConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null || parameter == null)
        {
            return 0;
        }
        var whichPosition = parameter as string;
        var cacheAndOctvString = value as string;
        if (whichPosition == null || cacheAndOctvString == null || !cacheAndOctvString.Contains('*'))
        {
            return 0;
        }
        var cacheAndOctvArray = cacheAndOctvString.Split("*");
        var octave = int.Parse(cacheAndOctvArray[0]);
        var cache = int.Parse(cacheAndOctvArray[1]);

        // E.g. "0*3" gives 1 at position 1 and 0 at position 2, while "2*4" gives 1 at both.
        if ((whichPosition == "1" && (octave > 1 || (octave == 0 && cache > 0))) ||
            (whichPosition == "2" && octave != 0 && cache != 0))
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
