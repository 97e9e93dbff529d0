/*
 * Backs the single-chord page. It copies display values from one Chord into its own properties,
 * lists that chord's tags, and drives tag entry, editing and deletion, sound playback, sharing and
 * navigation. The tag commands share state: focusing the entry or tapping a tag hides the chord
 * view, typing refreshes suggestions from App.allTags, and OK or Cancel shows the view again.
 * Editing a tag first deletes it and keeps it in memoTagToModify with modifTag set, so Cancel or
 * any navigation puts it back through RegisterTag. The chord stores its tags as one string, with a
 * fixed separator in front of each tag.
 */
using CommunityToolkit.Maui.Core.Platform;
using CommunityToolkit.Mvvm.Input;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using DorveMex.Resources.Lang;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace DorveMex.MVVMViewModel
{
    /// <summary>
    /// Keeps the page's ListView and Entry, passed in at construction, so commands can focus,
    /// unfocus, scroll and recolor those controls directly.
    /// </summary>
    public class OneChordVM : BaseVM
    {
        public bool CacheAddFretIsVisible { get; set; }
        public string Capo { get; set; }
        public string CapoAndScroll { get; set; }
        public string Tonic { get; set; }
        public string TonicFormatted { get; set; }
        public string Tuning { get; set; }


        public string Infos { get; set; }
        public string ChordColor { get; set; }
        public string CapoAndFretGuitStr { get; set; }
        public string NumNotesAndTuning { get; set; }
        public string NumRowsOnDisplay { get; set; }
        /// <summary>
        /// Tags of TheChord as shown in the list. RegisterTag inserts new tags at index 0, and
        /// DeleteTagCmd rebuilds the chord's Tags string in this list's order.
        /// </summary>
        public ObservableCollection<string> OneChordTagsSource { get; set; } = [];
        private bool visibilityCacheOneCHordTags;
        public bool VisibilityCacheOneCHordTags
        {
            get => visibilityCacheOneCHordTags;
            set
            {
                SetPropertyValue(ref visibilityCacheOneCHordTags, value);
            }
        }
        private bool noOtherChordWithThisTagInfoIsVisible;
        public bool NoOtherChordWithThisTagInfoIsVisible
        {
            get => noOtherChordWithThisTagInfoIsVisible;
            set
            {
                SetPropertyValue(ref noOtherChordWithThisTagInfoIsVisible, value);
            }
        }
        private bool btOkTagIsVisible;
        public bool BtOkTagIsVisible
        {
            get => btOkTagIsVisible;
            set
            {
                SetPropertyValue(ref btOkTagIsVisible, value);
            }
        }
        private string writeTag;
        public string WriteTag
        {
            get => writeTag;
            set
            {
                SetPropertyValue(ref writeTag, value);
            }
        }
        private bool btCancelTagIsVisible;
        public bool BtCancelTagIsVisible
        {
            get => btCancelTagIsVisible;
            set
            {
                SetPropertyValue(ref btCancelTagIsVisible, value);
            }
        }
        private bool buttonDeleteIsVisible;
        public bool LabelTagMaxCharactersIsVisible
        {
            get => labelTagMaxCharactersIsVisible;
            set
            {
                SetPropertyValue(ref labelTagMaxCharactersIsVisible, value);
            }

        }
        public double OneChordViewHeight
        {
            get; set;
        }
        /// <summary>
        /// The top margin is one eighth of App.screenHeight plus 20, with 4 on each side. For
        /// example, a screen height of 800 gives a top margin of 120.
        /// </summary>
        public Thickness MarginTopSuggestionsTags => new(4, App.screenHeight / 8 + 20, 4, 0);
        public bool ButtonDeleteIsVisible
        {
            get => buttonDeleteIsVisible;
            set
            {
                SetPropertyValue(ref buttonDeleteIsVisible, value);
            }
        }

        private string tagEntryText = "";
        public string TagEntryText
        {
            get => tagEntryText;
            set
            {
                SetPropertyValue(ref tagEntryText, value);
            }
        }
        /// <summary>
        /// Half the screen width, truncated to int. For example, a width of 411 gives 205.
        /// </summary>
        public int LargeurChordGrid
        { get => (int)(App.screenWidth / 2); }

        /// <summary>
        /// Half the width times 1.2, truncated. For example, a width of 400 gives 240, so the grid
        /// is taller than it is wide.
        /// </summary>
        public int HauteurChordGrid
        { get => (int)(App.screenWidth / 2 * 1.2); }

        private bool oneChordIsVisible = true;
        public bool OneChordIsVisible
        {
            get => oneChordIsVisible;
            set
            {
                // The tag cache always takes the opposite value. Hiding the chord view while a tag
                // is typed or edited therefore shows the cache, and showing the view hides it.
                VisibilityCacheOneCHordTags = !value;
                SetPropertyValue(ref oneChordIsVisible, value);
            }

        }
        public Chord TheChord { get; set; }
        private ListView tagsList;
        private Entry tagEntry;

        public string SelectedTag { get => selectedTag; set { selectedTag = value; RaisePropertyChanged(nameof(SelectedTag)); } }
        private bool tagsBtGridIsVisible;
        public bool TagsBtGridIsVisible
        {
            get => tagsBtGridIsVisible; set
            {
                SetPropertyValue(ref tagsBtGridIsVisible, value);
            }
        }

        /// <summary>
        /// Set by TapModifTagAsyncCmd and cleared by OK, Cancel or a navigation command. While it
        /// is true, the tag being edited has been deleted from the chord and exists only in
        /// memoTagToModify.
        /// </summary>
        private bool modifTag = false;
        private string memoTagToModify = "";
        string selectedTag;
        private bool labelTagMaxCharactersIsVisible = true;
        /// <summary>
        /// Each command getter builds a new command object every time the property is read.
        /// </summary>
        public RelayCommand PressLogoCommand { get { return new RelayCommand(PressLogoCmd); } }
        public RelayCommand ReleaseLogoCommand { get { return new RelayCommand(ReleaseLogoCmd); } }
        public RelayCommand OkTagCommand { get { return new RelayCommand(OkTagCmd); } }
        public RelayCommand CancelTagCommand { get { return new RelayCommand(CancelTagCmd); } }
        public AsyncRelayCommand ShareCommand { get { return new AsyncRelayCommand(ShareAsyncCmd); } }
        public AsyncRelayCommand<object> SoundFastCommand { get { return new AsyncRelayCommand<object>(SoundFastAsyncCmd); } }
        public AsyncRelayCommand<object> SoundSlowCommand { get { return new AsyncRelayCommand<object>(SoundSlowAsyncCmd); } }
        public AsyncRelayCommand<object> TagsSuggestionTapedCommand { get { return new AsyncRelayCommand<object>(TagsSuggestionTapedAsyncCmd); } }
        public AsyncRelayCommand DeleteChordCommand { get { return new AsyncRelayCommand(DeleteChordAsyncCmd); } }
        public RelayCommand<object> DeleteTagCommand { get { return new RelayCommand<object>(DeleteTagCmd); } }
        public AsyncRelayCommand<object> SeeAllChordsTagCommand { get { return new AsyncRelayCommand<object>(SeeAllChordsTagCmd); } }
        public AsyncRelayCommand<object> TapModifTagCommand { get { return new AsyncRelayCommand<object>(TapModifTagAsyncCmd); } }
        public AsyncRelayCommand FocusEntryTagCommand { get { return new AsyncRelayCommand(FocusEntryTagAsyncCmd); } }
        public RelayCommand TagsEntryTextChangedCommand { get { return new RelayCommand(TagsEntryTextChangedCmd); } }
        public AsyncRelayCommand OpenChordCommand { get { return new AsyncRelayCommand(OpenChordAsyncCmd); } }
        public AsyncRelayCommand DoBlinkTagBtsAsyncCommand { get { return new AsyncRelayCommand(DoBlinkTagBtsAsyncCmd); } }
        public AsyncRelayCommand NavigationToGuitarNeckCommand { get { return new AsyncRelayCommand(NavigationToGuitarNeckAsyncCmd); } }
        public AsyncRelayCommand NavToFullSearchCommand { get { return new AsyncRelayCommand(NavToFullSearchCmd); } }
        public AsyncRelayCommand NavigationToTransposerCommand { get { return new AsyncRelayCommand(NavigationToTransposerAsyncCmd); } }
        public AsyncRelayCommand NavigationToHelpCommand { get { return new AsyncRelayCommand(NavigationToHelpAsyncCmd); } }

        /// <summary>
        /// Chord properties and tags are filled before the delete button is decided. Delete is
        /// offered only when the chord Id contains 'u' and the native chord bank does not contain
        /// the chord.
        /// </summary>
        public OneChordVM(Chord theChord, ListView TagsCollectionView, Entry TagEntry)
        {
            TheChord = theChord;
            tagsList = TagsCollectionView;
            tagEntry = TagEntry;
            InitializeTheChordProperties();
            InitializeTags();
            ButtonDeleteIsVisible = TheChord.Id.Contains('u') && !Transvers.NativeBankChordContains(TheChord);
        }

        void PressLogoCmd()
        {
            LegendSymbolsIsVisible = true;
        }
        void ReleaseLogoCmd()
        {
            LegendSymbolsIsVisible = false;
        }

        /// <summary>
        /// Returns true, meaning cancel, only when the tag alert preference is "On", the chord has
        /// no tags, and AlertNoTagCancelNav returns true. In every other case it returns false
        /// without showing a prompt.
        /// </summary>
        private async Task<bool> CancelBecauseNoTag()
        {
            bool c = false;
            if (App.userPrefAlertTag == "On" && TheChord.Tags == "")
            {
                c = await AlertNoTagCancelNav();
            }
            return c;
        }

        /// <summary>
        /// Every navigation command follows the same order: the no-tag check, start the activity
        /// indicator, re-register an edit in progress, navigate, then stop the indicator. Without
        /// the re-register step, a tag left half-edited would stay deleted from the chord.
        /// </summary>
        async Task NavigationToGuitarNeckAsyncCmd()
        {
            if (await CancelBecauseNoTag()) return;
            await RunActInd();
            if (modifTag)
            {
                RegisterTag(memoTagToModify);
                modifTag = false;
            }
            await TransversNavigation.NavigateToGuitarNeckAsync();
            await StopActInd();
        }
        async Task NavigationToTransposerAsyncCmd()
        {
            if (await CancelBecauseNoTag()) return;
            await RunActInd();
            if (modifTag)
            {
                RegisterTag(memoTagToModify);
                modifTag = false;
            }
            await TransversNavigation.NavigateToTransposeAsync();
            await StopActInd();
        }
        async Task NavToFullSearchCmd()
        {
            if (await CancelBecauseNoTag()) return;
            await RunActInd();
            if (modifTag)
            {
                RegisterTag(memoTagToModify);
                modifTag = false;
            }
            await TransversNavigation.NavigateToChordsAsync(false);
            await StopActInd();
        }
        async Task NavigationToHelpAsyncCmd()
        {
            if (await CancelBecauseNoTag()) return;
            await RunActInd();
            if (modifTag)
            {
                RegisterTag(memoTagToModify);
                modifTag = false;
            }
            await TransversNavigation.NavigateToQuestionsAsync();
            await StopActInd();
        }

        public void InitializeTheChordProperties()
        {
            CacheAddFretIsVisible = TheChord.CacheAddFretIsVisible;
            Capo = TheChord.Capo;
            CapoAndScroll = TheChord.CapoAndScroll;
            Tonic = TheChord.Tonic;
            TonicFormatted = TheChord.TonicFormatted;
            ChordColor = TheChord.ChordColor;
            Tuning = TheChord.Tuning;
            // Replaces three literal phrases in the chord info with localized strings from
            // LangResource. Any other text passes through unchanged.
            Infos = TheChord.Infos.Replace("Sans Quinte", LangResource.NoFifth).Replace("Sans Tierce", LangResource.NoThird).Replace("Sans Tonique", LangResource.NoTonic);
            CapoAndFretGuitStr = TheChord.CapoAndFretGuitStr;
            // NumNotes and Tuning are joined with '*' between them, so a chord with 4 notes gives
            // "4*" followed by its tuning.
            NumNotesAndTuning = TheChord.NumNotes + "*" + TheChord.Tuning;
            NumRowsOnDisplay = TheChord.NumRowsOnDisplay;
            // The prompt switches to the "add" wording once the chord has at least one tag.
            WriteTag = TheChord.Tags.Length == 0 ? LangResource.WriteTag : LangResource.WriteAddTag;
        }

        /// <summary>
        /// The fast and slow commands differ only in the speed value passed to PlaySlowOrFastAsync:
        /// 20 for fast, 500 for slow.
        /// </summary>
        private async Task SoundFastAsyncCmd(object obj)
        {
            await SoundSlowOrFastAsync(obj, 20);
        }
        private async Task SoundSlowAsyncCmd(object obj)
        {
            await SoundSlowOrFastAsync(obj, 500);
        }
        /// <summary>
        /// A null parameter does nothing. Transvers.SoundFromOneChordPage is raised only around the
        /// playback call.
        /// </summary>
        private async Task SoundSlowOrFastAsync(object obj, int speed)
        {
            if (obj == null) return;
            Transvers.SoundFromOneChordPage = true;
            await TransversPlay.PlaySlowOrFastAsync(obj, speed);
            Transvers.SoundFromOneChordPage = false;
        }

        /// <summary>
        /// Appends to the existing collection without clearing it. The constructor calls it once,
        /// on an empty list.
        /// </summary>
        public void InitializeTags()
        {
            foreach (string s in Chord.GetAllTagsForOneChord(TheChord))
            {
                OneChordTagsSource.Add(s);
            }
        }

        /// <summary>
        /// Runs only after the user confirms. skipAlertNoTag is set while the page navigates back
        /// and cleared afterwards. The target is the page named in App.staticPageName: an empty
        /// name goes to the guitar neck, and a name not listed here navigates nowhere.
        /// </summary>
        private async Task DeleteChordAsyncCmd()
        {
            bool b = await Transvers.AlertDeleteChordAsync();
            if (!b) return;

            skipAlertNoTag = true;
            Transvers.DeleteChord(TheChord);
            await RunActInd();
            switch (App.staticPageName)
            {
                case "QuestionsPage":
                    await TransversNavigation.NavigateToQuestionsAsync();
                    break;
                case "TransposePage":
                    await TransversNavigation.NavigateToTransposeAsync();
                    break;
                case "GuidePage":
                    await TransversNavigation.NavigateToGuideAsync();
                    break;
                case "TuningPresetsPage":
                    await TransversNavigation.NavigateToTuningsAsync();
                    break;
                case "ChordsPage":
                    await TransversNavigation.NavigateToChordsAsync(false);
                    break;
                case "":
                    await TransversNavigation.NavigateToGuitarNeckAsync();
                    break;
            }

            skipAlertNoTag = false;
            await StopActInd();
        }


        private async Task ShareAsyncCmd()
        {
            if (await CancelBecauseNoTag()) return;
            // byPassGetDisplayToast is true only while the share call runs.
            App.byPassGetDisplayToast = true;
            await ShareFrom_OneChord_Or_ChordsList_Async(TheChord, "oneChord");
            App.byPassGetDisplayToast = false;
        }


        /// <summary>
        /// Acts only when a tag is selected and the chord view is shown. A use count of 0 or 1
        /// shows the note that no other chord has this tag. The button grid then toggles with four
        /// 100 ms pauses and ends visible, about 400 ms in all.
        /// </summary>
        private async Task DoBlinkTagBtsAsyncCmd()
        {
            if (SelectedTag == null) return;
            if (SelectedTag == null) return;
            if (!OneChordIsVisible) return;

            int tagUsedCount = Transvers.GetNumberOfChordsForOneTag(SelectedTag);
            NoOtherChordWithThisTagInfoIsVisible = tagUsedCount is 1 or 0;
            TagsBtGridIsVisible = true;
            await Task.Delay(100);
            TagsBtGridIsVisible = false;
            await Task.Delay(100);
            TagsBtGridIsVisible = true;
            await Task.Delay(100);
            TagsBtGridIsVisible = false;
            await Task.Delay(100);
            TagsBtGridIsVisible = true;
        }

        void OkTagCmd()
        {

            // Blank or all-space text is handed to CancelTagCmd, so an edit in progress is
            // restored rather than lost.
            tagEntry.Unfocus();
            // Empty text, or text made only of spaces, acts as Cancel.
            if (TagEntryText.Trim() == "")
            {
                CancelTagCmd();
                return;
            }
            // Surrounding spaces are removed before the duplicate check and before saving, so "
            // rock " is stored as "rock".
            string newTag = TagEntryText.Trim();
            #region bloc if le tag est déjà utilisé dans cet accord
            if (TagExistAlready(newTag, 1)) //on recherche 1 fois le tag dans la chorde. Si déjà 1 fois alors return
            {
                Transvers.AlertTagAlreadyExist();
                return;
            }
            #endregion bloc if le tag est déjà utilisé dans cet accord
            tagEntry.HideKeyboardAsync();
            // SelectedTag is cleared before registering and set to the new tag at the end, so the
            // final assignment raises a change notification for the new tag.
            SelectedTag = null;
            RegisterTag(newTag);
            WriteTag = LangResource.WriteAddTag;
            OneChordIsVisible = true;
            modifTag = false;
            TagsSuggestions.Clear();
            SelectedTag = newTag;
        }

        void CancelTagCmd()
        {
            tagEntry.Unfocus();
            // When an edit is cancelled, the original tag is registered again. It comes back at
            // the top of the list, because RegisterTag inserts at index 0.
            if (modifTag)
            {
                RegisterTag(memoTagToModify);
                WriteTag = LangResource.WriteAddTag;
                modifTag = false;
            }
            TagEntryText = "";
            TagsSuggestions.Clear();
            OneChordIsVisible = true;
            tagEntry.HideKeyboardAsync();
            BtCancelTagIsVisible = false;
            TagsBtGridIsVisible = false;
        }

        /// <summary>
        /// Shows OK only when there is text, and always shows Cancel. It suggests each tag in
        /// App.allTags whose lower-cased form contains the typed text, except an exact match, a
        /// duplicate, or one found in the chord's Tags string. For example, typing "ro" suggests
        /// "Rock". Empty text matches every tag.
        /// </summary>
        void TagsEntryTextChangedCmd()
        {
            if (string.IsNullOrEmpty(TagEntryText))
            {
                BtOkTagIsVisible = false;
                TagsBtGridIsVisible = false;
            }
            else
            {
                BtOkTagIsVisible = true;
            }

            BtCancelTagIsVisible = true;
            TagsSuggestions.Clear();
            var match = App.allTags.Where(t => t.ToLower().Contains(TagEntryText.ToLower()) && t != TagEntryText);
            foreach (var item in match)
            {
                if (!TagsSuggestions.Contains(item) && !TheChord.Tags.Contains(item))
                {
                    TagsSuggestions.Add(item);
                }
            }
        }

        /// <summary>
        /// Clears the selection and sets every CustomViewCell under the tag list in the visual tree
        /// back to a black background.
        /// </summary>
        void AllTagsBackgroundColorInBlack()
        {
            SelectedTag = null;
            var x = tagsList.GetVisualTreeDescendants();
            foreach (object item in x)
            {
                if (item is CustomViewCell item2)
                {
                    item2.BackgroundColor = Colors.Black;
                }
            }
        }

        /// <summary>
        /// Starts an edit. The tapped tag is remembered and copied into the entry, then deleted,
        /// and DeleteTagCmd saves that deletion at once. modifTag is set so that Cancel or
        /// navigation re-registers the tag. OK stays hidden until the text changes.
        /// </summary>
        async Task TapModifTagAsyncCmd(object obj)
        {
            if (obj == null) return;

            AllTagsBackgroundColorInBlack();
            OneChordIsVisible = false;
            if (obj is not string selectedTag) return;
            memoTagToModify = selectedTag;
            LabelTagMaxCharactersIsVisible = true;
            TagEntryText = memoTagToModify;
            DeleteTagCmd(selectedTag);
            BtCancelTagIsVisible = true;
            BtOkTagIsVisible = false;
            tagEntry.Focus();
            modifTag = true;
            TagsBtGridIsVisible = false;
        }

        /// <summary>
        /// A suggestion already on the chord raises the alert and refocuses the entry. Otherwise
        /// the suggestion fills the entry and, after a 100 ms pause, is committed through OkTagCmd
        /// exactly as if it had been typed.
        /// </summary>
        private async Task TagsSuggestionTapedAsyncCmd(object obj)
        {
            await tagEntry.HideKeyboardAsync();
            if (obj == null) return;
            if (obj is not string tagTaped) return;
            string newTag = tagTaped;
            if (TagExistAlready(newTag, 1)) //on recherche 1 fois le tag dans la chorde. Si déjà 1 fois alors return
            {
                Transvers.AlertTagAlreadyExist();
                tagEntry.Focus();
                return;
            }
            TagEntryText = tagTaped;
            await Task.Delay(100);
            TagsSuggestions.Clear();
            OkTagCmd();
        }

        /// <summary>
        /// The text-changed logic runs first, so suggestions for the current text appear before the
        /// keyboard opens. With empty text, every tag not already on the chord is suggested.
        /// </summary>
        async Task FocusEntryTagAsyncCmd()
        {
            TagsEntryTextChangedCmd();
            AllTagsBackgroundColorInBlack();
            BtCancelTagIsVisible = true;
            OneChordIsVisible = false;
            TagsBtGridIsVisible = false;
            await tagEntry.ShowKeyboardAsync();
        }

        /// <summary>
        /// Rebuilds TheChord.Tags from the remaining list with the separator before each tag;
        /// remaining tags a and b give separator+a+separator+b. When no tag remains, the chord is
        /// removed from App.userChords instead. In both cases the stored user chords and the global
        /// tag data are refreshed.
        /// </summary>
        void DeleteTagCmd(object obj)
        {
            if (obj is not string s) return;

            OneChordTagsSource.Remove(s);
            TagsBtGridIsVisible = false;
            string newString = "";
            TheChord.Tags = "";
            if (OneChordTagsSource.Count != 0)
            {
                for (int i = 0; i < OneChordTagsSource.Count; i++)
                {
                    newString += "µ23§81µ" + OneChordTagsSource[i];
                }
                TheChord.Tags = newString;
            }
            else
            {
                App.userChords.Remove(TheChord);
            }
            WriteTag = TheChord.Tags == "" ? LangResource.WriteTag : LangResource.WriteAddTag;
            Transvers.UpdateUserChordsInDevice();
            Transvers.UpdateTags();
            SelectedTag = null;
        }

        /// <summary>
        /// Appends the separator and the new tag to the chord's Tags string. If the user bank
        /// already holds the chord, its tags are changed there; otherwise the chord is added to the
        /// user chords. The tag goes to the top of the list and into App.allTags if it is new.
        /// </summary>
        void RegisterTag(string newTag)
        {
            string s = TheChord.Tags + "µ23§81µ" + newTag;
            if (Transvers.BankUserChordContains(TheChord)) //on vient de modifier un tag dans biblio
            {
                TheChord.Tags = s;
                Transvers.ChangeUserChordTags(TheChord, s);
            }
            else //on vient d'ajouter un tag à un accord dans guitare
            {
                TheChord.Tags = s;
                Transvers.AddToUserChordsAndUpdateTheChordInDevice(TheChord);
            }

            OneChordTagsSource.Insert(0, newTag);
            ScrollToFirstItem();
            TagEntryText = "";
            if (!App.allTags.Contains(newTag))
            {
                App.allTags.Add(newTag);
            }
            BtCancelTagIsVisible = false;
        }

        /// <summary>
        /// Scrolls the tag list back to the top, where RegisterTag has just inserted the newest
        /// tag.
        /// </summary>
        void ScrollToFirstItem()
        {
            // Get the first item in the ItemsSource and check if it is not null
            var firstItem = tagsList.ItemsSource.Cast<object>().FirstOrDefault();
            if (firstItem != null)
            {
                // Scroll to the first item
                tagsList.ScrollTo(firstItem, position: ScrollToPosition.Start, animated: true);
            }
        }

        /// <summary>
        /// Opens the chord only after the same no-tag check that guards navigation and sharing.
        /// </summary>
        private async Task OpenChordAsyncCmd()
        {
            if (await CancelBecauseNoTag()) return;

            await OpenChordFromChordsListAsync(TheChord);
        }

        /// <summary>
        /// Stores the tag in memoChordsPage[2] and then opens the chords page. Nothing happens when
        /// exactly one chord uses the tag.
        /// </summary>
        private async Task SeeAllChordsTagCmd(object obj)
        {
            if (obj == null) return;
            if (obj is not string tag) return;
            if (Transvers.GetNumberOfChordsForOneTag(tag) == 1) return;
            Transvers.memoChordsPage[2] = tag;
            await RunActInd();
            await TransversNavigation.NavigateToChordsAsync(false);
            await StopActInd();
        }

        /// <summary>
        /// Returns true as soon as tag has been found i times, using exact, case-sensitive
        /// comparison, so with i = 1 it is a plain containment test. The count is raised before it
        /// is compared, so an i of 0 or less never matches and the method returns false.
        /// </summary>
        private bool TagExistAlready(string tag, int i)
        {
            int n = 0;
            for (int k = 0; k < OneChordTagsSource.Count; k++)
            {
                if (tag == OneChordTagsSource[k])
                {
                    n += 1;
                    if (n == i) return true;
                }

            }
            return false;
        }
    }

}
