/*
 * Plays chords and single notes through the AudioBankService obtained from ServiceHelper. Numbered
 * positions are sorted, optionally converted for left-handed use, turned into note-and-octave
 * names with the tuning, and played one at a time with a caller-chosen delay. The string-array
 * overload plays the given names 10 ms apart.
 */
using System;
using System.Threading.Tasks;
using DorveMex.MVVMModel;
using DorveMex.Services;
namespace DorveMex
{
    public class TransversPlay
    {
        /// <summary>
        /// Input that is not a Chord is ignored; speed is the pause in milliseconds after each
        /// note.
        /// </summary>
        public static async Task PlaySlowOrFastAsync(object obj, int speed)
        {
            if (obj == null)
                return;
            if (obj is not Chord chord)
                return;
            await PlayAllNotesAsync(speed, chord.NumNotes, Transvers.ConvertTuningStrToTuning(chord.Tuning), false);
        }

        /// <summary>
        /// A string without '-' returns an empty array, so a single number such as "5" plays
        /// nothing. For example, "12-3-7" sorts to [3, 7, 12]; in left-handed mode from the main
        /// page the numbers are then converted, and during a quiz also reversed.
        /// </summary>
        public static int[] OrdonneNumNotesToBePlayed(string strNumNotes, bool fromMainPage)
        {
            if (!strNumNotes.Contains('-'))
                return Array.Empty<int>();

            int[] numNotes = Transvers.ConvertStrArraytoIntArray(strNumNotes.Split("-"));
            Array.Sort(numNotes);

            if (App.leftOrRightHanded == "LeftHanded" & fromMainPage)
            {
                numNotes = Transvers.ConvertNumNotesLHtoRHorRHtoLH(numNotes);
                if (App.onQuizz)
                    Array.Reverse(numNotes);
            }
            return numNotes;
        }
        //Jouer une suite d'arpeges
        public static async Task PlayAllNotesAsync(int delay, string strNumNotes, Tuning tuningInvolved, bool fromMainPage)
        {
            int[] numNotesInt = OrdonneNumNotesToBePlayed(strNumNotes, fromMainPage);
            int numNotesLength = numNotesInt.Length;
            if (numNotesLength == 0)
                return;

            // Waits 100 ms before the first note, and then waits the given delay after each note,
            // including the last.
            await Task.Delay(100);

            for (int i = 0; i < numNotesLength; i++)
            {
                PlayOneNote(numNotesInt[i], tuningInvolved);
                await Task.Delay(delay);
            }

        }
        //Jouer toutes les notes d'un accord
        public async static Task PlayAllNotesAsync(string[] noteAndOctArray)
        {
            var audioBank = ServiceHelper.GetService<AudioBankService>();

            foreach (var note in noteAndOctArray)
            {
                audioBank.Play(note);
                await Task.Delay(10);
            }
        }

        //Jouer une seule note
        public static void PlayOneNote(int numNote, Tuning tuningInvolved)
        {
            var audioBank = ServiceHelper.GetService<AudioBankService>();
            // The resulting name must equal a key loaded into the bank; otherwise Play does
            // nothing.
            string noteAndOct = Transvers.ConvertNumNoteToNoteAndOct(numNote, tuningInvolved, false).ToString();
            audioBank.Play(noteAndOct);

        }

    }
}
