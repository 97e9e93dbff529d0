/*
 * Converts an encoded chord value into the note name shown on one guitar string, where the
 * parameter gives the string number. The value has the form 'n-n-...*tuning'. Its numbers are
 * sorted and each is mapped by Transvers to a string number, and the scan stops at the first
 * number whose string is not below the requested one. On a match that number becomes a note name
 * in the decoded tuning; otherwise the string shows '-'.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Views;
using DorveMex.MVVMModel;

namespace DorveMex.Converters
{
    public class NumNotesToNotesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or non-string inputs, a lone '*' and an empty value display as blank rather
            // than '-'.
            if (value == null) return "";
            if (parameter == null) return "";
            string TestParam = parameter as string;
            if (TestParam == null) return "";
            string TestValue = value as string;
            if (TestValue == null) return "";
            if (TestValue == "*" || TestValue == "") { return ""; }

            // The parameter must be an integer string, because int.Parse throws otherwise.
            int NumGuitString = int.Parse(TestParam);
            int GuitString;
            // For left-handed display the string number is mirrored as 7 - n (1↔6, 2↔5, 3↔4),
            // unless Transvers.FromBtDisplay is set.
            if (App.leftOrRightHanded == "LeftHanded" && (!Transvers.FromBtDisplay)) { GuitString = 7 - NumGuitString; }
            else { GuitString = NumGuitString; }

            string[] notes = TestValue.Split("*")[0].Split("-");
            int count = notes.Length;
            int[] GuitString2 = new int[count];
            Tuning Currtuning;
            for (int i = 0; i < count; i++)
            {
                GuitString2[i] = int.Parse(notes[i]);
            }
            // Sorting puts the numbers in ascending order, which the early return on a higher
            // string depends on.
            Array.Sort(GuitString2);
            Currtuning = Transvers.ConvertTuningStrToTuning(TestValue.Split("*")[1]);
            for (int i = 0; i < GuitString2.Length; i++)
            {
                int numguit = Transvers.ConvertNumToGuitString(GuitString2[i]);
                if (numguit > GuitString)
                {
                    return "-";
                }
                else if (numguit == GuitString)
                {
                    // The 'd' spelling of sharps becomes '#' and the digits 1 to 6 are removed, so
                    // only the letter and accidental remain.
                    return Transvers.ConvertNumNoteToNoteStr(GuitString2[i], Currtuning).Replace("d", "#").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "");
                }
            }
            // Reached when every number maps to a string below the requested one.
            return "-";
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        { throw new NotImplementedException(); }
    }
}
