/*
 * Backs a page where the user edits a six-string tuning one enum step per button press, saves it
 * as a preset, and renames, deletes or sends presets to other pages. A tune press runs
 * TuneUpOrDownStr, then ChangeTuneButtonTextAndColor (which changes the private Persotuning), then
 * ChangeTuneButtonColor and the three Refresh methods that write the per-button properties.
 * TuningPresetsSource is the same collection object as App.tuningPresets, and every add, remove or
 * rename is followed by Transvers.SaveTuningPresetInDevice. Renaming takes two steps:
 * RenamePresetTuningCmd opens the name editor and stores CurrentTuningPresetToModify, then
 * OkModifTuningNameAsyncCmd or CancelModifTuningCmd closes it.
 */
using CommunityToolkit.Maui.Core.Platform;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DorveMex.MVVMModel;
using static DorveMex.MVVMModel.Chord;
using DorveMex.Resources.Lang;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using DorveMex.Messages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;

namespace DorveMex.MVVMViewModel
{
    public class TuningPresetsVM : BaseVM
    {
        /// <summary>
        /// The six path properties are numbered by on-screen button slot, not by string. In the
        /// left-handed layout, slot n shows string Corde(7 − n), so slot 2 shows Corde05.
        /// </summary>
        private Geometry tuneButtonTextPath01;

        public Geometry TuneButtonTextPath01
        {
            get => tuneButtonTextPath01;
            set => SetPropertyValue(ref tuneButtonTextPath01, value);
        }
        private Geometry tuneButtonTextPath02;

        public Geometry TuneButtonTextPath02
        {
            get => tuneButtonTextPath02;
            set => SetPropertyValue(ref tuneButtonTextPath02, value);
        }
        private Geometry tuneButtonTextPath03;

        public Geometry TuneButtonTextPath03
        {
            get => tuneButtonTextPath03;
            set => SetPropertyValue(ref tuneButtonTextPath03, value);
        }
        private Geometry tuneButtonTextPath04;

        public Geometry TuneButtonTextPath04
        {
            get => tuneButtonTextPath04;
            set => SetPropertyValue(ref tuneButtonTextPath04, value);
        }
        private Geometry tuneButtonTextPath05;

        public Geometry TuneButtonTextPath05
        {
            get => tuneButtonTextPath05;
            set=>SetPropertyValue(ref tuneButtonTextPath05, value);
        }
        private Geometry tuneButtonTextPath06;

        public Geometry TuneButtonTextPath06
        {
            get => tuneButtonTextPath06;
            set=>SetPropertyValue(ref tuneButtonTextPath06, value);
        }
        /// <summary>
        /// Up colors, per slot. Each one equals its down counterpart unless the note is one of the
        /// five handled by the White branch of ChangeTuneButtonColor.
        /// </summary>
        private Color tuneUpButtonColor01;

        public Color TuneUpButtonColor01
        {
            get => tuneUpButtonColor01;
            set => SetPropertyValue(ref tuneUpButtonColor01, value);
        }
        private Color tuneUpButtonColor02;

        public Color TuneUpButtonColor02
        {
            get => tuneUpButtonColor02;
            set=>SetPropertyValue(ref tuneUpButtonColor02, value);
        }
        private Color tuneUpButtonColor03;

        public Color TuneUpButtonColor03
        {
            get => tuneUpButtonColor03;
            set=>SetPropertyValue(ref tuneUpButtonColor03, value);
        }
        private Color tuneUpButtonColor04;

        public Color TuneUpButtonColor04
        {
            get => tuneUpButtonColor04;
            set=>SetPropertyValue(ref tuneUpButtonColor04, value); 
        }
        private Color tuneUpButtonColor05;

        public Color TuneUpButtonColor05
        {
            get => tuneUpButtonColor05;
            set=>SetPropertyValue(ref tuneUpButtonColor05, value);
        }
        private Color tuneUpButtonColor06;

        public Color TuneUpButtonColor06
        {
            get => tuneUpButtonColor06;
            set=>SetPropertyValue(ref tuneUpButtonColor06, value);
        }

        /// <summary>
        /// Down colors, per slot, written together with the up colors by ChangeTuneButtonColor.
        /// </summary>
        private Color tuneDownButtonColor01;

        public Color TuneDownButtonColor01
        {
            get => tuneDownButtonColor01;
            set => SetPropertyValue(ref tuneDownButtonColor01, value);
        }
        private Color tuneDownButtonColor02;

        public Color TuneDownButtonColor02
        {
            get => tuneDownButtonColor02;
            set => SetPropertyValue(ref tuneDownButtonColor02, value);
        }
        private Color tuneDownButtonColor03;

        public Color TuneDownButtonColor03
        {
            get => tuneDownButtonColor03;
            set => SetPropertyValue(ref tuneDownButtonColor03, value);
        }
        private Color tuneDownButtonColor04;

        public Color TuneDownButtonColor04
        {
            get => tuneDownButtonColor04;
            set => SetPropertyValue(ref tuneDownButtonColor04, value);
        }
        private Color tuneDownButtonColor05;

        public Color TuneDownButtonColor05
        {
            get => tuneDownButtonColor05;
            set=>SetPropertyValue(ref tuneDownButtonColor05, value);
        }
        private Color tuneDownButtonColor06;

        public Color TuneDownButtonColor06
        {
            get => tuneDownButtonColor06;
            set=>SetPropertyValue(ref tuneDownButtonColor06, value);
        }

        private bool btTuningPresetsIsVisible;

        public bool BtTuningPresetsIsVisible
        {
            get => btTuningPresetsIsVisible;
            set => SetPropertyValue(ref btTuningPresetsIsVisible, value);
        }
        private bool entryAndLabelModifTuningNameIsVisible;

        public bool EntryAndLabelModifTuningNameIsVisible
        {
            get => entryAndLabelModifTuningNameIsVisible;
            set=>SetPropertyValue(ref entryAndLabelModifTuningNameIsVisible, value);
        }

        private string placeholderModifTuningName = "";

        public string PlaceholderModifTuningName
        {
            get => placeholderModifTuningName;
            set=>SetPropertyValue(ref placeholderModifTuningName, value);
        }
        private string labelTuningToModify = "";

        public string LabelTuningToModify
        {
            get => labelTuningToModify;
            set=>SetPropertyValue(ref labelTuningToModify, value);
        }
        private string modifTuningEntryText = "";

        public string ModifTuningEntryText
        {
            get => modifTuningEntryText;
            set=>SetPropertyValue(ref modifTuningEntryText, value);
        }

        /// <summary>
        /// Starts true so the preset list shows when the page opens. CancelModifTuningCmd sets it
        /// back to true after a rename.
        /// </summary>
        private bool tuningPresetsListIsVisible = true;
        public bool TuningPresetsListIsVisible
        {
            get => tuningPresetsListIsVisible;
            set=>SetPropertyValue(ref tuningPresetsListIsVisible, value);
        }
        private bool btCancelModifTuningIsVisible;

        public bool BtCancelModifTuningIsVisible
        {
            get => btCancelModifTuningIsVisible;
            set=>SetPropertyValue(ref btCancelModifTuningIsVisible, value);
        }
        private bool btOkModifTuningIsVisible;

        public bool BtOkModifTuningIsVisible
        {
            get => btOkModifTuningIsVisible;
            set=>SetPropertyValue(ref btOkModifTuningIsVisible, value);
        }

        /// <summary>
        /// After construction this is the same instance as App.tuningPresets. Inserting through
        /// either name updates the bound list.
        /// </summary>
        public ObservableCollection<TuningPreset> TuningPresetsSource { get; set; }

        private bool saveTuningIsVisible;

        public bool BtSaveTuningIsVisible
        {
            get => saveTuningIsVisible;
            set=>SetPropertyValue(ref saveTuningIsVisible, value);
        }
        private bool tuningPresetsBtGridIsVisible;

        public bool TuningPresetsBtGridIsVisible
        {
            get => tuningPresetsBtGridIsVisible;
            set=>SetPropertyValue(ref tuningPresetsBtGridIsVisible, value);
        }
        /// <summary>
        /// Starts true. CreateTuningscmd hides it while the tuning editor is open, and
        /// CancelCreaTuningCmd shows it again.
        /// </summary>
        private bool btCreateTuningIsVisible=true;

        public bool BtCreateTuningIsVisible
        {
            get => btCreateTuningIsVisible;
            set=>SetPropertyValue(ref btCreateTuningIsVisible, value);
        }
        private bool tuningViewIsVisible;

        public bool TuningViewIsVisible
        {
            get => tuningViewIsVisible;
            set=>SetPropertyValue(ref tuningViewIsVisible, value);
        }

        /// <summary>
        /// The tuning being edited, starting at E2 A2 D3 G3 B3 E4, which matches the initial button
        /// labels in ConfigureLeftOrRightHanded. Nothing in this class resets it, so reopening the
        /// editor continues from the last edits.
        /// </summary>
        private Tuning Persotuning = new Tuning(NoteAndOct.E2, NoteAndOct.A2, NoteAndOct.D3, NoteAndOct.G3, NoteAndOct.B3, NoteAndOct.E4);
        private TuningPreset selectedTuning;

        /// <summary>
        /// The setter always raises the change, with no equality check. It also keeps the preset
        /// button grid shown exactly when a preset is selected, so assigning null hides the grid.
        /// </summary>
        public TuningPreset SelectedTuning
        {
            get { return selectedTuning; }
            set
            {
                selectedTuning = value;
                TuningPresetsBtGridIsVisible = selectedTuning != null;
                RaisePropertyChanged(nameof(SelectedTuning));
            }
        }
        /// <summary>
        /// Each of these expression-bodied properties builds a new command object on every read. No
        /// command state, such as an AsyncRelayCommand's running flag, carries over between reads.
        /// </summary>
        public CommunityToolkit.Mvvm.Input.RelayCommand CancelCreaTuningCommand => new CommunityToolkit.Mvvm.Input.RelayCommand(CancelCreaTuningCmd);
        public CommunityToolkit.Mvvm.Input.AsyncRelayCommand SaveTuningButtonCommand => new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(SaveTuningButtonAsyncCmd);
        public CommunityToolkit.Mvvm.Input.RelayCommand CreateTuningsCommand => new CommunityToolkit.Mvvm.Input.RelayCommand(CreateTuningscmd);
        public CommunityToolkit.Mvvm.Input.RelayCommand<string> TuneUpCommand => new CommunityToolkit.Mvvm.Input.RelayCommand<string>(TuneUpCmd);
        public CommunityToolkit.Mvvm.Input.RelayCommand<string> TuneDownCommand => new CommunityToolkit.Mvvm.Input.RelayCommand<string>(TuneDownCmd);
        public CommunityToolkit.Mvvm.Input.RelayCommand DeletePresetTuningCommand => new CommunityToolkit.Mvvm.Input.RelayCommand(DeletePresetTuningCmd);
        public CommunityToolkit.Mvvm.Input.AsyncRelayCommand RenamePresetTuningCommand => new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(RenamePresetTuningCmd);
        public CommunityToolkit.Mvvm.Input.AsyncRelayCommand SelectTuningAsyncCommand => new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(SelectTuningAsyncCmd);
        public CommunityToolkit.Mvvm.Input.AsyncRelayCommand SendTuningPresetToChordPositionsCommand => new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(SendTuningPresetToChordPositionsCmd);
        public CommunityToolkit.Mvvm.Input.AsyncRelayCommand SendTuningPresetToGuitarNeckCommand => new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(SendTuningPresetToGuitarNeckCmd);
        public CommunityToolkit.Mvvm.Input.RelayCommand FocusModifTuningNameCommand => new CommunityToolkit.Mvvm.Input.RelayCommand(FocusModifTuningNameCmd);
        public CommunityToolkit.Mvvm.Input.RelayCommand UnfocusModifTuningNameCommand => new CommunityToolkit.Mvvm.Input.RelayCommand(UnfocusModifTuningNameCmd);
        public CommunityToolkit.Mvvm.Input.RelayCommand ModifTuningEntryTextChangedCommand => new CommunityToolkit.Mvvm.Input.RelayCommand(ModifTuningEntryTextChangedCmd);
        public CommunityToolkit.Mvvm.Input.RelayCommand CancelModifTuningCommand => new CommunityToolkit.Mvvm.Input.RelayCommand(CancelModifTuningCmd);
        public CommunityToolkit.Mvvm.Input.AsyncRelayCommand OkModifTuningCommand => new CommunityToolkit.Mvvm.Input.AsyncRelayCommand(OkModifTuningNameAsyncCmd);
        public CommunityToolkit.Mvvm.Input.RelayCommand PressLogoCommand => new CommunityToolkit.Mvvm.Input.RelayCommand(PressLogoCmd);
        public CommunityToolkit.Mvvm.Input.RelayCommand ReleaseLogoCommand => new CommunityToolkit.Mvvm.Input.RelayCommand(ReleaseLogoCmd);


        /// <summary>
        /// The preset being renamed. It is set by RenamePresetTuningCmd and read by
        /// CancelModifTuningCmd and OkModifTuningNameAsyncCmd.
        /// </summary>
        private TuningPreset CurrentTuningPresetToModify;
        /// <summary>
        /// Used only to scroll back to index 0 after a preset is inserted at the top.
        /// </summary>
        private CollectionView PresetsTuningList;
        /// <summary>
        /// The rename entry. It is focused when renaming starts and its keyboard is hidden when
        /// renaming ends.
        /// </summary>
        public Microsoft.Maui.Controls.Entry entryModifTuning;
        
        public TuningPresetsVM(CollectionView PresetsTuningList, Microsoft.Maui.Controls.Entry entryModifTuning)
        {
            this.entryModifTuning = entryModifTuning;

            App.staticPageName = "TuningPresetsPage";
            this.PresetsTuningList = PresetsTuningList;

            TuningPresetsSource = new ObservableCollection<TuningPreset>();
            // This replaces the new empty collection with the shared App.tuningPresets instance.
            // That is why SaveTuningButtonAsyncCmd can insert into App.tuningPresets and still
            // have the list update.
            TuningPresetsSource = App.tuningPresets;

            // Sets the initial button labels and colors for the current handedness before the page
            // shows.
            ConfigureLeftOrRightHanded();
            LabelTuningNameIsVisible = false;
            LabelPresetTuningNameIsVisible = false;
        }

        private void FocusModifTuningNameCmd()
        {
        }
        private void UnfocusModifTuningNameCmd()
        {
        }
        /// <summary>
        /// Closes the tuning editor and shows the create button again. Persotuning is left
        /// unchanged.
        /// </summary>
        public void CancelCreaTuningCmd()
        {
            TuningViewIsVisible = false;
            BtCreateTuningIsVisible = true;
            LabelPresetTuningNameIsVisible = false;
        }

        /// <summary>
        /// Saves the tuning being edited as a new preset at the top of the list, stores the list,
        /// then selects the new preset and makes its button grid blink.
        /// </summary>
        private async Task SaveTuningButtonAsyncCmd()
        {
            string tuningName = Persotuning.Name();

            string tuningNotes = Transvers.ConvertTuningToTuningStr(Persotuning);
            // Builds a separate Tuning instance from the six current string values instead of
            // storing Persotuning itself.
            TuningPreset newTuningPreset = new TuningPreset(new Tuning(Persotuning.Corde01, Persotuning.Corde02, Persotuning.Corde03, Persotuning.Corde04, Persotuning.Corde05, Persotuning.Corde06), tuningName, tuningNotes);
            // Index 0 puts the newest preset first, and the ScrollTo(0, …) below brings that row
            // into view.
            App.tuningPresets.Insert(0, newTuningPreset);

            // The preset now exists, so the save button is hidden until a further tune step
            // produces a tuning that Transvers.TuningAlreadyThere does not find.
            Transvers.SaveTuningPresetInDevice();
            BtSaveTuningIsVisible = false;

            // Index 0, group index −1 (an ungrouped list), animated.
            PresetsTuningList.ScrollTo(0, -1, ScrollToPosition.MakeVisible, true);
            // The selection must be set before SelectTuningAsyncCmd runs, because that method
            // returns at once when nothing is selected.
            SelectedTuning = newTuningPreset;
            await SelectTuningAsyncCmd();
        }

        /// <summary>
        /// Opens the tuning editor and shows the label for the matching preset name. It swaps the
        /// create button for the cancel button.
        /// </summary>
        public void CreateTuningscmd()
        {
            TuningViewIsVisible = true;

            BtCancelCreaTuningIsVisible = true;
            BtCreateTuningIsVisible = false;

            LabelPresetTuningNameIsVisible = true;
        }

        /// <summary>
        /// The command parameter is expected to be a digit string from 1 to 6 naming the button
        /// slot. Null or empty input is ignored.
        /// </summary>
        private void TuneUpCmd(string NumStr)
        {
            if (string.IsNullOrEmpty(NumStr)) return;
            TuneUpOrDownStr(NumStr, "Up");
        }
        private void TuneDownCmd(string NumStr)
        {
            if (string.IsNullOrEmpty(NumStr)) return;
            TuneUpOrDownStr(NumStr, "Down");
        }
        /// <summary>
        /// Moves one string of Persotuning by one enum value and updates the label and colors of
        /// the pressed button. It returns false, changing nothing, when the step is refused.
        /// </summary>
        private bool ChangeTuneButtonTextAndColor(int NumStr, string UpOrDown)
        {
            int OriginalNum = NumStr;
            // The left-handed layout mirrors the strings. For example, button 1 maps to string 6
            // and button 6 to string 1. OriginalNum keeps the slot number for the display update.
            if (App.leftOrRightHanded == "LeftHanded") NumStr = 7 - NumStr;
            NoteAndOct newNoteAndOct = NoteAndOct.A2;
            int i;
            // Adding +1 or −1 to the enum value gives the neighbouring NoteAndOct value.
            if (UpOrDown == "Up") i = 1;
            else i = -1;
            switch (NumStr)
            {
                // Each string has two refused values: a step that would land on either one shows
                // the CantGoFurther toast and returns false. For string 1, these are Gd1 and C3.
                case 1:
                    newNoteAndOct = Persotuning.Corde01 + i;
                    if (newNoteAndOct == NoteAndOct.Gd1 || newNoteAndOct == NoteAndOct.C3)
                    {
                        Transvers.Toast(LangResource.CantGoFurther, 3, App.static3XLsize, Color.FromArgb("#ADFF2F"));
                        return false;
                    }
                    Persotuning.Corde01 = newNoteAndOct;
                    break;
                case 2:
                    newNoteAndOct = Persotuning.Corde02 + i;
                    if (newNoteAndOct == NoteAndOct.Cd2 || newNoteAndOct == NoteAndOct.F3)
                    {
                        Transvers.Toast(LangResource.CantGoFurther, 3, App.static3XLsize, Color.FromArgb("#ADFF2F"));
                        return false;
                    }
                    Persotuning.Corde02 = newNoteAndOct;
                    break;
                case 3:
                    newNoteAndOct = Persotuning.Corde03 + i;
                    if (newNoteAndOct == NoteAndOct.Fd2 || newNoteAndOct == NoteAndOct.Bb3)
                    {
                        Transvers.Toast(LangResource.CantGoFurther, 3, App.static3XLsize, Color.FromArgb("#ADFF2F"));
                        return false;
                    }
                    Persotuning.Corde03 = newNoteAndOct;
                    break;
                case 4:
                    newNoteAndOct = Persotuning.Corde04 + i;
                    if (newNoteAndOct == NoteAndOct.B2 || newNoteAndOct == NoteAndOct.Eb4)
                    {
                        Transvers.Toast(LangResource.CantGoFurther, 3, App.static3XLsize, Color.FromArgb("#ADFF2F"));
                        return false;
                    }
                    Persotuning.Corde04 = newNoteAndOct;
                    break;
                case 5:
                    newNoteAndOct = Persotuning.Corde05 + i;
                    if (newNoteAndOct == NoteAndOct.Eb3 || newNoteAndOct == NoteAndOct.G4)
                    {
                        Transvers.Toast(LangResource.CantGoFurther, 3, App.static3XLsize, Color.FromArgb("#ADFF2F"));
                        return false;
                    }
                    Persotuning.Corde05 = newNoteAndOct;
                    break;
                case 6:
                    newNoteAndOct = Persotuning.Corde06 + i;
                    if (newNoteAndOct == NoteAndOct.Gd3 || newNoteAndOct == NoteAndOct.C5)
                    {
                        Transvers.Toast(LangResource.CantGoFurther, 3, App.static3XLsize, Color.FromArgb("#ADFF2F"));
                        return false;
                    }
                    Persotuning.Corde06 = newNoteAndOct;
                    break;
            }
            // The string number is passed here, while the slot number goes to the color update on
            // the next line.
            Note newNote = Transvers.ConvertNoteAndOctToNote(newNoteAndOct, NumStr);
            ChangeTuneButtonColor(OriginalNum, newNote);
            return true;
        }
        /// <summary>
        /// Sets the slot's note label from the note's sharp-spelled name. The slot's up and down
        /// buttons take the note's own color, unless that color is White.
        /// </summary>
        private void ChangeTuneButtonColor(int num, Note NewNote)
        {
            Color color;
            string NewNoteStr = Transvers.ConvertNoteToDieseStrNote(NewNote);
            RefreshTuneButtonTextPath(num, TransversNotePath.GetPathStrFromNoteStr(NewNoteStr));
            color = Transvers.ConvertNoteToColor(NewNote);
            // When the note's color is White, the down button takes the color of the note listed
            // below it and the up button takes the color of the note listed above it. For example,
            // Bb gives A on the down button and B on the up button. A White note outside these
            // five cases leaves both colors unchanged.
            if (color == Colors.White)
            {
                switch (NewNote)
                {
                    case Note.Bb:
                        RefreshTuneDownButtonColor(num, Transvers.ConvertNoteToColor(Note.A));
                        RefreshTuneUpButtonColor(num, Transvers.ConvertNoteToColor(Note.B));
                        break;
                    case Note.Cd:
                        RefreshTuneDownButtonColor(num, Transvers.ConvertNoteToColor(Note.C));
                        RefreshTuneUpButtonColor(num, Transvers.ConvertNoteToColor(Note.D));
                        break;
                    case Note.Eb:
                        RefreshTuneDownButtonColor(num, Transvers.ConvertNoteToColor(Note.D));
                        RefreshTuneUpButtonColor(num, Transvers.ConvertNoteToColor(Note.E));
                        break;
                    case Note.Fd:
                        RefreshTuneDownButtonColor(num, Transvers.ConvertNoteToColor(Note.F));
                        RefreshTuneUpButtonColor(num, Transvers.ConvertNoteToColor(Note.G));
                        break;
                    case Note.Gd:
                        RefreshTuneDownButtonColor(num, Transvers.ConvertNoteToColor(Note.G));
                        RefreshTuneUpButtonColor(num, Transvers.ConvertNoteToColor(Note.A));
                        break;
                }
            }
            else
            {
                RefreshTuneDownButtonColor(num, color);
                RefreshTuneUpButtonColor(num, color);
            }
        }

        /// <summary>
        /// The symbol legend stays visible only while the logo is held down.
        /// </summary>
        private void PressLogoCmd()
        {
            LegendSymbolsIsVisible = true;
        }
        private void ReleaseLogoCmd()
        {
            LegendSymbolsIsVisible = false;
        }

        /// <summary>
        /// Maps a slot number to its path property. Any value outside 1 to 6 writes slot 1. The two
        /// color methods below follow the same rule.
        /// </summary>
        private void RefreshTuneButtonTextPath(int num, Geometry p)
        {

            switch (num)
            {
                case 1:
                    TuneButtonTextPath01 = p;
                    break;
                case 2:
                    TuneButtonTextPath02 = p;
                    break;
                case 3:
                    TuneButtonTextPath03 = p;
                    break;
                case 4:
                    TuneButtonTextPath04 = p;
                    break;
                case 5:
                    TuneButtonTextPath05 = p;
                    break;
                case 6:
                    TuneButtonTextPath06 = p;
                    break;
                default:
                    TuneButtonTextPath01 = p;
                    break;
            }
        }
        private void RefreshTuneUpButtonColor(int num, Color c)
        {

            switch (num)
            {
                case 1:
                    TuneUpButtonColor01 = c;
                    break;
                case 2:
                    TuneUpButtonColor02 = c;
                    break;
                case 3:
                    TuneUpButtonColor03 = c;
                    break;
                case 4:
                    TuneUpButtonColor04 = c;
                    break;
                case 5:
                    TuneUpButtonColor05 = c;
                    break;
                case 6:
                    TuneUpButtonColor06 = c;
                    break;
                default:
                    TuneUpButtonColor01 = c;
                    break;
            }
        }
        private void RefreshTuneDownButtonColor(int num, Color c)
        {

            switch (num)
            {
                case 1:
                    TuneDownButtonColor01 = c;
                    break;
                case 2:
                    TuneDownButtonColor02 = c;
                    break;
                case 3:
                    TuneDownButtonColor03 = c;
                    break;
                case 4:
                    TuneDownButtonColor04 = c;
                    break;
                case 5:
                    TuneDownButtonColor05 = c;
                    break;
                case 6:
                    TuneDownButtonColor06 = c;
                    break;
                default:
                    TuneDownButtonColor01 = c;
                    break;
            }
        }

        /// <summary>
        /// Runs one tune step, then refreshes the save button and the matching-preset label.
        /// </summary>
        private void TuneUpOrDownStr(string NumStr, string UpOrDown)
        {
            if (string.IsNullOrEmpty(NumStr)) return;
            // int.Parse throws a FormatException on a non-numeric parameter, so the bound
            // parameter must be digits.
            int num = int.Parse(NumStr);
            // A refused step returns before the save state is touched, so the previous visibility
            // stays.
            if (!ChangeTuneButtonTextAndColor(num, UpOrDown)) return;

            // Save is offered only when no stored preset already holds this tuning.
            BtSaveTuningIsVisible = !Transvers.TuningAlreadyThere(Persotuning);

            LabelPresetTuningNameText = Transvers.TuningToTuningName(Persotuning);
            // Exactly one of the two is shown. The name label appears when the tuning matches a
            // preset, otherwise the save button appears.
            LabelPresetTuningNameIsVisible = !BtSaveTuningIsVisible;
        }

        /// <summary>
        /// Resets all six slots to the starting E A D G B E labels and colors. The order is
        /// reversed for the left-handed layout, in line with the 7 − n mapping. It does not read
        /// Persotuning, so if called after edits, the labels show the starting tuning again.
        /// </summary>
        public void ConfigureLeftOrRightHanded()
        {
            if (App.leftOrRightHanded == "LeftHanded")
            {
                TuneButtonTextPath01 = TransversNotePath.pathStrEGeom;
                TuneButtonTextPath02 = TransversNotePath.pathStrBGeom;
                TuneButtonTextPath03 = TransversNotePath.pathStrGGeom;
                TuneButtonTextPath04 = TransversNotePath.pathStrDGeom;
                TuneButtonTextPath05 = TransversNotePath.pathStrAGeom;
                TuneButtonTextPath06 = TransversNotePath.pathStrEGeom;

                TuneUpButtonColor01 = App.color_E;
                TuneUpButtonColor02 = App.color_B;
                TuneUpButtonColor03 = App.color_G;
                TuneUpButtonColor04 = App.color_D;
                TuneUpButtonColor05 = App.color_A;
                TuneUpButtonColor06 = App.color_E;

                TuneDownButtonColor01 = App.color_E;
                TuneDownButtonColor02 = App.color_B;
                TuneDownButtonColor03 = App.color_G;
                TuneDownButtonColor04 = App.color_D;
                TuneDownButtonColor05 = App.color_A;
                TuneDownButtonColor06 = App.color_E;
            }
            else
            {
                TuneButtonTextPath01 = TransversNotePath.pathStrEGeom;
                TuneButtonTextPath02 = TransversNotePath.pathStrAGeom;
                TuneButtonTextPath03 = TransversNotePath.pathStrDGeom;
                TuneButtonTextPath04 = TransversNotePath.pathStrGGeom;
                TuneButtonTextPath05 = TransversNotePath.pathStrBGeom;
                TuneButtonTextPath06 = TransversNotePath.pathStrEGeom;

                TuneUpButtonColor01 = App.color_E;
                TuneUpButtonColor02 = App.color_A;
                TuneUpButtonColor03 = App.color_D;
                TuneUpButtonColor04 = App.color_G;
                TuneUpButtonColor05 = App.color_B;
                TuneUpButtonColor06 = App.color_E;

                TuneDownButtonColor01 = App.color_E;
                TuneDownButtonColor02 = App.color_A;
                TuneDownButtonColor03 = App.color_D;
                TuneDownButtonColor04 = App.color_G;
                TuneDownButtonColor05 = App.color_B;
                TuneDownButtonColor06 = App.color_E;
            }
        }
        /// <summary>
        /// The Ok button is shown only while the rename text is non-empty. Setting
        /// ModifTuningEntryText alone does not show it; this command has to run.
        /// </summary>
        private void ModifTuningEntryTextChangedCmd()
        {
            if (string.IsNullOrEmpty(ModifTuningEntryText))
            {
                BtOkModifTuningIsVisible = false;
                return;
            }
            BtOkModifTuningIsVisible = true;
        }
        /// <summary>
        /// Closes the rename editor and puts the placeholder back to the stored name. It is also
        /// called by OkModifTuningNameAsyncCmd to close the editor before the rename is applied.
        /// </summary>
        private void CancelModifTuningCmd()
        {
            if (CurrentTuningPresetToModify != null) PlaceholderModifTuningName = CurrentTuningPresetToModify.TuningName;

            BtOkModifTuningIsVisible = false;
            BtCancelModifTuningIsVisible = false;
            EntryAndLabelModifTuningNameIsVisible = false;
            TuningPresetsListIsVisible = true;
            // Not awaited, so the method returns before the keyboard has closed.
            entryModifTuning.HideKeyboardAsync(); 
        }
        /// <summary>
        /// Applies the typed name to the preset stored by RenamePresetTuningCmd. A name found in
        /// App.tuningPresetsUsineNames triggers an alert, and the editor stays open.
        /// </summary>
        private async Task OkModifTuningNameAsyncCmd()
        {
            await RunActInd();
            if (App.tuningPresetsUsineNames.Contains(ModifTuningEntryText))
            {
                await Transvers.AlertTuningAlreadyExistAsync();
                await StopActInd();
                return;
            }
            // This runs while CurrentTuningPresetToModify is still set, so the placeholder reset
            // inside it can read the old name.
            CancelModifTuningCmd();
            // The rename replaces the preset: the old entry is removed, and a new one with the
            // same Tuning and notes but the new name is inserted at index 0 and selected.
            if (CurrentTuningPresetToModify != null) TuningPresetsSource.Remove(CurrentTuningPresetToModify);

            if (CurrentTuningPresetToModify != null)
            {
                TuningPreset newTuningPreset = new TuningPreset(CurrentTuningPresetToModify.Tuning, ModifTuningEntryText, CurrentTuningPresetToModify.TuningNotes);
                TuningPresetsSource.Insert(0, newTuningPreset);
                SelectedTuning = newTuningPreset;
            }
            // Keeps App.tuningPresets pointing at the same collection before it is saved to the
            // device.
            App.tuningPresets = TuningPresetsSource;
            Transvers.SaveTuningPresetInDevice();
            PresetsTuningList.ScrollTo(0, -1, ScrollToPosition.MakeVisible, true);
            await SelectTuningAsyncCmd();          
            await entryModifTuning.HideKeyboardAsync();            
            await StopActInd();
        }
        /// <summary>
        /// Switches the page from the preset list to the name editor for the selected preset. It
        /// prefills the entry, placeholder and label with the current name.
        /// </summary>
        private async Task RenamePresetTuningCmd()
        {
            await RunActInd();
            if (SelectedTuning == null) return;
            if (entryModifTuning==null) return;
            entryModifTuning.Focus();

            BtCancelModifTuningIsVisible = true;
            TuningPresetsListIsVisible = false;
            EntryAndLabelModifTuningNameIsVisible = true;
            // Kept for OkModifTuningNameAsyncCmd, because the selection is cleared a few lines
            // below.
            CurrentTuningPresetToModify = SelectedTuning;
            PlaceholderModifTuningName = SelectedTuning.TuningName;
            ModifTuningEntryText= SelectedTuning.TuningName;
            LabelTuningToModify = SelectedTuning.TuningName;            
            // Clearing the selection also hides the preset button grid through the SelectedTuning
            // setter.
            SelectedTuning = null;
            await StopActInd();
        }
        /// <summary>
        /// Removes the selected preset and saves the list.
        /// </summary>
        private void DeletePresetTuningCmd()
        {
            if (SelectedTuning == null) return;
            TuningPresetsSource.Remove(SelectedTuning);
            App.tuningPresets = TuningPresetsSource;
            Transvers.SaveTuningPresetInDevice();
            SelectedTuning = null;

            // The edited tuning may have matched the deleted preset. The save button and name
            // label are therefore recomputed, so the save button reappears in that case.
            BtSaveTuningIsVisible = !Transvers.TuningAlreadyThere(Persotuning);

            LabelPresetTuningNameText = Transvers.TuningToTuningName(Persotuning);
            LabelPresetTuningNameIsVisible = !BtSaveTuningIsVisible;
        }
        /// <summary>
        /// Opens the chords page and hands it the whole selected preset. The counter is incremented
        /// even when nothing is selected.
        /// </summary>
        private async Task SendTuningPresetToChordPositionsCmd()        
        {
            await RunActInd();
            Transvers.numberOfTuningPresetsChange++;            
            if (SelectedTuning != null)
            {
                await TransversNavigation.NavigateToChordsAsync(true);   
                // Sent after navigation has been awaited. WeakReferenceMessenger delivers only to
                // recipients registered when Send runs, so a recipient that registers during
                // navigation can still receive it.
                WeakReferenceMessenger.Default.Send(new TuningToChordPositionsMessage(SelectedTuning));
            }
            await StopActInd();
        }
        /// <summary>
        /// Like the chords variant, but it sends only the Tuning and waits 200 ms before
        /// navigating.
        /// </summary>
        private async Task SendTuningPresetToGuitarNeckCmd()
        {
            await RunActInd();

            Transvers.numberOfTuningPresetsChange++;
            if (SelectedTuning != null)
            {
                await Task.Delay(200);
                await TransversNavigation.NavigateToGuitarNeckAsync();
                WeakReferenceMessenger.Default.Send(new TuningToGuitarNeckMessage(SelectedTuning.Tuning));
            }
            await StopActInd();

        }
        /// <summary>
        /// Makes the preset button grid blink: shown, hidden after 200 ms, then shown again after
        /// another 200 ms. It does nothing when no preset is selected.
        /// </summary>
        private async Task SelectTuningAsyncCmd()
        {
            if (SelectedTuning == null) return;
            TuningPresetsBtGridIsVisible = true;
            await Task.Delay(200);
            TuningPresetsBtGridIsVisible = false;
            await Task.Delay(200);
            TuningPresetsBtGridIsVisible = true;
        }
    }
}
