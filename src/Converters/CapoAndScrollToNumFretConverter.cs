/*
 * Works out the fret number to label at a neck position from an "octave*sover" string plus the
 * parameter position. It returns the number only for 1, 3, 5, 7, 10, 12 and 15, and "" otherwise.
 */
using System.Globalization;
namespace DorveMex.Converters;
public class CapoAndScrollToNumFretConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null || parameter == null)
        {
            return "";
        }

        string numFrt;
        var cacheAndOctvString = value as string;
        if (cacheAndOctvString == null)
        {
            return "";
        }

        var n = parameter as string;
        if (n == null || !cacheAndOctvString.Contains('*'))
        {
            return "";
        }
        var n1 = int.Parse(n);
        var cacheAndOctvArray = cacheAndOctvString.Split("*");
        var Octave = int.Parse(cacheAndOctvArray[0]);
        var sover = int.Parse(cacheAndOctvArray[1]);
        int over;
        // A nonzero octave subtracts one. So "2*3" with "5" gives 5+2+3-1 = 9, which is blanked,
        // and "0*0" with "3" gives "3".
        if (Octave != 0)
        {
            over = 1;
        }
        else
        {
            over = 0;
        }

        numFrt = (n1 + Octave + sover - over).ToString();
        if (numFrt != "1" && numFrt != "3" && numFrt != "5" && numFrt != "7" && numFrt != "10" && numFrt != "12" && numFrt != "15")
        {
            numFrt = "";
        }
        // Position 7 stays blank while octave is 0, even when its sum, e.g. 7 for "0*0", is on the
        // list.
        if (n1 == 7 && Octave == 0)
        {
            numFrt = "";
        }
        return numFrt;
    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return true;
    }
}
