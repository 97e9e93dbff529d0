/*
 * Plays the page's sounds on Windows in three ways: WAV files from the app package through a
 * shared MediaPlayer, SSML speech through a SpeechSynthesizer feeding a MediaPlayerElement, and
 * note values handed to DoMIDIMusic. The Perform methods walk six per-string note lists
 * (OutPutList1 to OutPutList6) step by step. At each step they join every active string's note
 * with an octave register, picked by the step index plus that string's offset (decideOctave1 to
 * decideOctave6), and pause 1050 ms. The players are created on first use and then reused, so each
 * new source replaces whatever was playing. PlayResource, PlayResourceList, PerformMusic and
 * PerformMusicMIDI play only while Background.isOn() is true, and the _otriggered and firstPlay
 * flags decide whether BringFavoriteColorBackground runs afterwards. A speech recognizer listening
 * for the phrase Stop! sends a stop message through Senderservice on the main thread.
 */
using System.Reflection.PortableExecutable;
using Windows.Media.Core;
using Windows.Media.Playback;
using Windows.Media.SpeechRecognition;
using Windows.Media.SpeechSynthesis;

namespace DorveMex;
public partial class MainPage : ContentPage
{
    /// <summary>
    /// Created on first use by InitializeNotePlayer and then shared by every PlayFromResource call.
    /// Setting its Source again replaces the sound that was playing, so notes sent through this
    /// player never overlap.
    /// </summary>
    MediaPlayer NotePlayer = null;
    /// <summary>
    /// Created on the first PlayText call and reused afterwards; its options are set again on every
    /// call.
    /// </summary>
    SpeechSynthesizer synthesizer = null;
    /// <summary>
    /// Created on the first PlayText call; the synthesized stream plays through this element's own
    /// MediaPlayer.
    /// </summary>
    Microsoft.UI.Xaml.Controls.MediaPlayerElement mMediaPlayerElement = null;
    /// <summary>
    /// Static, so all MainPage instances share one recognizer; each StartVocal call assigns a newly
    /// built recognizer here.
    /// </summary>
    static SpeechRecognizer vocalrecognizer { get; set; }

    /// <summary>
    /// Creates the player only while the field is null, so repeated calls keep the same instance
    /// and its volume and source.
    /// </summary>
    private void InitializeNotePlayer()
    {
        if (NotePlayer == null)
        {
            NotePlayer = new MediaPlayer();
        }
    }

    /// <summary>
    /// Looks up the named file in the Wav folder of the installed package, points the shared player
    /// at it and starts playback at the given percent volume. The lookup blocks on .Result until
    /// the async call completes, which is why PlayResource and PlayResourceList call this from a
    /// thread-pool task. The method returns as soon as playback starts and does not wait for the
    /// sound to end.
    /// </summary>
    public void PlayFromResource(string resource, int volume)
    {
        // resource is a file name relative to the Wav folder under the package's install location.
        // The found item is cast to StorageFile, so the name must refer to a file.
        Windows.Storage.StorageFile file = (Windows.Storage.StorageFile)Windows.ApplicationModel.Package.Current.InstalledLocation.TryGetItemAsync(@"Wav\" + resource).AsTask().Result;
        InitializeNotePlayer();
        // Assigning a new Source replaces the note the shared player was playing.
        NotePlayer.Source = MediaSource.CreateFromStorageFile(file);
        // Maps a 0–100 percent to the player's 0.0–1.0 volume with floating division: 50 becomes
        // 0.5 and 100 becomes 1.0.
        NotePlayer.Volume = volume / 100.0;
        NotePlayer.Play();
    }
    /// <summary>
    /// Turns a colour into a volume: the mean of its red, green and blue components (each 0 to 1 in
    /// MAUI colours) times 100, truncated by the int cast; alpha is ignored. For red 1, green 0.5
    /// and blue 0, the sum is 1.5, times 100 is 150, and divided by 3 is 50, so the sound plays at
    /// 0.5 volume. Black plays silently and white plays at full volume.
    /// </summary>
    public void DoPlay(Color volume, string sound)
    {
        int value = (int)((volume.Red + volume.Blue + volume.Green)*100/3);
        PlayFromResource(sound, value);
    }
    /// <summary>
    /// Plays one WAV on a thread-pool task, with its volume taken from the wheel root's background
    /// colour. While Background is on, a later call (firstPlay already true and _otriggered false)
    /// waits 500 ms first, while a first call plays at once and sets firstPlay. Tracing a first
    /// call with both flags false: the else branch plays and sets firstPlay, so the check after the
    /// block is then true and BringFavoriteColorBackground runs too.
    /// </summary>
    async Task PlayResource(String sound)
    {
        await Task.Run(() =>
        {
            if (Background.isOn() == true)
            {
                if (!_otriggered && firstPlay)
                {
                    // This sleep blocks a pool thread, not the UI thread, since the whole body
                    // runs inside Task.Run.
                    Thread.Sleep(500);
                    DoPlay(ColorScoreschemes.WheelRoot.BackgroundColor, sound);
                }
                else
                {
                    DoPlay(ColorScoreschemes.WheelRoot.BackgroundColor, sound);
                    // After this, the condition above holds on later calls as long as _otriggered
                    // stays false, so those calls take the delayed branch.
                    firstPlay = true;
                }
            }
            // Checked even when Background is off, so the favourite-colour background can be
            // restored without any sound being played.
            if (!_otriggered && firstPlay)
            {
                BringFavoriteColorBackground();
            }
        });
    }
    /// <summary>
    /// Plays the given WAV names one after another at a fixed volume of 50 on a thread-pool task.
    /// Each note gets 1050 ms before the next Source replaces it, so four names take about 4.2 s,
    /// plus 500 ms up front on the delayed branch. Unlike PlayResource, the immediate branch calls
    /// BringTonalBackground first and leaves firstPlay unchanged.
    /// </summary>
    async Task PlayResourceList(List<String> NoteSounds)
    {
        await Task.Run(() =>
        {
            int volume;
            if (Background.isOn() == true)
            {
                if (!_otriggered && firstPlay)
                {
                    Thread.Sleep(500);
                    // Count() is the LINQ extension on the list; an empty list plays nothing, and
                    // only the trailing background check runs.
                    for (int i = 0; i < NoteSounds.Count(); i++)
                    {
                        // Fixed half volume: PlayFromResource divides by 100, giving 0.5.
                        volume = (int)(50);
                        PlayFromResource(NoteSounds[i].ToString(), volume);
                        // This pause sets each note's length, because the next PlayFromResource
                        // call replaces the shared player's source.
                        Thread.Sleep(1050);
                    }
                }
                else
                {
                    // On this branch the tonal background is set before the first note plays.
                    BringTonalBackground();
                    for (int i = 0; i < NoteSounds.Count(); i++)
                    {
                        volume = (int)(50);
                        PlayFromResource(NoteSounds[i].ToString(), volume);
                        Thread.Sleep(1050);
                    }
                }
            }
            if (!_otriggered && firstPlay)
            {
                BringFavoriteColorBackground();
            }
        });
    }
    /// <summary>
    /// True only when ReadWav1 returns exactly 1; any other return value counts as unsupported.
    /// </summary>
    bool IsSupported()
    {
        return (global::Src.NETS.NETS.ReadWav1() == 1);
    }

    /// <summary>
    /// Shows an action sheet and starts speaking text, which must be an SSML document. The sheet's
    /// task is discarded, so the speech starts while the sheet is still open and the sheet's answer
    /// is never read.
    /// </summary>
    public void PlayFromStream(string text)
    {
        _ = DisplayActionSheet("Reading music", "Piece", null, "");
        PlayText(text);
    }

    /// <summary>
    /// async void, so callers can't await it; in PerformMusic the thread sleeps, not this method,
    /// set how far apart the spoken steps are. The players are created on first use, the SSML is
    /// rendered to a stream, and that stream is played through the element's MediaPlayer.
    /// </summary>
    async void PlayText(string text)
    {
        if (mMediaPlayerElement == null)
        {
            mMediaPlayerElement = new Microsoft.UI.Xaml.Controls.MediaPlayerElement();
        }
        if (synthesizer == null)
        {
            synthesizer = new SpeechSynthesizer();
        }

        // Asks the synthesizer to add word-boundary metadata to the stream it produces.
        synthesizer.Options.IncludeWordBoundaryMetadata = true;
        // SynthesizeSsmlToStreamAsync parses text as SSML, so plain text is not accepted here;
        // PerformMusic builds a speak document with a phoneme element for this call.
        var stream = await synthesizer.SynthesizeSsmlToStreamAsync(text);
        // The stream's own ContentType tells the media source how to decode the audio.
        mMediaPlayerElement.Source = MediaSource.CreateFromStream(stream, stream.ContentType);
        mMediaPlayerElement.MediaPlayer.Play();
    }

    /// <summary>
    /// Returns as soon as StartVocal reaches its first await, because StartVocal is async void; the
    /// grammar may still be compiling when this returns.
    /// </summary>
    void StartVocalServices()
    {
        StartVocal();
    }

    /// <summary>
    /// Builds a recognizer whose only grammar is the one-phrase list Stop! tagged Listen, compiles
    /// it, sets timeouts, hooks the result handler and starts continuous recognition. The
    /// constraints must be compiled before the session can start, which is why the compile is
    /// awaited first.
    /// </summary>
    async void StartVocal()
    {
        // The recognizer is kept in the static vocalrecognizer property.
        vocalrecognizer = new SpeechRecognizer();
        var constraint = new SpeechRecognitionListConstraint(new List<string>() { "Stop!" }, "Listen");
        vocalrecognizer.Constraints.Add(constraint);
        SpeechRecognitionCompilationResult result = await vocalrecognizer.CompileConstraintsAsync();
        // With these timeouts, recognition waits up to 30 s for speech to begin, gives up on
        // unrecognised babble after 2 s, and ends a phrase after 0.5 s of silence.
        vocalrecognizer.Timeouts.InitialSilenceTimeout = TimeSpan.FromSeconds(30);
        vocalrecognizer.Timeouts.BabbleTimeout = TimeSpan.FromSeconds(2);
        vocalrecognizer.Timeouts.EndSilenceTimeout = TimeSpan.FromSeconds(0.5);

        // A result handler is attached and the continuous session starts once the constraints compile.
        vocalrecognizer.ContinuousRecognitionSession.ResultGenerated += TranslationContinuous_Recognizinged;
        // If compilation does not succeed, the handler stays attached but no session starts, so no
        // stop message is ever sent.
        if (result.Status == SpeechRecognitionResultStatus.Success)
        {
            await vocalrecognizer.ContinuousRecognitionSession.StartAsync();
        }
    }

    /// <summary>
    /// Runs for every result the session generates. The arguments are not inspected, so any result,
    /// whatever its text or confidence, sends STOP_PERFORMING. Because the send is handed to
    /// BeginInvokeOnMainThread, it runs on the UI thread rather than on the thread that raised the
    /// event.
    /// </summary>
    private void TranslationContinuous_Recognizinged(SpeechContinuousRecognitionSession sender, SpeechContinuousRecognitionResultGeneratedEventArgs args)
    {
        // Play environment stopdown
        MainThread.BeginInvokeOnMainThread(() =>
        {
            Senderservice.SendMessage(this, module_pchange_sound_wheed, SenderService.STOP_PERFORMING, "");
        });
    }

    /// <summary>
    /// Speaks the fretboard note lists step by step and can also send a MIDI value at each step.
    /// The work runs on a thread-pool task. At each step it joins every active string's note with
    /// an octave register and builds one SSML phoneme string from all six strings. Then, depending
    /// on SynthesizerChords, MIDISoundSpectrumManager and the cursor average, it calls DoMIDIMusic
    /// and PlayFromStream, with 1050 ms pauses. SetEnableTransparentButtonGit is set to yes before
    /// the work starts and to no afterwards.
    /// </summary>
    public async void PerformMusic()
    {
        if (Background.isOn())
        {
            SetEnableTransparentButtonGit("yes");
            await Task.Run(() =>
            {
                string fret_0_row_1, fret_0_row_2, fret_0_row_3, fret_0_row_4, fret_0_row_5, fret_0_row_6;
                string cadena_fonética;
                int octava_fixer = 0;
                int streamer;
                double value;
                int velocity = 280;
                Boolean fret_0_row_1B, fret_0_row_2B, fret_0_row_3B, fret_0_row_4B, fret_0_row_5B, fret_0_row_6B;
                // The number of steps is the longest of the six counters: with counters 3, 5, 0,
                // 0, 2 and 4 the loop runs five steps.
                int indexmax = Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(OutPutCounter1, OutPutCounter2), OutPutCounter3), OutPutCounter4), OutPutCounter5), OutPutCounter6);

                // A string takes part only if its first entry is non-empty, and this is decided
                // once before the loop. Each list therefore needs an entry at index 0, and every
                // active list needs entries for every step up to the step count.
                fret_0_row_1B = OutPutList1[0] != "";
                fret_0_row_2B = OutPutList2[0] != "";
                fret_0_row_3B = OutPutList3[0] != "";
                fret_0_row_4B = OutPutList4[0] != "";
                fret_0_row_5B = OutPutList5[0] != "";
                fret_0_row_6B = OutPutList6[0] != "";

                // An offset whose size reaches the register count is reduced with % octava and
                // written back to the shared field, so the reduced value carries into later calls.
                // C# % keeps the dividend's sign, so a negative offset stays negative or becomes
                // zero and still selects the matching branch below.
                if (Math.Abs(decideOctave1) >= OctaveRegisters.Length) { decideOctave1 = decideOctave1 % octava; }
                if (Math.Abs(decideOctave2) >= OctaveRegisters.Length) { decideOctave2 = decideOctave2 % octava; }
                if (Math.Abs(decideOctave3) >= OctaveRegisters.Length) { decideOctave3 = decideOctave3 % octava; }
                if (Math.Abs(decideOctave4) >= OctaveRegisters.Length) { decideOctave4 = decideOctave4 % octava; }
                if (Math.Abs(decideOctave5) >= OctaveRegisters.Length) { decideOctave5 = decideOctave5 % octava; }
                if (Math.Abs(decideOctave6) >= OctaveRegisters.Length) { decideOctave6 = decideOctave6 % octava; }

                // Each step reads OutPutListN[i] for every active string; an inactive string
                // contributes an empty part.
                for (int i = 0; i < indexmax; i++)
                {
                    if (fret_0_row_1B)
                    {
                        if (decideOctave1 >= 0)
                        {
                            // The register index wraps at the register count; with four registers,
                            // step 5 and offset 1 give (5 + 1) % 4 = 1.
                            fret_0_row_1 = OutPutList1[i] + OctaveRegisters[(i + decideOctave1) % OctaveRegisters.Length];
                        }
                        else
                        {
                            // For a negative offset the index is (i - offset) mod length.
                            octava_fixer = (i - decideOctave1) % OctaveRegisters.Length;
                            // Because the offset is negative, subtracting it adds its size: step 1
                            // with offset -2 reads index 3 before wrapping. The index can't go
                            // negative, since i starts at 0.
                            fret_0_row_1 = OutPutList1[i] + OctaveRegisters[octava_fixer];
                        }
                    }
                    else
                    {
                        // An inactive string keeps its slot, so the phoneme string always has six
                        // space-separated positions, some of them empty.
                        fret_0_row_1 = "";
                    }
                    if (fret_0_row_2B)
                    {
                        if (decideOctave2 >= 0)
                        {
                            fret_0_row_2 = OutPutList2[i] + OctaveRegisters[(i + decideOctave2) % OctaveRegisters.Length];
                        }
                        else
                        {
                            octava_fixer = (i - decideOctave2) % OctaveRegisters.Length;
                            fret_0_row_2 = OutPutList2[i] + OctaveRegisters[octava_fixer];
                        }
                    }
                    else
                    {
                        fret_0_row_2 = "";
                    }
                    if (fret_0_row_3B)
                    {
                        if (decideOctave3 >= 0)
                        {
                            fret_0_row_3 = OutPutList3[i] + OctaveRegisters[(i + decideOctave3) % OctaveRegisters.Length];
                        }
                        else
                        {
                            octava_fixer = (i - decideOctave3) % OctaveRegisters.Length;
                            fret_0_row_3 = OutPutList3[i] + OctaveRegisters[octava_fixer];
                        }
                    }
                    else
                    {
                        fret_0_row_3 = "";
                    }
                    if (fret_0_row_4B)
                    {
                        if (decideOctave4 >= 0)
                        {
                            fret_0_row_4 = OutPutList4[i] + OctaveRegisters[(i + decideOctave4) % OctaveRegisters.Length];
                        }
                        else
                        {
                            octava_fixer = (i - decideOctave4) % OctaveRegisters.Length;
                            fret_0_row_4 = OutPutList4[i] + OctaveRegisters[octava_fixer];
                        }
                    }
                    else
                    {
                        fret_0_row_4 = "";
                    }
                    if (fret_0_row_5B)
                    {
                        if (decideOctave5 >= 0)
                        {
                            fret_0_row_5 = OutPutList5[i] + OctaveRegisters[(i + decideOctave5) % OctaveRegisters.Length];
                        }
                        else
                        {
                            octava_fixer = (i - decideOctave5) % OctaveRegisters.Length;
                            fret_0_row_5 = OutPutList5[i] + OctaveRegisters[octava_fixer];
                        }
                    }
                    else
                    {
                        fret_0_row_5 = "";
                    }
                    if (fret_0_row_6B)
                    {
                        if (decideOctave6 >= 0)
                        {
                            fret_0_row_6 = OutPutList6[i] + OctaveRegisters[(i + decideOctave6) % OctaveRegisters.Length];
                        }
                        else
                        {
                            octava_fixer = (i - decideOctave6) % OctaveRegisters.Length;
                            fret_0_row_6 = OutPutList6[i] + OctaveRegisters[octava_fixer];
                        }
                    }
                    else
                    {
                        fret_0_row_6 = "";
                    }

                    // One SSML document per step: the six strings' notes form a single phoneme
                    // pronunciation in the x-microsoft-ups alphabet, which PlayFromStream speaks.
                    // The ph attribute is quoted with single quotes, so note and register texts
                    // must not contain a single quote.
                    cadena_fonética =
                        "<speak version='1.0' xmlns='http://www.w3.org/2001/10/synthesis'>" +
                        "<phoneme alphabet='x-microsoft-ups' ph='" +
                        fret_0_row_1 + " " +
                        fret_0_row_2 + " " +
                        fret_0_row_3 + " " +
                        fret_0_row_4 + " " +
                        fret_0_row_5 + " " +
                        fret_0_row_6 +
                        "'/></speak>";
                    // Only whether this average is above zero is used below, as one of the
                    // conditions for sending MIDI; the positions are written by DoMusicCursor_X_Y.
                    value = (Background._pos1 + Background._pos2 + Background._pos3 + Background._pos4 + Background._pos4) / 3;

                    // hasClass only decides whether the speech runs on the main thread and is
                    // waited for; both branches use the same MIDI and speech conditions.
                    if (hasClass)
                    {
                        if (value > 0 && SynthesizerChords && MIDISoundSpectrumManager)
                        {
                            // MidiValueCommunicator must hold decimal integer text, or Int32.Parse
                            // throws and ends the worker task.
                            streamer = Int32.Parse(MidiValueCommunicator);
                            // Sends the parsed value with velocity 280 as a tuple, then pauses
                            // 1050 ms before the speech.
                            DoMIDIMusic((streamer, velocity));
                            Thread.Sleep(1050);
                        }
                        if (SynthesizerChords)
                        {
                            // InvokeOnMainThreadAsync runs PlayFromStream on the UI thread, and
                            // Wait blocks the worker until it returns. Since PlayText is async
                            // void, this waits only until synthesis has been started, not until
                            // the speech ends; the sleep after it spaces the steps.
                            MainThread.InvokeOnMainThreadAsync(() => PlayFromStream(cadena_fonética)).Wait();
                            Thread.Sleep(1050);
                        }
                    }
                    else
                    {
                        if (value > 0 && SynthesizerChords && MIDISoundSpectrumManager)
                        {
                            streamer = Int32.Parse(MidiValueCommunicator);
                            DoMIDIMusic((streamer, velocity));
                            Thread.Sleep(1050);
                        }
                        if (SynthesizerChords)
                        {
                            // On this branch PlayFromStream is called directly from the pool
                            // thread.
                            PlayFromStream(cadena_fonética);
                            Thread.Sleep(1050);
                        }
                    }
                }
            });
        }
        // Runs whether or not Background was on, so the button state is set to no every time the
        // method gets past the performance.
        SetEnableTransparentButtonGit("no");
        // The background check runs on the thread pool after the performance task has finished.
        await Task.Run(() =>
        {
            if (!_otriggered && firstPlay)
            {
                BringFavoriteColorBackground();
            }
        });
    }
    /// <summary>
    /// Sends one MIDI value per step that packs up to six note numbers into a long, one byte per
    /// string: string 1 in the low byte, string 2 times 256, string 3 times 65536, and so on up to
    /// string 6 times 2^40. With string 1 on note 64, string 2 on note 59 and the rest inactive,
    /// data is 64 + 59 × 256 = 15168. Inactive strings leave their byte at zero, and each note
    /// number must stay below 256 so the bytes don't overlap.
    /// </summary>
    public async void PerformMusicMIDI()
    {
        if (Background.isOn() == true)
        {
            SetEnableTransparentButtonGit("yes");
            await Task.Run(() =>
            {
                int index, indexmax;
                long data;
                string fret_0_row_1, fret_0_row_2, fret_0_row_3, fret_0_row_4, fret_0_row_5, fret_0_row_6;
                Boolean fret_0_row_1B, fret_0_row_2B, fret_0_row_3B, fret_0_row_4B, fret_0_row_5B, fret_0_row_6B;
                int velocity = 280;
                indexmax = Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(OutPutCounter1, OutPutCounter2), OutPutCounter3), OutPutCounter4), OutPutCounter5), OutPutCounter6);
                fret_0_row_1B = (OutPutList1[0] != "");
                fret_0_row_2B = (OutPutList2[0] != "");
                fret_0_row_3B = (OutPutList3[0] != "");
                fret_0_row_4B = (OutPutList4[0] != "");
                fret_0_row_5B = (OutPutList5[0] != "");
                fret_0_row_6B = (OutPutList6[0] != "");

                // Same offset reduction as in PerformMusic, also written back to the shared
                // fields.
                if (Math.Abs(decideOctave1) >= OctaveRegisters.Length) { decideOctave1 = decideOctave1 % octava; }
                if (Math.Abs(decideOctave2) >= OctaveRegisters.Length) { decideOctave2 = decideOctave2 % octava; }
                if (Math.Abs(decideOctave3) >= OctaveRegisters.Length) { decideOctave3 = decideOctave3 % octava; }
                if (Math.Abs(decideOctave4) >= OctaveRegisters.Length) { decideOctave4 = decideOctave4 % octava; }
                if (Math.Abs(decideOctave5) >= OctaveRegisters.Length) { decideOctave5 = decideOctave5 % octava; }
                if (Math.Abs(decideOctave6) >= OctaveRegisters.Length) { decideOctave6 = decideOctave6 % octava; }

                for (int i = 0; i < indexmax; i++)
                {
                    if (fret_0_row_1B)
                    {
                        if (decideOctave1 >= 0)
                        {
                            // EnglishNotes turns the note-plus-register text into a name that must
                            // be a key of MidiNoteData; the value found there is cast to int and
                            // starts the packed value.
                            fret_0_row_1 = EnglishNotes(OutPutList1[i] + OctaveRegisters[(i + decideOctave1) % OctaveRegisters.Length]);
                            data = (int)MidiNoteData[fret_0_row_1];
                        }
                        else
                        {
                            index = (i - decideOctave1) % OctaveRegisters.Length;
                            fret_0_row_1 = EnglishNotes(OutPutList1[i] + OctaveRegisters[index]);
                            data = (int)MidiNoteData[fret_0_row_1];
                        }
                    }
                    else
                    {
                        // Only string 1 resets data. For strings 2 to 6, an inactive string just
                        // adds nothing, which leaves its byte at zero.
                        data = 0;
                    }
                    if (fret_0_row_2B)
                    {
                        if (decideOctave2 >= 0)
                        {
                            fret_0_row_2 = EnglishNotes(OutPutList2[i] + OctaveRegisters[(i + decideOctave2) % OctaveRegisters.Length]);
                            // 256 = 2^8 moves string 2's note into the second byte.
                            data += 256 * (int)MidiNoteData[fret_0_row_2];
                        }
                        else
                        {
                            index = (i - decideOctave2) % OctaveRegisters.Length;
                            fret_0_row_2 = EnglishNotes(OutPutList2[i] + OctaveRegisters[index]);
                            data += 256 * (int)MidiNoteData[fret_0_row_2];
                        }
                    }
                    if (fret_0_row_3B)
                    {
                        if (decideOctave3 >= 0)
                        {
                            fret_0_row_3 = EnglishNotes(OutPutList3[i] + OctaveRegisters[(i + decideOctave3) % OctaveRegisters.Length]);
                            // 65536 = 2^16 moves string 3's note into the third byte.
                            data += 65536 * (int)MidiNoteData[fret_0_row_3];
                        }
                        else
                        {
                            index = (i - decideOctave3) % OctaveRegisters.Length;
                            fret_0_row_3 = EnglishNotes(OutPutList3[i] + OctaveRegisters[index]);
                            data += 65536 * (int)MidiNoteData[fret_0_row_3];
                        }
                    }
                    if (fret_0_row_4B)
                    {
                        if (decideOctave4 >= 0)
                        {
                            fret_0_row_4 = EnglishNotes(OutPutList4[i] + OctaveRegisters[(i + decideOctave4) % OctaveRegisters.Length]);
                            // 16777216 = 2^24 moves string 4's note into the fourth byte.
                            data += 16777216 * (int)MidiNoteData[fret_0_row_4];
                        }
                        else
                        {
                            index = (i - decideOctave4) % OctaveRegisters.Length;
                            fret_0_row_4 = EnglishNotes(OutPutList4[i] + OctaveRegisters[index]);
                            data += 16777216 * (int)MidiNoteData[fret_0_row_4];
                        }
                    }
                    if (fret_0_row_5B)
                    {
                        if (decideOctave5 >= 0)
                        {
                            fret_0_row_5 = EnglishNotes(OutPutList5[i] + OctaveRegisters[(i + decideOctave5) % OctaveRegisters.Length]);
                            // 4294967296 = 2^32 is a long literal and moves string 5's note into
                            // the fifth byte, beyond the int range.
                            data += 4294967296 * (int)MidiNoteData[fret_0_row_5];
                        }
                        else
                        {
                            index = (i - decideOctave5) % OctaveRegisters.Length;
                            fret_0_row_5 = EnglishNotes(OutPutList5[i] + OctaveRegisters[index]);
                            data += 4294967296 * (int)MidiNoteData[fret_0_row_5];
                        }
                    }
                    if (fret_0_row_6B)
                    {
                        if (decideOctave6 >= 0)
                        {
                            fret_0_row_6 = EnglishNotes(OutPutList6[i] + OctaveRegisters[(i + decideOctave6) % OctaveRegisters.Length]);
                            // 1099511627776 = 2^40 moves string 6's note into the sixth byte.
                            data += 1099511627776 * (int)MidiNoteData[fret_0_row_6];
                        }
                        else
                        {
                            index = (i - decideOctave6) % OctaveRegisters.Length;
                            fret_0_row_6 = EnglishNotes(OutPutList6[i] + OctaveRegisters[index]);
                            data += 1099511627776 * (int)MidiNoteData[fret_0_row_6];
                        }
                    }
                    // One call per step carries the whole chord, with velocity fixed at 280.
                    DoMIDIMusic((data, velocity));
                    Thread.Sleep(1050);
                }
            });
        }
        SetEnableTransparentButtonGit("no");
        // This pause blocks the thread that resumes after the await, not a pool thread as the
        // pauses inside the loop do.
        Thread.Sleep(1050);
        await Task.Run(() =>
        {
            if (!_otriggered && firstPlay)
            {
                BringFavoriteColorBackground();
            }
        });

    }

    /// <summary>
    /// Walks the rows returned by ArrangeArpeggio. For each row it steps through the longest of the
    /// six string lengths and builds per-string sound names from the row's melody line and scale,
    /// the shared mScale and the octave registers, then converts them with EnglishNotes. Each step
    /// sends a MIDI value and then waits 1050 ms with await Task.Delay, so unlike the other Perform
    /// methods it runs on the calling context without blocking a thread. Each row must hold entries
    /// at MELODYLINE and SCALE, and also at OCTAVE_ADJUSTED when _wasEnabled is true.
    /// </summary>
    public async void PerformMusicList()
    {
        List<List<String>> ThePerform = ArrangeArpeggio();
        int octavesumation = 0, index;
        string fret_0_row_1, fret_0_row_2, fret_0_row_3, fret_0_row_4, fret_0_row_5, fret_0_row_6;
        string key, line, concret;
        int streamer;
        Boolean fret_0_row_1B, fret_0_row_2B, fret_0_row_3B, fret_0_row_4B, fret_0_row_5B, fret_0_row_6B;
        Boolean fret_0_row_1F, fret_0_row_2F, fret_0_row_3F, fret_0_row_4F, fret_0_row_5F, fret_0_row_6F;
        int lengthrow1, lengthrow2, lengthrow3, lengthrow4, lengthrow5, lengthrow6;
        int velocity = 280;

        // Activity flags and lengths are read once, before any row is processed; the list entries
        // themselves are read at each step.
        fret_0_row_1B = OutPutList1[0] != "";
        fret_0_row_2B = OutPutList2[0] != "";
        fret_0_row_3B = OutPutList3[0] != "";
        fret_0_row_4B = OutPutList4[0] != "";
        fret_0_row_5B = OutPutList5[0] != "";
        fret_0_row_6B = OutPutList6[0] != "";
        lengthrow1 = OutPutCounter1;
        lengthrow2 = OutPutCounter2;
        lengthrow3 = OutPutCounter3;
        lengthrow4 = OutPutCounter4;
        lengthrow5 = OutPutCounter5;
        lengthrow6 = OutPutCounter6;

        // Same offset reduction as in the other Perform methods, written back to the shared
        // fields.
        if (Math.Abs(decideOctave1) >= OctaveRegisters.Length) { decideOctave1 = decideOctave1 % octava; }
        if (Math.Abs(decideOctave2) >= OctaveRegisters.Length) { decideOctave2 = decideOctave2 % octava; }
        if (Math.Abs(decideOctave3) >= OctaveRegisters.Length) { decideOctave3 = decideOctave3 % octava; }
        if (Math.Abs(decideOctave4) >= OctaveRegisters.Length) { decideOctave4 = decideOctave4 % octava; }
        if (Math.Abs(decideOctave5) >= OctaveRegisters.Length) { decideOctave5 = decideOctave5 % octava; }
        if (Math.Abs(decideOctave6) >= OctaveRegisters.Length) { decideOctave6 = decideOctave6 % octava; }



        // With _wasEnabled false, the octave sum is 1 for every row; with it true, each row
        // supplies its own value from OCTAVE_ADJUSTED.
        if (!_wasEnabled)
        {
            octavesumation = 1;
        }
        else
        {
            octavesumation = 0;
        }

        foreach (var item in ThePerform)
        {
            key = "";
            // Wrapping the melody line in underscores turns E into _E_, the form the case labels
            // below use.
            line = "_" + item[MELODYLINE] + "_";
            concret = item[SCALE];

            if (_wasEnabled)
            {
                // int.Parse needs the row's OCTAVE_ADJUSTED entry to be integer text, or it
                // throws.
                octavesumation = int.Parse(item[OCTAVE_ADJUSTED]);
            }

            // The bound is the longest string length. The lengths do not change inside the loop,
            // so the bound is the same on every iteration.
            for (int i = 0; i < Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(lengthrow1, lengthrow2), lengthrow3), lengthrow4), lengthrow5), lengthrow6); i++)
            {
                // Each flag is true once the step index has reached that string's length. A name
                // is filled in below only when the matching flag is true, so a string of length 4
                // gets names from step 4 on.
                fret_0_row_1F = i >= lengthrow1;
                fret_0_row_2F = i >= lengthrow2;
                fret_0_row_3F = i >= lengthrow3;
                fret_0_row_4F = i >= lengthrow4;
                fret_0_row_5F = i >= lengthrow5;
                fret_0_row_6F = i >= lengthrow6;

                // Picks the folder prefix from the melody line: _E_ maps to Solo6, _Eb_ to Solo5,
                // and so on down to _B_ as Solo1, each followed by the scale and the line, as in
                // Solo5/<scale>/_Eb_. Any other line uses Solo0/<scale>_all, with no slash before
                // _all.
                switch (line)
                {
                    case "_E_":
                        {
                            key = "Solo6/" + concret + "/_E_";
                            break;
                        }
                    case "_Eb_":
                        {
                            key = "Solo5/" + concret + "/_Eb_";
                            break;
                        }
                    case "_D_":
                        {
                            key = "Solo4/" + concret + "/_D_";
                            break;
                        }
                    case "_Db_":
                        {
                            key = "Solo3/" + concret + "/_Db_";
                            break;
                        }
                    case "_C_":
                        {
                            key = "Solo2/" + concret + "/_C_";
                            break;
                        }
                    case "_B_":
                        {
                            key = "Solo1/" + concret + "/_B_";
                            break;
                        }
                    default:
                        {
                            key = "Solo0/" + concret + "_all";
                            break;
                        }
                }

                // All six names are cleared at every step, so a string whose branch sets nothing
                // ends the step with an empty name.
                fret_0_row_1 = "";
                fret_0_row_2 = "";
                fret_0_row_3 = "";
                fret_0_row_4 = "";
                fret_0_row_5 = "";
                fret_0_row_6 = "";

                // Only the _E_ line builds names with mScale. Every other line, Eb to B included,
                // takes the default branch, which joins the key to registers or list entries
                // directly.
                switch (line)
                {
                    case "_E_":
                        {
                            if (fret_0_row_1B)
                            {
                                if (decideOctave1 < 0)
                                {
                                    if (i - decideOctave1 >= 0)
                                    {
                                        if (fret_0_row_1F)
                                        {
                                            index = (i - decideOctave1) % OctaveRegisters.Length;
                                            // The name is key + mScale + /_ + register + _; the
                                            // second % on an index that is already wrapped leaves
                                            // it unchanged.
                                            fret_0_row_1 = mScale + "/_" + OctaveRegisters[index % OctaveRegisters.Length] + "_";
                                            fret_0_row_1 = key + fret_0_row_1;
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_1F)
                                        {
                                            index = (i - decideOctave1) % OctaveRegisters.Length;
                                            fret_0_row_1 = mScale + "/_" + OutPutList1[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_1 = Right(fret_0_row_1, fret_0_row_1.Length - 1);
                                            fret_0_row_1 = key + mScale + "/_" + fret_0_row_1;
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_1F)
                                    {
                                        // For a non-negative offset the register index is (i +
                                        // offset), wrapped at the register count.
                                        index = (i + decideOctave1) % OctaveRegisters.Length;
                                        fret_0_row_1 = mScale + "/_" + OctaveRegisters[index % OctaveRegisters.Length] + "_";
                                        fret_0_row_1 = key + fret_0_row_1;
                                    }
                                }
                            }
                            else
                            {
                                // An inactive string 1 still gets a name, built from its own list
                                // entry at this step, so OutPutList1 needs an entry at i even when
                                // its first entry is empty.
                                fret_0_row_1 = "Solo0/_" + OutPutList1[i] + "_" + OutPutList1[i] + "";
                                fret_0_row_1 = Right(fret_0_row_1, fret_0_row_1.Length - 1);
                            }
                            if (fret_0_row_2B)
                            {
                                if (decideOctave2 < 0)
                                {
                                    if (i - decideOctave2 >= 0)
                                    {
                                        if (fret_0_row_2F)
                                        {
                                            index = (i - decideOctave2) % OctaveRegisters.Length;
                                            fret_0_row_2 = mScale + "/_" + OctaveRegisters[index];
                                            fret_0_row_2 = Left(fret_0_row_2, fret_0_row_2.Length - 1);
                                            fret_0_row_2 = fret_0_row_2 + "";
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_2F)
                                        {
                                            fret_0_row_2 = mScale + "/_" + OutPutList2[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_2 = Right(fret_0_row_2, fret_0_row_2.Length - 1);
                                            fret_0_row_2 = mScale + fret_0_row_2 + "";
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_2F)
                                    {
                                        index = (i + decideOctave2) % OctaveRegisters.Length;
                                        fret_0_row_2 = mScale + "/_" + OctaveRegisters[index];
                                        fret_0_row_2 = Left(fret_0_row_2, fret_0_row_2.Length - 1);
                                        fret_0_row_2 = fret_0_row_2 + "";
                                    }
                                }
                            }
                            if (fret_0_row_3B)
                            {
                                if (decideOctave3 < 0)
                                {
                                    if (i - decideOctave3 >= 0)
                                    {
                                        if (fret_0_row_3F)
                                        {
                                            fret_0_row_3 = mScale + "/_" + OctaveRegisters[(i - decideOctave3) % OctaveRegisters.Length];
                                            fret_0_row_3 = Left(fret_0_row_3, fret_0_row_3.Length - 1);
                                            fret_0_row_3 = fret_0_row_3 + "";
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_3F)
                                        {
                                            fret_0_row_3 = mScale + "/_" + OutPutList3[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_3 = Right(fret_0_row_3, fret_0_row_3.Length - 1);
                                            fret_0_row_3 = mScale + fret_0_row_3 + "";
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_3F)
                                    {
                                        fret_0_row_3 = mScale + "/_" + OctaveRegisters[(i + decideOctave3) % OctaveRegisters.Length];
                                        fret_0_row_3 = Left(fret_0_row_3, fret_0_row_3.Length - 1);
                                        fret_0_row_3 = fret_0_row_3 + "";
                                    }
                                }
                            }
                            if (fret_0_row_4B)
                            {
                                if (decideOctave4 < 0)
                                {
                                    if (i - decideOctave4 >= 0)
                                    {
                                        if (fret_0_row_4F)
                                        {
                                            fret_0_row_4 = mScale + "/_" + OctaveRegisters[(i - decideOctave4) % OctaveRegisters.Length];
                                            fret_0_row_4 = Right(fret_0_row_4, fret_0_row_4.Length - 1);
                                            // Strings 4 to 6 are wrapped between a leading _ and a
                                            // trailing ! instead of being prefixed with the key,
                                            // unlike strings 1 to 3.
                                            fret_0_row_4 = "_" + fret_0_row_4 + "!";
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_4F)
                                        {
                                            fret_0_row_4 = mScale + "/_" + OutPutList4[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_4 = Right(fret_0_row_4, fret_0_row_4.Length - 1);
                                            fret_0_row_4 = "_" + fret_0_row_4 + "!";
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_4F)
                                    {
                                        fret_0_row_4 = mScale + "/_" + OctaveRegisters[(i + decideOctave4) % OctaveRegisters.Length];
                                        fret_0_row_4 = Right(fret_0_row_4, fret_0_row_4.Length - 1);
                                        fret_0_row_4 = "_" + fret_0_row_4 + "!";
                                    }
                                }
                            }
                            if (fret_0_row_5B)
                            {
                                if (decideOctave5 < 0)
                                {
                                    if (i - decideOctave5 >= 0)
                                    {
                                        if (fret_0_row_5F)
                                        {
                                            fret_0_row_5 = mScale + "/_" + OctaveRegisters[(i - decideOctave5) % OctaveRegisters.Length];
                                            fret_0_row_5 = Right(fret_0_row_5, fret_0_row_5.Length - 1);
                                            fret_0_row_5 = "_" + fret_0_row_5 + "!";
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_5F)
                                        {
                                            fret_0_row_5 = mScale + "/_" + OutPutList5[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_5 = Right(fret_0_row_5, fret_0_row_5.Length - 1);
                                            fret_0_row_5 = "_" + fret_0_row_5 + "!";
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_5F)
                                    {
                                        fret_0_row_5 = mScale + "/_" + OctaveRegisters[(i + decideOctave5) % OctaveRegisters.Length];
                                        fret_0_row_5 = Right(fret_0_row_5, fret_0_row_5.Length - 1);
                                        fret_0_row_5 = "_" + fret_0_row_5 + "!";
                                    }
                                }
                            }
                            if (fret_0_row_6B)
                            {
                                if (decideOctave6 < 0)
                                {
                                    if (i - decideOctave6 >= 0)
                                    {
                                        if (fret_0_row_6F)
                                        {
                                            fret_0_row_6 = mScale + "/_" + OctaveRegisters[(i - decideOctave6) % OctaveRegisters.Length];
                                            fret_0_row_6 = Right(fret_0_row_6, fret_0_row_6.Length - 1);
                                            fret_0_row_6 = "_" + fret_0_row_6 + "!";
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_6F)
                                        {
                                            fret_0_row_6 = mScale + "/_" + OutPutList6[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_6 = Right(fret_0_row_6, fret_0_row_6.Length - 1);
                                            fret_0_row_6 = "_" + fret_0_row_6 + "!";
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_6F)
                                    {
                                        fret_0_row_6 = mScale + "/_" + OctaveRegisters[(i + decideOctave6) % OctaveRegisters.Length];
                                        fret_0_row_6 = Right(fret_0_row_6, fret_0_row_6.Length - 1);
                                        fret_0_row_6 = "_" + fret_0_row_6 + "!";
                                    }
                                }
                            }
                            break;
                        }
                    default:
                        {
                            if (fret_0_row_1B)
                            {
                                if (decideOctave1 < 0)
                                {
                                    if (i - decideOctave1 >= 0)
                                    {
                                        if (fret_0_row_1F)
                                        {
                                            index = (i - decideOctave1) % OctaveRegisters.Length;
                                            // In the default branch the key is joined directly to
                                            // the register, with no mScale part.
                                            fret_0_row_1 = OctaveRegisters[index];
                                            fret_0_row_1 = key + fret_0_row_1;
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_1F)
                                        {
                                            index = (i - decideOctave1) % OctaveRegisters.Length;
                                            fret_0_row_1 = OutPutList1[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_1 = key + fret_0_row_1;
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_1F)
                                    {
                                        index = (i + decideOctave1) % OctaveRegisters.Length;
                                        fret_0_row_1 = OctaveRegisters[index];
                                        fret_0_row_1 = key + fret_0_row_1;
                                    }
                                }
                            }
                            else
                            {
                                // In the default branch, the name for an inactive string 1 packs
                                // three parts separated by !!!: the note pair, then
                                // Solo0/<scale>_all twice.
                                fret_0_row_1 = "Solo0/_" + OutPutList1[i] + "_" + OutPutList1[i] + "!!!Solo0/" + concret + "_all!!!Solo0/" + concret + "_all";
                            }
                            if (fret_0_row_2B)
                            {
                                if (decideOctave2 < 0)
                                {
                                    if (i - decideOctave2 >= 0)
                                    {
                                        if (fret_0_row_2F)
                                        {
                                            index = (i - decideOctave2) % OctaveRegisters.Length;
                                            fret_0_row_2 = OctaveRegisters[index];
                                            fret_0_row_2 = Left(fret_0_row_2, fret_0_row_2.Length - 1);
                                            fret_0_row_2 = fret_0_row_2 + "";
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_2F)
                                        {
                                            fret_0_row_2 = OutPutList2[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_2 = key + fret_0_row_2 + "";
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_2F)
                                    {
                                        index = (i + decideOctave2) % OctaveRegisters.Length;
                                        fret_0_row_2 = OctaveRegisters[index];
                                        fret_0_row_2 = Left(fret_0_row_2, fret_0_row_2.Length - 1);
                                        fret_0_row_2 = fret_0_row_2 + "";
                                    }
                                }
                            }
                            if (fret_0_row_3B)
                            {
                                if (decideOctave3 < 0)
                                {
                                    if (i - decideOctave3 >= 0)
                                    {
                                        if (fret_0_row_3F)
                                        {
                                            fret_0_row_3 = OctaveRegisters[(i - decideOctave3) % OctaveRegisters.Length];
                                            fret_0_row_3 = Left(fret_0_row_3, fret_0_row_3.Length - 1);
                                            fret_0_row_3 = fret_0_row_3 + "";
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_3F)
                                        {
                                            fret_0_row_3 = OutPutList3[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_3 = key + fret_0_row_3 + "";
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_3F)
                                    {
                                        fret_0_row_3 = OctaveRegisters[(i + decideOctave3) % OctaveRegisters.Length];
                                        fret_0_row_3 = Left(fret_0_row_3, fret_0_row_3.Length - 1);
                                        fret_0_row_3 = fret_0_row_3 + "";
                                    }
                                }
                            }
                            if (fret_0_row_4B)
                            {
                                if (decideOctave4 < 0)
                                {
                                    if (i - decideOctave4 >= 0)
                                    {
                                        if (fret_0_row_4F)
                                        {
                                            fret_0_row_4 = OctaveRegisters[(i - decideOctave4) % OctaveRegisters.Length];
                                            // As in the _E_ branch, strings 4 to 6 get a leading _
                                            // and a trailing ! instead of the key.
                                            fret_0_row_4 = "_" + fret_0_row_4 + "!";
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_4F)
                                        {
                                            fret_0_row_4 = OutPutList4[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_4 = "_" + fret_0_row_4 + "!";
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_4F)
                                    {
                                        fret_0_row_4 = OctaveRegisters[(i + decideOctave4) % OctaveRegisters.Length];
                                        fret_0_row_4 = "_" + fret_0_row_4 + "!";
                                    }
                                }
                            }
                            if (fret_0_row_5B)
                            {
                                if (decideOctave5 < 0)
                                {
                                    if (i - decideOctave5 >= 0)
                                    {
                                        if (fret_0_row_5F)
                                        {
                                            fret_0_row_5 = OctaveRegisters[(i - decideOctave5) % OctaveRegisters.Length];
                                            fret_0_row_5 = "_" + fret_0_row_5 + "!";
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_5F)
                                        {
                                            fret_0_row_5 = OutPutList5[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_5 = "_" + fret_0_row_5 + "!";
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_5F)
                                    {
                                        fret_0_row_5 = OctaveRegisters[(i + decideOctave5) % OctaveRegisters.Length];
                                        fret_0_row_5 = "_" + fret_0_row_5 + "!";

                                    }
                                }
                            }
                            if (fret_0_row_6B)
                            {
                                if (decideOctave6 < 0)
                                {
                                    if (i - decideOctave6 >= 0)
                                    {
                                        if (fret_0_row_6F)
                                        {
                                            fret_0_row_6 = OctaveRegisters[(i - decideOctave6) % OctaveRegisters.Length];
                                            fret_0_row_6 = "_" + fret_0_row_6 + "!";
                                        }
                                    }
                                    else
                                    {
                                        if (fret_0_row_6F)
                                        {
                                            fret_0_row_6 = OutPutList6[i + (OctaveRegisters.Length - octavesumation)];
                                            fret_0_row_6 = "_" + fret_0_row_6 + "!";
                                        }
                                    }
                                }
                                else
                                {
                                    if (fret_0_row_6F)
                                    {
                                        fret_0_row_6 = OctaveRegisters[(i + decideOctave6) % OctaveRegisters.Length];
                                        fret_0_row_6 = "_" + fret_0_row_6 + "!";
                                    }
                                }
                            }
                            break;
                        }
                }
                // Concert pitch amondment
                fret_0_row_1 = EnglishNotes(fret_0_row_1);
                // EnglishNotes runs on every string's name, including the empty names of strings
                // left unfilled in this step.
                fret_0_row_2 = EnglishNotes(fret_0_row_2);
                fret_0_row_3 = EnglishNotes(fret_0_row_3);
                fret_0_row_4 = EnglishNotes(fret_0_row_4);
                fret_0_row_5 = EnglishNotes(fret_0_row_5);
                fret_0_row_6 = EnglishNotes(fret_0_row_6);

                // The MIDI value for each step is parsed from MidiValueCommunicator, which must
                // hold decimal integer text; velocity is 280, as in the other Perform methods.
                streamer = Int32.Parse(MidiValueCommunicator);
                DoMIDIMusic((streamer, velocity));
                // Because the delay is awaited, the calling thread stays free during the 1050 ms
                // between steps.
                await Task.Delay(1050);
            }
        }
        // A final 1050 ms wait after the last row, before the background check.
        await Task.Delay(1050);
        await Task.Run(() =>
        {
            if (!_otriggered && firstPlay)
            {
                BringFavoriteColorBackground();
            }
        });

    }

    /// <summary>
    /// Stores cursor-derived values in Background._pos1 to _pos5. Each value is a coordinate
    /// divided by AccelerotX, scaled by one ColorCircle channel times its alpha, and truncated
    /// toward zero. With x = 150, AccelerotX = 100, red 1 and alpha 1, _pos1 is (int)1.5 = 1; with
    /// x = 50 it is 0. _pos1 and _pos3 get the same x-and-red value, and _pos2 and _pos4 the same
    /// y-and-blue value; PerformMusic averages these positions to decide whether to send MIDI.
    /// </summary>
    public void DoMusicCursor_X_Y(double x, double y)
    {
        Background._pos1 = (int)((x / AccelerotX) * (ColorCircle.Red * ColorCircle.Alpha));
        Background._pos2 = (int)((y / AccelerotX) * (ColorCircle.Blue*ColorCircle.Alpha));
        Background._pos3 = (int)((x / AccelerotX) * (ColorCircle.Red*ColorCircle.Alpha));
        Background._pos4 = (int)((y / AccelerotX) * (ColorCircle.Blue*ColorCircle.Alpha));
        Background._pos5 = (int)((x / AccelerotX) * (ColorCircle.Green * ColorCircle.Alpha));
    }
}
