/*
 * Handles a chord button click by reading the chord name from the sending Button's
 * CommandParameter and choosing three note names for it from a fixed table. The chosen array is
 * handed to TransversPlay.PlayAllNotesAsync and awaited. If the sender is not a Button, the
 * parameter is not a string, or the name matches no case, the default notes are used.
 */
using Microsoft.Maui.Controls;
using System;

namespace DorveMex
{
    public partial class App : Application
    {
        #region Button_Clicks
        //Plays the three notes of the chord named by the button's CommandParameter
        internal async void QButton_clicked(object sender, EventArgs e)
        {
            // A non-Button sender makes the "as" cast yield null, and ?. turns that into a null
            // parameter rather than throwing; null then fails the string pattern below.
            object parameter = (sender as Button)?.CommandParameter;
            // Default chord, kept whenever no case replaces it; for example, a parameter of "Xyz"
            // leaves this array as it is.
            string[] notes = new string[] { "C4", "E4", "G4" };

            // The type pattern matches only non-null strings, so an integer or null
            // CommandParameter skips the switch entirely.
            if (parameter is string chord)
            {
                // Matching is exact and case-sensitive, so "am" or "A " matches nothing and the
                // default array stays; each case swaps in a new three-name array.
                switch (chord)
                {
                    case "A": notes = new string[] { "A3", "Cd4", "E4" }; break;
                    case "Bb": notes = new string[] { "Bb3", "D4", "F4" }; break;
                    case "B": notes = new string[] { "B3", "Eb4", "Fd4" }; break;
                    case "C": notes = new string[] { "C4", "E4", "G4" }; break;
                    case "Cd": notes = new string[] { "Cd4", "F4", "Gd4" }; break;
                    case "D": notes = new string[] { "D4", "Fd4", "A4" }; break;
                    case "Eb": notes = new string[] { "Eb4", "G4", "Bb4" }; break;
                    case "E": notes = new string[] { "E4", "Gd4", "B4" }; break;
                    case "F": notes = new string[] { "F3", "A3", "C4" }; break;
                    case "Fd": notes = new string[] { "Fd3", "Bb3", "Cd4" }; break;
                    case "G": notes = new string[] { "G3", "B3", "D4" }; break;
                    case "Gd": notes = new string[] { "Gd3", "C4", "Eb4" }; break;

                    case "Am": notes = new string[] { "A3", "C4", "E4" }; break;
                    case "Bbm": notes = new string[] { "Bb3", "Cd4", "F4" }; break;
                    case "Bm": notes = new string[] { "B3", "D4", "Fd4" }; break;
                    case "Cm": notes = new string[] { "C4", "Eb4", "G4" }; break;
                    case "Cdm": notes = new string[] { "Cd4", "E4", "Gd4" }; break;
                    case "Dm": notes = new string[] { "D4", "F4", "A4" }; break;
                    case "Ebm": notes = new string[] { "Eb4", "Fd4", "Bb4" }; break;
                    case "Em": notes = new string[] { "E4", "G4", "B4" }; break;
                    case "Fm": notes = new string[] { "F3", "Gd3", "C4" }; break;
                    case "Fdm": notes = new string[] { "Fd3", "A3", "Cd4" }; break;
                    case "Gm": notes = new string[] { "G3", "Bb3", "D4" }; break;
                    case "Gdm": notes = new string[] { "Gd3", "B3", "Eb4" }; break;

                    // These keys must contain the exact "°" character, so a button using a
                    // different symbol falls back to the default.
                    case "A°": notes = new string[] { "A3", "C4", "Eb4" }; break;
                    case "Bb°": notes = new string[] { "Bb3", "Cd4", "E4" }; break;
                    case "B°": notes = new string[] { "B3", "D4", "F4" }; break;
                    case "C°": notes = new string[] { "C4", "Eb4", "Fd4" }; break;
                    case "Cd°": notes = new string[] { "Cd4", "E4", "G4" }; break;
                    case "D°": notes = new string[] { "D4", "F4", "Gd4" }; break;
                    case "Eb°": notes = new string[] { "Eb4", "Fd4", "A4" }; break;
                    case "E°": notes = new string[] { "E4", "G4", "Bb4" }; break;
                    case "F°": notes = new string[] { "F4", "Gd4", "B4" }; break;
                    case "Fd°": notes = new string[] { "Fd3", "A3", "C4" }; break;
                    case "G°": notes = new string[] { "G3", "Bb3", "Cd4" }; break;
                    case "Gd°": notes = new string[] { "Gd3", "B3", "D4" }; break;
                }
            }

            // Because the handler is async void, it returns to the event raiser at the first
            // incomplete await, and the notes finish playing afterwards.
            await TransversPlay.PlayAllNotesAsync(notes);
        }
        #endregion
    }
}
