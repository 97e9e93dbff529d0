/*
 * Picks one string's fret text out of a "*"-separated chord string and shows -1 as "X"; the
 * parameter chooses the string, and left-handed mode mirrors it.
 */
using System.Globalization;
namespace DorveMex.Converters;
public class CapoAndFretGuitStrToFretChordNotationConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null || parameter == null)
        {
            return "";
        }

        var fretCapoOrCorde = value as string;
        if (fretCapoOrCorde == null || fretCapoOrCorde == "")
        {
            return "";
        }

        var finalNumber = parameter as string;
        if (finalNumber == null)
        {
            return "";
        }

        int number = int.Parse(finalNumber);
        int numReslt;
        // Mirroring maps 1↔6, 2↔5 and 3↔4 through 7 - number, but it is skipped while
        // Transvers.FromBtDisplay is set.
        if (App.leftOrRightHanded == "LeftHanded" && !Transvers.FromBtDisplay)
        {
            numReslt = 7 - number;
        }
        else
        {
            numReslt = number;
        }

        int lengthOfStrs = fretCapoOrCorde.Length;
        // E.g. "0*-1*3*2*0*1*0" becomes " X 3 2 0 1 0" after dropping the first character, so
        // index 1 yields "X" and, left-handed, index 6 yields "0".
        return fretCapoOrCorde.Substring(1, lengthOfStrs - 1).Replace("-1", "X").Replace("*", " ").Split(" ")[numReslt];
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
