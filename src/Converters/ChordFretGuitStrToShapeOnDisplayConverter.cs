/*
 * Chooses the symbol drawn for one string of a chord diagram. The "*"-separated string is parsed
 * into seven ints, and that string's fret is compared with the capo at index 0 to pick a circle, a
 * cross or a filled disk.
 */
using System.Globalization;
using Microsoft.Maui.Controls.Shapes;
using static DorveMex.MVVMModel.Chord;

namespace DorveMex.Converters;
public class ChordFretGuitStrToShapeOnDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null || parameter == null)
        {
            return "";
        }
        Geometry glyph;
        var finalNumber = parameter as string;
        if (finalNumber == null)
        {
            return "";
        }

        int number = int.Parse(finalNumber);
        int numReslt;
        // Unlike the notation converter, this mirrors with 7 - number whatever
        // Transvers.FromBtDisplay holds.
        if (App.leftOrRightHanded == "LeftHanded")
        {
            numReslt = 7 - number;
        }
        else
        {
            numReslt = number;
        }

        var fretCapoOrCorde = value as string;
        if (fretCapoOrCorde == null)
        {
            return "";
        }

        var fretIntArray = ConvertCapoAndFretGuitStrsToFretIntArray(fretCapoOrCorde);
        var capoInt = fretIntArray[0];
        var fretInt = fretIntArray[numReslt];

        // E.g. "2*-1*2*4*4*3*2" gives a cross for parameter "1", a circle for "2" because fret 2
        // equals the capo, and a disk for "4".
        if(fretInt == 0 || fretInt == capoInt)
        {
            glyph = App.blackCircleGeom;
        }
        else if(fretInt == -1)
        {
            glyph = App.blackCrossGeom;
        }
        else
        {
            glyph = TransversSymbolNoteGeom.pathStrDiskNoteGeom;
        }

        return glyph;
    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return true;
    }

    /// <summary>
    /// Fills seven slots in field order. Fewer fields leave trailing zeros, which draw as circles,
    /// and more than seven throw IndexOutOfRangeException.
    /// </summary>
    public int[] ConvertCapoAndFretGuitStrsToFretIntArray(string capoAndFretGuitStrs)
    {
        int[] fretIntArrayReturn = new int[7];
        string[] fretCapoOrCordeSplits = capoAndFretGuitStrs.Split("*");
        int i = 0;
        foreach (string fretCapoOrCordeSplit in fretCapoOrCordeSplits)
        {
            fretIntArrayReturn[i] = int.Parse(fretCapoOrCordeSplit);
            i++;
        }

        return fretIntArrayReturn;
    }

}
