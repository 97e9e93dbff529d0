/*
 * Drives the Gamme display, its playback and part of the quiz screen for MainVM. Choosing a Gamme
 * or one of its modes stores it as CurrentGammeMode, relights the degree buttons and records them
 * in memoGammeNumBt. DisplayGammeNotes then dresses all 96 neck positions and groups the exact
 * Gamme notes by sign into sortedArrayOfGammeNotesOnTheNeck. PlayGammeAsyncCmd reads these shared
 * lists together with currentGammeStrNoteAndOctave, stepping degree by degree while highlighting
 * buttons and neck notes. The quiz helpers count candidates by button opacity, blink the grids and
 * auto-select a lone candidate, and the switch helpers map indexes 0 to 24 onto the numbered
 * chord-color button properties.
 */
using CommunityToolkit.Maui.Views;
using Maui.TouchEffect;
using Microsoft.Maui.Controls.Shapes;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorveMex.MVVMModel;
using Plugin.Maui.Audio;
using System.Text.Json;
using System.Linq;

namespace DorveMex.MVVMViewModel
{
  // --------------------------------------------
  // ---------- THE MAIN VIEW MODEL CLASS -------
  // --------------------------------------------
  // Presentation pattern: Model-View-ViewModel (MVVM) 
  // ---- + HierarchicalView (Children and Parents relationship)  
  // ----- Partial Classes: MainVM.cs, MainVM_BtCommands.cs, MainVMProp.cs, 
  // ------ MainVM_Methods.cs, MainVM_Constructor.cs ...
  public partial class MainVM : BaseVM
  {

    // --- Show Gamme From Gamme 
    public async Task ShowGammeFromGammeAsyncCmd(Gamme g)
    {
      // A null Gamme or a blank NameGamme ends the command silently. Otherwise the name is
      // resolved again through Transvers, and the first entry of Modes is shown.
      if (g == null) { return; }
      var nameGamme = g.NameGamme;
      if (string.IsNullOrWhiteSpace(nameGamme)) { return; }
      var gm = Transvers.ConvertGammeNameToGamme(nameGamme);
      // Modes[0] is taken without a count check, so the resolved Gamme must have at least one
      // mode.
      await ShowGammeFromGammeModeAsyncCmd(gm.Modes[0]);
    }

    // --- Show Gamme From Gamme Mode
    public async Task ShowGammeFromGammeModeAsyncCmd(GammeMode gM)
    {
      // The mode is the only input. Everything displayed afterwards is derived from it and from
      // the tonic button that is currently lit.
      if (gM == null) { return; }
      await RunActInd();
      // This toggles the flag rather than setting it, so each call flips its value.
      IsButtonGammeListClicked = !IsButtonGammeListClicked;
      // CurrentGammeMode must be set before DisplayGammeNotes runs at the end, because that method
      // reads it to build the note lists.
      CurrentGammeMode = gM;
      App.memoGammeMode = gM;
      ListGammeIsVisible = false;

      var maGamme = Transvers.ConvertGammeModeToGamme(gM);
      GridGammeNameText = maGamme.NameGamme;
      GridGammeModeText = gM.NameMode;

      // The tonic is lit first and the degree buttons are cleared next, so buttons left over from
      // a previous mode do not stay lit.
      LightOnTonicBt();
      LightOffAllGammeNoteBt();
      // memoGammeNumBt is rebuilt in the order Transvers returns the degree numbers, with
      // duplicates skipped. PlayGammeAsyncCmd later indexes it by step number, so this order is
      // the playback order of the buttons.
      memoGammeNumBt.Clear();

      var listNum = Transvers.ConvertGammeModeToSignListMode(gM);
      // If there is no sign list, the method returns before the notes are displayed and before
      // StopActInd is reached.
      if (listNum == null) return;
      foreach (int num in listNum)
      {
        LightOnGammeNoteBt(num);
        if (!memoGammeNumBt.Contains(num))
        {
          memoGammeNumBt.Add(num);
        }
      }
      // Button 12 is lit on its own and is not added to memoGammeNumBt. PlayGammeAsyncCmd handles
      // it separately as the octave button.
      LightOnGammeNoteBt(12);
      // This call fills currentGammeStrNoteAndOctave and sortedArrayOfGammeNotesOnTheNeck, which
      // playback needs.
      await DisplayGammeNotes();
      await StopActInd();
    }

    // ---- PLAY GAMME  
    async Task PlayGammeAsyncCmd(string fastOrSlow)
    {
      // Playback needs a mode that has been displayed. currentGammeStrNoteAndOctave is only filled
      // by DisplayGammeNotes.
      if (currentGammeStrNoteAndOctave == null || CurrentGammeMode == null
        || CurrentGammeMode.SignListGamme == null) return;
      // A null or empty argument counts as "Fast".
      if (string.IsNullOrEmpty(fastOrSlow))
      {
        fastOrSlow = "Fast";
      }
      // Only the exact string "Slow" gives 800 ms per note. Any other value, including "Fast" or a
      // misspelling, gives 400 ms.
      var delay = fastOrSlow == "Slow" ? 800 : 400;

      // Every degree button and the octave button are greyed and every neck note is deselected.
      // The playback loop can then light exactly one degree at a time.
      foreach (int btNum in memoGammeNumBt)
      {
        RefreshBtGammeNoteBackgroundColor(btNum, Colors.Gray);
      }
      RefreshBtGammeNoteBackgroundColor(12, Colors.Gray);
      for (int i = 0; i < sortedArrayOfGammeNotesOnTheNeck.Count(); i++)
      {
        foreach (int num in sortedArrayOfGammeNotesOnTheNeck[i])
        {
          DeSelectOneGammeNote(num);
        }
      }
      foreach (int num in currentGammeAllOCTAVEnumNotes)
      {
        DeSelectOneGammeNote(num);
      }

      // audioPlayers ends up with one player per entry in currentGammeStrNoteAndOctave, followed
      // by one octave player. For a 7-note list this is 8 players, indexes 0 to 7.
      var audioPlayers = new List<IAudioPlayer>();
      await Task.Delay(100);
      for (int i = 0; i < currentGammeStrNoteAndOctave.Count; i++)
      {
        {
          // Each Task.Run is awaited before the loop moves on. The lambda therefore reads the
          // current i, and players are appended in note order. Files are opened from the app
          // package under the note-and-octave string plus ".mp3".
          await Task.Run(async () =>
          {
            var audioManager = Plugin.Maui.Audio.AudioManager.Current;
            var audioPlayer = audioManager.CreatePlayer(await FileSystem.OpenAppPackageFileAsync(
              currentGammeStrNoteAndOctave[i] + ".mp3"));
            audioPlayers.Add(audioPlayer);
          });
        };
      }
      // Add the octave
      var audioManager0 = Plugin.Maui.Audio.AudioManager.Current;
      // The octave file name comes from the first note of the list, passed through
      // Transvers.GetOneStrNoteAndOctaveOCTAVE. The same call produces noteOctaveName in
      // DisplayGammeNotes.
      var audioPlayer0 = audioManager0.CreatePlayer(await FileSystem.OpenAppPackageFileAsync(
        Transvers.GetOneStrNoteAndOctaveOCTAVE(currentGammeStrNoteAndOctave[0]) + ".mp3"));
      audioPlayers.Add(audioPlayer0);

      // One shared index j walks currentGammeStrNoteAndOctave, memoGammeNumBt,
      // sortedArrayOfGammeNotesOnTheNeck and audioPlayers in step. All of them are expected to
      // hold the degrees in the same order.
      var j = 0;
      foreach (string tone in currentGammeStrNoteAndOctave)
      {
        // From the second step on, the previous degree's button is greyed and its neck notes are
        // deselected before the next degree is lit. Only one degree is shown at a time.
        if (j != 0)
        {
          RefreshBtGammeNoteBackgroundColor(memoGammeNumBt[j - 1], Colors.Gray);
          foreach (int num in sortedArrayOfGammeNotesOnTheNeck[j - 1])
          {
            DeSelectOneGammeNote(num);
          }
        }

        foreach (int num in sortedArrayOfGammeNotesOnTheNeck[j])
        {
          SelectOneGammeNote(num);
          RefreshBtGammeNoteBackgroundColor(memoGammeNumBt[j], Colors.White);
        }
        // Each note is started and then awaited for the delay. With 7 notes at "Fast", the walk
        // takes about 7 × 400 ms before the octave.
        Transvers.PlayOneNote(audioPlayers[j]);
        await Task.Delay(delay);
        j++;
      }
      // After the loop, j equals the number of notes. j - 1 is therefore the last degree, which is
      // cleared here.
      RefreshBtGammeNoteBackgroundColor(memoGammeNumBt[j - 1], Colors.Gray);
      foreach (int num in sortedArrayOfGammeNotesOnTheNeck[j - 1])
      {
        DeSelectOneGammeNote(num);
      }

      foreach (int num in currentGammeAllOCTAVEnumNotes)
      {
        SelectOneGammeNote(num);
      }
      // --- octave
      Transvers.PlayOneNote(audioPlayers[j]);
      RefreshBtGammeNoteBackgroundColor(12, Colors.White);
      await Task.Delay(delay);
      // In the final state every degree button is white and every grouped neck note is selected.
      foreach (int btNum in memoGammeNumBt)
      {
        RefreshBtGammeNoteBackgroundColor(btNum, Colors.White);
      }
      for (int i = 0; i < sortedArrayOfGammeNotesOnTheNeck.Count(); i++)
      {
        foreach (int num in sortedArrayOfGammeNotesOnTheNeck[i])
        {
          SelectOneGammeNote(num);
        }
      }
    }

    // ---- DRESS NOTE
    void DressOneGammeNote(int numNote, int sign, double opacity)
    {
      // Every switch branch overwrites this initial geometry, so App.NoShapeGeom never reaches
      // DressOneNote.
      var geometry = App.NoShapeGeom;
      var img0File = "";
      // Root, Tierce and Quinte each have their own geometry and an empty image file name. The
      // other listed signs share the pathStrAutresSymboleGeom geometry and differ only by the png
      // chosen. Unlisted signs get the shared geometry with an empty file name.
      switch (sign)
      {
        case (int)Transvers.Sign.Root:
          geometry = Transvers.pathStrRootSymboleGeom;
          img0File = "";
          break;
        case (int)Transvers.Sign.m9:
          geometry = Transvers.pathStrAutresSymboleGeom;
          img0File = "b2b9.png";
          break;
        case (int)Transvers.Sign.j9:
          geometry = Transvers.pathStrAutresSymboleGeom;
          img0File = "j2j9.png";
          break;
        case (int)Transvers.Sign.d9:
          geometry = Transvers.pathStrAutresSymboleGeom;
          img0File = "m3d9.png";
          break;
        case (int)Transvers.Sign.Tierce:
          geometry = Transvers.pathStrTierceSymboleGeom;
          img0File = "";
          break;
        case (int)Transvers.Sign.j11:
          geometry = Transvers.pathStrAutresSymboleGeom;
          img0File = "j4j11.png";
          break;
        case (int)Transvers.Sign.b5:
          geometry = Transvers.pathStrAutresSymboleGeom;
          img0File = "d4d11b5.png";
          break;
        case (int)Transvers.Sign.Quinte:
          geometry = Transvers.pathStrQuinteSymboleGeom;
          img0File = "";
          break;
        case (int)Transvers.Sign.b6:
          geometry = Transvers.pathStrAutresSymboleGeom;
          img0File = "d5b6.png";
          break;
        case (int)Transvers.Sign.j13:
          geometry = Transvers.pathStrAutresSymboleGeom;
          img0File = "j6j13.png";
          break;
        case (int)Transvers.Sign.b7:
          geometry = Transvers.pathStrAutresSymboleGeom;
          img0File = "b7.png";
          break;
        case (int)Transvers.Sign.j7:
          geometry = Transvers.pathStrAutresSymboleGeom;
          img0File = "maj7.png";
          break;
        default:
          geometry = Transvers.pathStrAutresSymboleGeom;
          img0File = "";
          break;
      }
      // The note number is turned into a note-and-octave string for the current tuning, and then
      // reduced to the note name shown on the neck.
      var strNote = Transvers.ConvertNumNoteToNoteAndOctStr(numNote, tuning);
      strNote = Transvers.ConvertStrNoteAndOctToStrNote(strNote);
      DressOneNote(numNote, geometry, img0File, strNote, opacity);
      // The note is selected only when the opacity is exactly 1. Calls with other values, such as
      // 0.5, leave it dressed but unselected.
      if (opacity == 1)
      {
        SelectOneGammeNote(numNote);
      }
    }

    // ---- DISPLAY NOTE
    async Task DisplayGammeNotes()
    {
      // Twelve buckets, one per sign handled by the first switch below. Each collects the neck
      // positions that get that sign.
      var m0_LeF = new List<int>();
      var m2_LeD = new List<int>();
      var j2_LeR = new List<int>();
      var d2_LeM = new List<int>();
      var T_LaF = new List<int>();
      var j4_LaD = new List<int>();
      var d4_LaR = new List<int>();
      var K_Quinte_LaM = new List<int>();
      var b6_SiF = new List<int>();
      var j6j13_SiD = new List<int>();
      var b7_SiR = new List<int>();
      var j7_SiM = new List<int>();

      // A result of -1 means no tonic button is lit. In that case nothing is displayed and the
      // shared lists keep their previous contents.
      var numBt = GetTonicBtOnNumOrGetMinusOne();
      if (numBt == -1 || CurrentGammeMode == null) { return; }
      currentGammeStrNoteAndOctave = Transvers.GetGammeStrNoteAndOctave(CurrentGammeMode,
        Transvers.ConvertNumBtToTonicStr(numBt).Replace("#", "d"));
      if (currentGammeStrNoteAndOctave == null) { return; }
      // currentGammeStrNote keeps each note name once, in first-seen order. It is used below to
      // find positions with the same name but another octave.
      currentGammeStrNote.Clear();

      foreach (var noteAndOctave in currentGammeStrNoteAndOctave)
      {
        var noteName = Transvers.ConvertStrNoteAndOctToStrNote(noteAndOctave);
        if (!currentGammeStrNote.Contains(noteName))
        {
          currentGammeStrNote.Add(noteName);
        }
      }
      if (currentGammeStrNoteAndOctave == null) return;
      // noteOctaveName is the octave counterpart of the first note. It is dressed and selected
      // like a Gamme note, but it is tracked in currentGammeAllOCTAVEnumNotes instead of the
      // selected list.
      var noteOctaveName = Transvers.GetOneStrNoteAndOctaveOCTAVE(currentGammeStrNoteAndOctave[0]);
      var geometry = App.NoShapeGeom;
      var img0File = "";
      // The three note lists are cleared here and refilled over the full neck scan, so they
      // describe only the current display.
      currentGammeAllSelectedNumNotes.Clear();
      currentGammeAllOCTAVEnumNotes.Clear();
      currentGammeAllUnSelectedNumNotes.Clear();
      // Neck positions 0 to 95 inclusive, 96 in all, are each undressed first. A position that
      // matches neither branch stays bare.
      for (int j = 0; j <= 95; j++)
      {
        UnDressOneNote(j);
        var strNote = Transvers.ConvertNumNoteToNoteAndOctStr(j, tuning);
        var strNote2 = Transvers.ConvertStrNoteAndOctToStrNote(strNote);
        // First branch: the exact note and octave belongs to the Gamme, or it is the octave note.
        // Second branch: only the note name matches, in another octave.
        if (currentGammeStrNoteAndOctave.Contains(strNote) || strNote == noteOctaveName)
        {
          var sign = Transvers.ConvertNumNoteToSign(DorveMex.MVVMView.MainPage.Tonic, j, tuning, false); // Not left Handed because sign are using to dress the notes. See the code about the symbol and relation according to left or rigt handed.
          switch (sign)
          {
            case (int)Transvers.Sign.Root:
              geometry = Transvers.pathStrRootSymboleGeom;
              img0File = "";
              m0_LeF.Add(j);
              break;
            case (int)Transvers.Sign.m9:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "b2b9.png";
              m2_LeD.Add(j);
              break;
            case (int)Transvers.Sign.j9:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "j2j9.png";
              j2_LeR.Add(j);
              break;
            case (int)Transvers.Sign.d9:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "m3d9.png";
              d2_LeM.Add(j);
              break;
            case (int)Transvers.Sign.Tierce:
              geometry = Transvers.pathStrTierceSymboleGeom;
              img0File = "";
              T_LaF.Add(j);
              break;
            case (int)Transvers.Sign.j11:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "j4j11.png";
              j4_LaD.Add(j);
              break;
            case (int)Transvers.Sign.b5:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "d4d11b5.png";
              d4_LaR.Add(j);
              break;
            case (int)Transvers.Sign.Quinte:
              geometry = Transvers.pathStrQuinteSymboleGeom;
              img0File = "";
              K_Quinte_LaM.Add(j);
              break;
            case (int)Transvers.Sign.b6:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "d5b6.png";
              b6_SiF.Add(j);
              break;
            case (int)Transvers.Sign.j13:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "j6j13.png";
              j6j13_SiD.Add(j);
              break;
            case (int)Transvers.Sign.b7:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "b7.png";
              b7_SiR.Add(j);
              break;
            case (int)Transvers.Sign.j7:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "maj7.png";
              j7_SiM.Add(j);
              break;
            default:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "";
              // Unlisted signs are filed with the Root bucket, so they are lit together with the
              // root during playback.
              m0_LeF.Add(j);
              break;
          }
          DressOneNote(j, geometry, img0File, strNote2, 1); // Opacity = 1 (for the note of the Gamme)
          SelectOneGammeNote(j);
          // Each position goes into exactly one of the octave list or the selected list. The
          // Contains checks keep both lists free of duplicates.
          if (strNote == noteOctaveName)
          {
            if (!currentGammeAllOCTAVEnumNotes.Contains(j))
            {
              currentGammeAllOCTAVEnumNotes.Add(j);
            }
          }
          else
          {
            if (!currentGammeAllSelectedNumNotes.Contains(j))
            {
              currentGammeAllSelectedNumNotes.Add(j);
            }
          }
        }
        else if (currentGammeStrNote.Contains(strNote2))
        {
          // In this branch the positions are only collected into currentGammeAllUnSelectedNumNotes
          // and placed in no bucket. They are never lit step by step during playback.
          var sign = Transvers.ConvertNumNoteToSign(DorveMex.MVVMView.MainPage.Tonic, j, tuning, App.leftOrRightHanded == "LeftHanded"); // Left Handed here because we want the color of the note corresponding to the sign on the same string as for Current Gamme notes.
          switch (sign)
          {
            case (int)Transvers.Sign.Root:
              geometry = Transvers.pathStrRootSymboleGeom;
              img0File = "";
              break;
            case (int)Transvers.Sign.m9:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "b2b9.png";
              break;
            case (int)Transvers.Sign.j9:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "j2j9.png";
              break;
            case (int)Transvers.Sign.d9:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "m3d9.png";
              break;
            case (int)Transvers.Sign.Tierce:
              geometry = Transvers.pathStrTierceSymboleGeom;
              img0File = "";
              break;
            case (int)Transvers.Sign.j11:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "j4j11.png";
              break;
            case (int)Transvers.Sign.b5:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "d4d11b5.png";
              break;
            case (int)Transvers.Sign.Quinte:
              geometry = Transvers.pathStrQuinteSymboleGeom;
              img0File = "";
              break;
            case (int)Transvers.Sign.b6:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "d5b6.png";
              break;
            case (int)Transvers.Sign.j13:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "j6j13.png";
              break;
            case (int)Transvers.Sign.b7:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "b7.png";
              break;
            case (int)Transvers.Sign.j7:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "maj7.png";
              break;
            default:
              geometry = Transvers.pathStrAutresSymboleGeom;
              img0File = "";
              break;
          }
          DressOneNote(j, geometry, img0File, strNote2, 0.5); // Opacity = 0.5 (to mark the note of the Gamme)
          // The positions are visited only once, and a matching position never enters this branch.
          // This check therefore does not remove any entry in practice.
          if (!currentGammeAllSelectedNumNotes.Contains(j))
          {
            currentGammeAllUnSelectedNumNotes.Add(j);
          }
        }
      }
      // Empty buckets are dropped and the rest keep the fixed order Root, m9, j9, d9, Tierce, j11,
      // b5, Quinte, b6, j13, b7, j7. For example, with buckets Root, j9 and Tierce non-empty, the
      // array holds those three groups at indexes 0, 1 and 2. PlayGammeAsyncCmd then plays step j
      // with group j.
      var Collect = new List<List<int>> { };
      if (m0_LeF.Count != 0)
        {
        Collect.Add(m0_LeF);
      }
      if (m2_LeD.Count != 0)
      {
        Collect.Add(m2_LeD);
      }
      if (j2_LeR.Count != 0)
      {
        Collect.Add(j2_LeR);
      }
      if (d2_LeM.Count != 0)
      {
        Collect.Add(d2_LeM);
      }
      if (T_LaF.Count != 0)
      {
        Collect.Add(T_LaF);
      }
      if (j4_LaD.Count != 0)
      {
        Collect.Add(j4_LaD);
      }
      if (d4_LaR.Count != 0)
      {
        Collect.Add(d4_LaR);
      }
      if (K_Quinte_LaM.Count != 0)
      {
        Collect.Add(K_Quinte_LaM);
      }
      if (b6_SiF.Count != 0)
      {
        Collect.Add(b6_SiF);
      }
      if (j6j13_SiD.Count != 0)
      {
        Collect.Add(j6j13_SiD);
      }
      if (b7_SiR.Count != 0)
      {
        Collect.Add(b7_SiR);
      }
      if (j7_SiM.Count != 0)
      {
        Collect.Add(j7_SiM);
      }
      sortedArrayOfGammeNotesOnTheNeck = Collect.ToArray();
    }

    public async Task QuizzAgainOrResetAsyncCmd()
    {
      // These resets run on both branches below: flags, button text colors and visibility, grid
      // visibility, validation borders and ToCenter.
      scrollViewQuizzUserScrollToPlayAgain = false;
      App.onVerifyQuizz = false;
      AllButtonsChordColorTextInAqua();
      AllButtonsTonicTextInAqua();
      GetAllButtonsTonicUnVisible();
      GetAllButtonsChordColorUnVisible();
      GridTonicsViewIsVisible = true;
      GridChordsColorViewIsVisible = true;
      ClearBorderQuizzValidation();
      ToCenter = 0;

      // The branch is chosen by comparing the button label with localized resource strings. The
      // text doubles as state: Again refreshes the buttons, asks a new quiz chord and switches the
      // label to Reset. Reset calls ClearQuizz.
      if (BtResetOrPlayAgainText == DorveMex.Resources.Lang.LangResource.Quizz_Again)
      {
        await RefreshButtonAsyncCmd();
        BtResetOrPlayAgainText = DorveMex.Resources.Lang.LangResource.Quizz_Reset;
        UpdateQuizzChordCmd("Fast");
        GridChordsColorViewIsVisible = true;
        GridTonicsViewIsVisible = true;
      }
      else if (BtResetOrPlayAgainText == DorveMex.Resources.Lang.LangResource.Quizz_Reset)
      {
        ClearQuizz();
      }
      // Both branches finish by animating the quiz scroll view to GridTonicsViewXtranslateTo over
      // 250 ms with CubicIn easing.
      await scrollViewQuizz.TranslateTo(GridTonicsViewXtranslateTo, 0, 250, Easing.CubicIn);
    }

    /// <summary>
    /// Counts the tonic buttons 0 to 11 whose opacity is not exactly 1. For example, 9 buttons at
    /// opacity 1 give 3 left to guess.
    /// </summary>
    int NumberOfTonicToGuess()
    {
      var gtg = 0;
      for (int i = 0; i < 12; i++)
      {
        if (BtTonicQuizzOpacity(i) != 1)
        {
          gtg++;
        }
      }
      return gtg;
    }
    /// <summary>
    /// Same count over the 25 chord-color buttons, indexes 0 to 24.
    /// </summary>
    int NumberOfChordColorToGuess()
    {
      var gtg = 0;
      for (int i = 0; i < 25; i++)
      {
        if (BtChordColorQuizzOpacity(i) != 1)
        {
          gtg++;
        }
      }
      return gtg;
    }

    /// <summary>
    /// BeginInvokeOnMainThread only queues the lambda and returns void. The Task of this method
    /// completes before the blink and the scroll finish, so a caller's await does not wait for
    /// them.
    /// </summary>
    async Task ScrollQuizz()
    {
      MainThread.BeginInvokeOnMainThread(async () =>
      {
        // Auto-selection runs before the counts are read. A lone candidate is therefore already
        // lit when the blink starts.
        await LightOnBtIfJustOneCandidate();  // If only one candidate remains, light it on
        var gtg = NumberOfTonicToGuess();
        var gcc = NumberOfChordColorToGuess();

        // Six 100 ms steps with visibility set to i % 2 != 0 give off, on, off, on, off, on. Each
        // element ends visible after about 600 ms. A grid blinks only when more than one candidate
        // remains in it.
        for (int i = 0; i < 6; i++)
        {
          IdentifyTextIsVisible = (i % 2) != 0;
          if (gtg > 1)
          {
            GridTonicsViewIsVisible = (i % 2) != 0;
          }
          if (gcc > 1)
          {
            GridChordsColorViewIsVisible = (i % 2) != 0;
          }
          await Task.Delay(100);
        }
        // The target is two fifths of the content height, for example 400 for a height of 1000.
        // Both values are passed through Transvers.RoundToNearestTen, and the animated scroll is
        // skipped when the results match.
        if (Transvers.RoundToNearestTen(scrollViewQuizz.ScrollY) !=
          Transvers.RoundToNearestTen((2 * QuizzScrollViewContentHeight) / 5))
        {
          await scrollViewQuizz.ScrollToAsync(0, (2 * QuizzScrollViewContentHeight) / 5, true);
        }
        IdentifyTextIsVisible = true;
      });
    }

    /// <summary>
    /// A candidate is auto-selected only when exactly one remains in a group. Tonics and chord
    /// colors are handled independently, so both can be lit in one call.
    /// </summary>
    async Task LightOnBtIfJustOneCandidate()
    {
      var gtg = NumberOfTonicToGuess();
      var gcc = NumberOfChordColorToGuess();
      if (gtg == 1)
      {
        var tonCand = 0;
        // The remaining candidate is taken as the first visible button, not as the button whose
        // opacity differs from 1. If no button is visible, tonCand stays 0.
        for (int i = 0; i < 12; i++)
        {
          if (BtTonicIsVisible(i))
          {
            tonCand = i;
            break;
          }
        }
        // A button whose background is already white is skipped. The command is not sent again for
        // it.
        if (BtTonicBackgroundColor(tonCand) != Colors.White)
        {
          await TonicButtonCmd(tonCand.ToString());  // Light on Button
        }
      }
      if (gcc == 1)
      {
        var ccCand = 0;
        for (int i = 0; i < 25; i++)
        {
          if (BtChordColorIsVisible(i))
          {
            ccCand = i;
            break;
          }
        }
        if (BtChordColorBackgroundColor(ccCand) != Colors.White)
        {
          await ChordColorButtonAsyncCmd(ccCand.ToString());  // Light on Button
        }
      }
    }
      /// <summary>
      /// Each Refresh helper maps index 0 to 24 onto the matching numbered property. Any other
      /// index matches no case and changes nothing.
      /// </summary>
      void RefreshBtChordColorTextColor(int num, Color c)
    {
      switch (num)
      {
        case 0:
          BtChordColorTextColor00 = c;
          break;
        case 1:
          BtChordColorTextColor01 = c;
          break;
        case 2:
          BtChordColorTextColor02 = c;
          break;
        case 3:
          BtChordColorTextColor03 = c;
          break;
        case 4:
          BtChordColorTextColor04 = c;
          break;
        case 5:
          BtChordColorTextColor05 = c;
          break;
        case 6:
          BtChordColorTextColor06 = c;
          break;
        case 7:
          BtChordColorTextColor07 = c;
          break;
        case 8:
          BtChordColorTextColor08 = c;
          break;
        case 9:
          BtChordColorTextColor09 = c;
          break;
        case 10:
          BtChordColorTextColor10 = c;
          break;
        case 11:
          BtChordColorTextColor11 = c;
          break;
        case 12:
          BtChordColorTextColor12 = c;
          break;
        case 13:
          BtChordColorTextColor13 = c;
          break;
        case 14:
          BtChordColorTextColor14 = c;
          break;
        case 15:
          BtChordColorTextColor15 = c;
          break;
        case 16:
          BtChordColorTextColor16 = c;
          break;
        case 17:
          BtChordColorTextColor17 = c;
          break;
        case 18:
          BtChordColorTextColor18 = c;
          break;
        case 19:
          BtChordColorTextColor19 = c;
          break;
        case 20:
          BtChordColorTextColor20 = c;
          break;
        case 21:
          BtChordColorTextColor21 = c;
          break;
        case 22:
          BtChordColorTextColor22 = c;
          break;
        case 23:
          BtChordColorTextColor23 = c;
          break;
        case 24:
          BtChordColorTextColor24 = c;
          break;
      }
    }
    /// <summary>
    /// Same index mapping, applied to the border widths of the chord-color buttons.
    /// </summary>
    void RefreshBtChordColorBorderWidth(int num, double d)
    {
      switch (num)
      {
        case 0:
          BtChordColorBorderWidth00 = d;
          break;
        case 1:
          BtChordColorBorderWidth01 = d;
          break;
        case 2:
          BtChordColorBorderWidth02 = d;
          break;
        case 3:
          BtChordColorBorderWidth03 = d;
          break;
        case 4:
          BtChordColorBorderWidth04 = d;
          break;
        case 5:
          BtChordColorBorderWidth05 = d;
          break;
        case 6:
          BtChordColorBorderWidth06 = d;
          break;
        case 7:
          BtChordColorBorderWidth07 = d;
          break;
        case 8:
          BtChordColorBorderWidth08 = d;
          break;
        case 9:
          BtChordColorBorderWidth09 = d;
          break;
        case 10:
          BtChordColorBorderWidth10 = d;
          break;
        case 11:
          BtChordColorBorderWidth11 = d;
          break;
        case 12:
          BtChordColorBorderWidth12 = d;
          break;
        case 13:
          BtChordColorBorderWidth13 = d;
          break;
        case 14:
          BtChordColorBorderWidth14 = d;
          break;
        case 15:
          BtChordColorBorderWidth15 = d;
          break;
        case 16:
          BtChordColorBorderWidth16 = d;
          break;
        case 17:
          BtChordColorBorderWidth17 = d;
          break;
        case 18:
          BtChordColorBorderWidth18 = d;
          break;
        case 19:
          BtChordColorBorderWidth19 = d;
          break;
        case 20:
          BtChordColorBorderWidth20 = d;
          break;
        case 21:
          BtChordColorBorderWidth21 = d;
          break;
        case 22:
          BtChordColorBorderWidth22 = d;
          break;
        case 23:
          BtChordColorBorderWidth23 = d;
          break;
        case 24:
          BtChordColorBorderWidth24 = d;
          break;
      }
    }
    /// <summary>
    /// Same index mapping, applied to the background colors. LightOnBtIfJustOneCandidate reads them
    /// back through BtChordColorBackgroundColor.
    /// </summary>
    void RefreshBtChordColorBackgroundColor(int num, Color c)
    {
      switch (num)
      {
        case 0:
          BtChordColorBackgroundColor00 = c;
          break;
        case 1:
          BtChordColorBackgroundColor01 = c;
          break;
        case 2:
          BtChordColorBackgroundColor02 = c;
          break;
        case 3:
          BtChordColorBackgroundColor03 = c;
          break;
        case 4:
          BtChordColorBackgroundColor04 = c;
          break;
        case 5:
          BtChordColorBackgroundColor05 = c;
          break;
        case 6:
          BtChordColorBackgroundColor06 = c;
          break;
        case 7:
          BtChordColorBackgroundColor07 = c;
          break;
        case 8:
          BtChordColorBackgroundColor08 = c;
          break;
        case 9:
          BtChordColorBackgroundColor09 = c;
          break;
        case 10:
          BtChordColorBackgroundColor10 = c;
          break;
        case 11:
          BtChordColorBackgroundColor11 = c;
          break;
        case 12:
          BtChordColorBackgroundColor12 = c;
          break;
        case 13:
          BtChordColorBackgroundColor13 = c;
          break;
        case 14:
          BtChordColorBackgroundColor14 = c;
          break;
        case 15:
          BtChordColorBackgroundColor15 = c;
          break;
        case 16:
          BtChordColorBackgroundColor16 = c;
          break;
        case 17:
          BtChordColorBackgroundColor17 = c;
          break;
        case 18:
          BtChordColorBackgroundColor18 = c;
          break;
        case 19:
          BtChordColorBackgroundColor19 = c;
          break;
        case 20:
          BtChordColorBackgroundColor20 = c;
          break;
        case 21:
          BtChordColorBackgroundColor21 = c;
          break;
        case 22:
          BtChordColorBackgroundColor22 = c;
          break;
        case 23:
          BtChordColorBackgroundColor23 = c;
          break;
        case 24:
          BtChordColorBackgroundColor24 = c;
          break;
      }
    }
    /// <summary>
    /// Same index mapping, applied to the border colors.
    /// </summary>
    void RefreshBtChordColorBorderColor(int num, Color c)
    {
      switch (num)
      {
        case 0:
          BtChordColorBorderColor00 = c;
          break;
        case 1:
          BtChordColorBorderColor01 = c;
          break;
        case 2:
          BtChordColorBorderColor02 = c;
          break;
        case 3:
          BtChordColorBorderColor03 = c;
          break;
        case 4:
          BtChordColorBorderColor04 = c;
          break;
        case 5:
          BtChordColorBorderColor05 = c;
          break;
        case 6:
          BtChordColorBorderColor06 = c;
          break;
        case 7:
          BtChordColorBorderColor07 = c;
          break;
        case 8:
          BtChordColorBorderColor08 = c;
          break;
        case 9:
          BtChordColorBorderColor09 = c;
          break;
        case 10:
          BtChordColorBorderColor10 = c;
          break;
        case 11:
          BtChordColorBorderColor11 = c;
          break;
        case 12:
          BtChordColorBorderColor12 = c;
          break;
        case 13:
          BtChordColorBorderColor13 = c;
          break;
        case 14:
          BtChordColorBorderColor14 = c;
          break;
        case 15:
          BtChordColorBorderColor15 = c;
          break;
        case 16:
          BtChordColorBorderColor16 = c;
          break;
        case 17:
          BtChordColorBorderColor17 = c;
          break;
        case 18:
          BtChordColorBorderColor18 = c;
          break;
        case 19:
          BtChordColorBorderColor19 = c;
          break;
        case 20:
          BtChordColorBorderColor20 = c;
          break;
        case 21:
          BtChordColorBorderColor21 = c;
          break;
        case 22:
          BtChordColorBorderColor22 = c;
          break;
        case 23:
          BtChordColorBorderColor23 = c;
          break;
        case 24:
          BtChordColorBorderColor24 = c;
          break;
      }
    }
    /// <summary>
    /// Same index mapping, applied to visibility. LightOnBtIfJustOneCandidate reads it back through
    /// BtChordColorIsVisible to find the remaining candidate.
    /// </summary>
    void RefreshBtChordColorIsVisible(int num, bool b)
    {
      switch (num)
      {
        case 0:
          BtChordColorIsVisible00 = b;
          break;
        case 1:
          BtChordColorIsVisible01 = b;
          break;
        case 2:
          BtChordColorIsVisible02 = b;
          break;
        case 3:
          BtChordColorIsVisible03 = b;
          break;
        case 4:
          BtChordColorIsVisible04 = b;
          break;
        case 5:
          BtChordColorIsVisible05 = b;
          break;
        case 6:
          BtChordColorIsVisible06 = b;
          break;
        case 7:
          BtChordColorIsVisible07 = b;
          break;
        case 8:
          BtChordColorIsVisible08 = b;
          break;
        case 9:
          BtChordColorIsVisible09 = b;
          break;
        case 10:
          BtChordColorIsVisible10 = b;
          break;
        case 11:
          BtChordColorIsVisible11 = b;
          break;
        case 12:
          BtChordColorIsVisible12 = b;
          break;
        case 13:
          BtChordColorIsVisible13 = b;
          break;
        case 14:
          BtChordColorIsVisible14 = b;
          break;
        case 15:
          BtChordColorIsVisible15 = b;
          break;
        case 16:
          BtChordColorIsVisible16 = b;
          break;
        case 17:
          BtChordColorIsVisible17 = b;
          break;
        case 18:
          BtChordColorIsVisible18 = b;
          break;
        case 19:
          BtChordColorIsVisible19 = b;
          break;
        case 20:
          BtChordColorIsVisible20 = b;
          break;
        case 21:
          BtChordColorIsVisible21 = b;
          break;
        case 22:
          BtChordColorIsVisible22 = b;
          break;
        case 23:
          BtChordColorIsVisible23 = b;
          break;
        case 24:
          BtChordColorIsVisible24 = b;
          break;
      }
    }
    /// <summary>
    /// Reads back the text color for indexes 0 to 24. Any other index returns Colors.Black instead
    /// of throwing.
    /// </summary>
    Color BtChordColorTextColor(int num)
    {
      switch (num)
      {
        case 0:
          return BtChordColorTextColor00;
        case 1:
          return BtChordColorTextColor01;
        case 2:
          return BtChordColorTextColor02;
        case 3:
          return BtChordColorTextColor03;
        case 4:
          return BtChordColorTextColor04;
        case 5:
          return BtChordColorTextColor05;
        case 6:
          return BtChordColorTextColor06;
        case 7:
          return BtChordColorTextColor07;
        case 8:
          return BtChordColorTextColor08;
        case 9:
          return BtChordColorTextColor09;
        case 10:
          return BtChordColorTextColor10;
        case 11:
          return BtChordColorTextColor11;
        case 12:
          return BtChordColorTextColor12;
        case 13:
          return BtChordColorTextColor13;
        case 14:
          return BtChordColorTextColor14;
        case 15:
          return BtChordColorTextColor15;
        case 16:
          return BtChordColorTextColor16;
        case 17:
          return BtChordColorTextColor17;
        case 18:
          return BtChordColorTextColor18;
        case 19:
          return BtChordColorTextColor19;
        case 20:
          return BtChordColorTextColor20;
        case 21:
          return BtChordColorTextColor21;
        case 22:
          return BtChordColorTextColor22;
        case 23:
          return BtChordColorTextColor23;
        case 24:
          return BtChordColorTextColor24;
        default:
          return Colors.Black;
      }
    }
  }
}
