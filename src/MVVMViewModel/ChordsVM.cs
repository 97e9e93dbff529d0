/*
 * Drives a chord search page: the user picks a tonic, extra chord colors, an inversion, a fret
 * area, a capo, a tuning or a tag, and the matching fingerings are shown in a CollectionView, with
 * entries from GetChordListFromUserChords first and then those from
 * GetChordListFromRelativeFingerings. The eight search fields are mirrored into
 * Transvers.memoChordsPage in the order tonic, chord color, tag, tuning, capo, fret, inversion,
 * tuning name. A search writes that snapshot and UpdateListOfChordsAsync reads it back with
 * GetMemoChordsPage, so the snapshot must be refreshed from the fields before each search or the
 * fields are reverted. Each tonic search result is also copied into App.memoDisplayChords, and
 * UseMemoToByPassSearchChords puts that copy back on screen without searching again. Button looks
 * live in numbered bindable properties reached by index through switch helpers, and for chord
 * color buttons the text color is the state itself: Aqua selectable, Black selected, DarkSlateGray
 * disabled.
 */
using System;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;

using System.Collections.ObjectModel;
using System.Collections.Generic;
using static DorveMex.MVVMModel.ApplicationTunings;
using DorveMex.Resources.Lang;
using DorveMex.MVVMModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Maui.Core.Platform;
using DorveMex.Messages;

namespace DorveMex.MVVMViewModel;

public class ChordsVM : BaseVM
{
    #region Variables----------------------------------------------------

    /// <summary>
    /// Side margin of the tonic buttons: (D - (2 × (G/2 - L/30) + 2)) / 4, with D =
    /// App.staticColumnLatDWidth, G = App.staticColumnLatGWidth and L = App.largeurManche. Example:
    /// D = 100, G = 60, L = 300 gives 30 - 10 = 20, doubled 40, plus 2 is 42, and (100 - 42) / 4 =
    /// 14.5.
    /// </summary>
    private readonly double tonicButtonsMarginL = (App.staticColumnLatDWidth - (2 * (App.staticColumnLatGWidth / 2 - App.largeurManche / 30) + 2)) / 4;

    /// <summary>
    /// Sixteen fret label backgrounds indexed by fret 0 to 15. These starting values are
    /// overwritten by Set_fretTextBackgroundColorArray the first time any FretTextBackgroundColorNN
    /// getter runs, and those getters return entries of this array.
    /// </summary>
    private Color[] fretTextBackgroundColorArray =
        [
            App.valrotraFond,
            App.valrotraFond, App.valrotraFond, App.valrotraFond, App.valrotraFond, App.valrotraFond, App.valrotraFond,
            App.valrotraFond, App.valrotraFond, App.valrotraFond, App.valrotraFond, App.valrotraFond, App.valrotraFond,
            App.valrotraFond, App.valrotraFond, App.valrotraFond

    ];
    /// <summary>
    /// Backing fields for the FretTextBackgroundColorNN setters; the matching getters do not read
    /// them and return the array entry instead.
    /// </summary>
    private Color fretTextBackgroundColor00 = App.valrotraFond;

    private Color fretTextBackgroundColor01 = App.valrotraFond;

    private Color fretTextBackgroundColor02 = App.valrotraFond;

    private Color fretTextBackgroundColor03 = App.valrotraFond;

    private Color fretTextBackgroundColor04 = App.valrotraFond;

    private Color fretTextBackgroundColor05 = App.valrotraFond;

    private Color fretTextBackgroundColor06 = App.valrotraFond;

    private Color fretTextBackgroundColor07 = App.valrotraFond;

    private Color fretTextBackgroundColor08 = App.valrotraFond;

    private Color fretTextBackgroundColor09 = App.valrotraFond;

    private Color fretTextBackgroundColor10 = App.valrotraFond;

    private Color fretTextBackgroundColor11 = App.valrotraFond;

    private Color fretTextBackgroundColor12 = App.valrotraFond;

    private Color fretTextBackgroundColor13 = App.valrotraFond;

    private Color fretTextBackgroundColor14 = App.valrotraFond;

    private Color fretTextBackgroundColor15 = App.valrotraFond;

    /// <summary>
    /// Sixteen fret label text colors; Black marks the fret in FretWanted, which FretAsyncCmd uses
    /// to ignore a tap on the fret already chosen. The starting value equals the "0" row of
    /// Set_fretTextColorArray.
    /// </summary>
    private Color[] fretTextColorArray = [
    Colors.Black,
    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
    /// <summary>
    /// Backing fields for the FretTextColorNN setters; the getters return fretTextColorArray
    /// entries instead.
    /// </summary>
    private Color fretTextColor00 = Colors.Black;

    private Color fretTextColor01 = Colors.Aqua;

    private Color fretTextColor02 = Colors.DimGray;

    private Color fretTextColor03 = Colors.Aqua;

    private Color fretTextColor04 = Colors.DimGray;

    private Color fretTextColor05 = Colors.Aqua;

    private Color fretTextColor06 = Colors.DimGray;

    private Color fretTextColor07 = Colors.Aqua;

    private Color fretTextColor08 = Colors.DimGray;

    private Color fretTextColor09 = Colors.DimGray;

    private Color fretTextColor10 = Colors.Aqua;

    private Color fretTextColor11 = Colors.DimGray;

    private Color fretTextColor12 = Colors.Aqua;

    private Color fretTextColor13 = Colors.DimGray;

    private Color fretTextColor14 = Colors.DimGray;

    private Color fretTextColor15 = Colors.Aqua;

    /// <summary>
    /// Label of the bass note role for the chosen inversion; LangResource.Tonic goes with inversion
    /// 0, and SetInversionsAndGiveFirstNoteWantedSignature rewrites it from the signature of the
    /// chosen inversion.
    /// </summary>
    private string firstNoteInvText = LangResource.Tonic;

    /// <summary>
    /// Inversion button opacities: 1.0 marks an inversion the current chord color has and 0.2 one
    /// it lacks. SetINVbuttonsNumber rewrites all seven, and InvBtAsyncCmd acts only on a button at
    /// exactly 1.
    /// </summary>
    private double btInvOpacity00 = 1.0;

    private double btInvOpacity01 = 1.0;

    private double btInvOpacity02 = 1.0;

    private double btInvOpacity03 = 0.2;

    private double btInvOpacity04 = 0.2;

    private double btInvOpacity05 = 0.2;

    private double btInvOpacity06 = 0.2;

    /// <summary>
    /// Inversion button backgrounds: the White one is the selected inversion and the others are
    /// Aqua; button 0 starts White to match InversionWanted "0".
    /// </summary>
    private Color btInvBGColor00 = Colors.White;

    private Color btInvBGColor01 = Colors.Aqua;

    private Color btInvBGColor02 = Colors.Aqua;

    private Color btInvBGColor03 = Colors.Aqua;

    private Color btInvBGColor04 = Colors.Aqua;

    private Color btInvBGColor05 = Colors.Aqua;

    private Color btInvBGColor06 = Colors.Aqua;

    /// <summary>
    /// Fifteen fret opacities, indices 0 to 14, one fewer than the fret labels; 1.0 marks frets
    /// inside the searched window and 0.3 the rest. Set_fretOpacityArray replaces the whole array
    /// for any FretWanted from "0" to "15".
    /// </summary>
    private double[] fretOpacityArray = [1.0, 1.0, 1.0, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3];
    /// <summary>
    /// Backing fields read directly by the FretOpacityNN getters and written by
    /// RefreshAllFretOpacity.
    /// </summary>
    private double fretOpacity00 = 1.0;

    private double fretOpacity01 = 1.0;

    private double fretOpacity02 = 1.0;

    private double fretOpacity03 = 0.3;

    private double fretOpacity04 = 0.3;

    private double fretOpacity05 = 0.3;

    private double fretOpacity06 = 0.3;

    private double fretOpacity07 = 0.3;

    private double fretOpacity08 = 0.3;

    private double fretOpacity09 = 0.3;

    private double fretOpacity10 = 0.3;

    private double fretOpacity11 = 0.3;

    private double fretOpacity12 = 0.3;

    private double fretOpacity13 = 0.3;

    private double fretOpacity14 = 0.3;


    /// <summary>
    /// One capo marker per position 0 to 9; PlaceCapoOrNot makes the marker at CapoWanted Aqua
    /// after ClearCapo resets positions 1 to 9 to Transparent.
    /// </summary>
    private Color capoChordPageColor00 = Colors.Transparent;

    private Color capoChordPageColor01 = Colors.Transparent;

    private Color capoChordPageColor02 = Colors.Transparent;

    private Color capoChordPageColor03 = Colors.Transparent;

    private Color capoChordPageColor04 = Colors.Transparent;

    private Color capoChordPageColor05 = Colors.Transparent;

    private Color capoChordPageColor06 = Colors.Transparent;

    private Color capoChordPageColor07 = Colors.Transparent;

    private Color capoChordPageColor08 = Colors.Transparent;

    private Color capoChordPageColor09 = Colors.Transparent;

    /// <summary>
    /// Wanted chord colors as names joined by single spaces. "Basic" means no color beyond the
    /// plain chord; RefreshButtonsChordColor and the cancel button visibility treat the empty
    /// string the same way.
    /// </summary>
    public string chordsColorWanted = "Basic";

    //for Button align using the tonic buttons
    private readonly double ChordsColorButtonsMarginR = (App.staticColumnLatDWidth - (2 * (App.staticColumnLatGWidth / 2 - App.largeurManche / 30) + 2)) / 4;

    private double tuningSearchRowHeight = App.static6XLsize;

    private double invCapoSearchRowHeight = App.static8XLsize;

    private double fretSearchRowHeight = App.static7XLsize;

    /// <summary>
    /// Grid placement of the chord list; VisibilitySidesCacheTagsSearch switches it between row 8
    /// span 1 and row 4 span 5.
    /// </summary>
    private int rowSpanListChords = 1;

    private int rowNumListChords = 8;

    private string tuningSearchBarText = "";

    private string searchTitle = "";

    private string tagSearchBarText = "";

    /// <summary>
    /// Index of the wanted inversion as a string, parsed with int.Parse and used to index the
    /// signature list; "0" is root position.
    /// </summary>
    private string inversionWanted = "0";

    /// <summary>
    /// Wanted fret as a string from "0" to "15"; several methods parse it and use it as an array
    /// index, so it has to stay a number in that range. Write it through FretWanted so the fret
    /// strip refreshes.
    /// </summary>
    private string fretWanted = "0";

    /// <summary>
    /// Wanted tonic as a Chord.Note name such as "Cd", or "" when none is chosen; a tonic search
    /// runs only when it is set, and TonicStr shows it with "d" turned into "#".
    /// </summary>
    public string tonicWanted = "";

    /// <summary>
    /// Wanted tag; when it is set and found in App.allTags, UpdateListOfChordsAsync lists that
    /// tag's chords instead of running a tonic search.
    /// </summary>
    private string tagWanted = "";

    /// <summary>
    /// Wanted tuning as note names separated by spaces; "E A D G B E" is the value
    /// CancelTuningAsyncCmd restores and the one that hides the tuning cancel button.
    /// </summary>
    private string tuningWanted = "E A D G B E";

    private string tuningNameWanted = "Standard";

    public ObservableCollection<string> TuningSuggestions { get; set; } = new ObservableCollection<string>();

    /// <summary>
    /// Shown by CapoSearchCmd and hidden again by CapoSuggestionTapedCmd once a capo is chosen.
    /// </summary>
    private bool? capoSuggestionsIsVisible = false;

    public bool OpenPage = true;


    /// <summary>
    /// Starts true; InputTranspTagsSearch sets it false while the tag cache is open and true again
    /// when it closes.
    /// </summary>
    private bool inputTTagsSearch = true;

    private List<Chord> displayChords = [];

    /// <summary>
    /// Wanted capo position; it starts empty, FretAsyncCmd replaces an empty value with "0", and
    /// the snapshot defaults use "0". Methods compare it to "0" and pass it to int.Parse.
    /// </summary>
    private string capoWanted = "";

    /// <summary>
    /// Source of tuning suggestions, loaded by UpdateAllTagsAndTunings and filtered by
    /// TuningSearchBarTextChangedCmd.
    /// </summary>
    public List<string> allTunings = [];

    private bool launchSearchIsEnabled = true;

    private double tagSearchRowHeight;

    private bool searchTitleInfosCHordsIsVisible;

    private string tonicStr;

    private bool tagsSearchBarFocused;

    private Chord chordSelected;

    private string resultsSize;

    private bool cancelTagIsVisible;

    private bool tuningIsVisible;

    private bool tagWantedIsVisible;

    private bool cancelTuningIsVisible;

    private bool clearChordColorsIsVisible;

    private bool cancelCapoIsVisible;

    private bool visibilityCentralCacheTagsSearch;

    private bool visibilitySidesCacheTagsSearch;

    private bool buttonDeleteIsVisible;

    private string translatePositions;
    #endregion

    #region properties ---------------------------------------

    public double SearchFretTotalHeight
    {
        get
        {
            return App.staticHeigthFrets[6];
        }
    }
    /// <summary>
    /// Both side margins use the value computed when the instance is created, so later layout
    /// changes do not move the tonic buttons.
    /// </summary>
    public Thickness TonicButtonsMargin
    {
        get
        {
            return new Thickness(tonicButtonsMarginL, 0, tonicButtonsMarginL, 0);
        }
    }
    /// <summary>
    /// The tuning field and the tuning name field split the width left between the two side columns
    /// 40/60. Example: screen width 400 and side column 50 leave 300, giving 120 and 180.
    /// </summary>
    public double TuningSearchWidth
    {
        get
        {
            return (App.screenWidth - 2 * App.staticColumnLatDWidth) * 0.4;
        }
    }
    public double TuningNameSearchWidth
    {
        get
        {
            return (App.screenWidth - 2 * App.staticColumnLatDWidth) * 0.6;
        }
    }
    /// <summary>
    /// Recomputed on every read: X6Lsize when at least one tag exists, otherwise 0 so the tag row
    /// collapses; the getter also overwrites the backing field without raising a change.
    /// </summary>
    public double TagSearchRowHeight
    {
        get
        {
            tagSearchRowHeight = App.allTags.Count > 0 ? X6Lsize : 0;
            return tagSearchRowHeight;
        }
        set => SetPropertyValue(ref tagSearchRowHeight, value);
    }
    public double RowFretSearchHeight => App.staticRowFretSearchHeight;
    // FretTextBackgroundColors
    public Color FretTextBackgroundColor00
    {
        // Each read rebuilds fretTextBackgroundColorArray from FretWanted and returns one entry,
        // so the value follows FretWanted even though the setter below stores into a separate
        // field. FretTextBackgroundColor01 to 15 work the same way.
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[0];
        }
        // RefreshAllFretTextBackgroundColor assigns this setter for each fret after FretWanted
        // changes; it stores through SetPropertyValue, while the color displayed comes from the
        // getter.
        set => SetPropertyValue(ref fretTextBackgroundColor00, value);
    }

    public Color FretTextBackgroundColor01
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[1];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor01, value);
    }

    public Color FretTextBackgroundColor02
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[2];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor02, value);
    }

    public Color FretTextBackgroundColor03
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[3];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor03, value);
    }

    public Color FretTextBackgroundColor04
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[4];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor04, value);
    }

    public Color FretTextBackgroundColor05
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[5];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor05, value);
    }

    public Color FretTextBackgroundColor06
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[6];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor06, value);
    }

    public Color FretTextBackgroundColor07
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[7];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor07, value);
    }

    public Color FretTextBackgroundColor08
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[8];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor08, value);
    }

    public Color FretTextBackgroundColor09
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[9];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor09, value);
    }

    public Color FretTextBackgroundColor10
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[10];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor10, value);
    }

    public Color FretTextBackgroundColor11
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[11];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor11, value);
    }

    public Color FretTextBackgroundColor12
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[12];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor12, value);
    }

    public Color FretTextBackgroundColor13
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[13];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor13, value);
    }

    public Color FretTextBackgroundColor14
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[14];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor14, value);
    }

    public Color FretTextBackgroundColor15
    {
        get
        {
            Set_fretTextBackgroundColorArray();
            return fretTextBackgroundColorArray[15];
        }
        set => SetPropertyValue(ref fretTextBackgroundColor15, value);
    }
    // FretTextColors
    public Color FretTextColor00
    {
        // Like the background getters, each read rebuilds fretTextColorArray from FretWanted;
        // FretTextColor(num) relies on this to find which fret is currently selected.
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[0];
        }
        set => SetPropertyValue(ref fretTextColor00, value);
    }

    public Color FretTextColor01
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[1];
        }
        set => SetPropertyValue(ref fretTextColor01, value);
    }

    public Color FretTextColor02
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[2];
        }
        set => SetPropertyValue(ref fretTextColor02, value);
    }

    public Color FretTextColor03
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[3];
        }
        set => SetPropertyValue(ref fretTextColor03, value);
    }

    public Color FretTextColor04
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[4];
        }
        set => SetPropertyValue(ref fretTextColor04, value);
    }

    public Color FretTextColor05
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[5];
        }
        set => SetPropertyValue(ref fretTextColor05, value);
    }

    public Color FretTextColor06
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[6];
        }
        set => SetPropertyValue(ref fretTextColor06, value);
    }

    public Color FretTextColor07
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[7];
        }
        set => SetPropertyValue(ref fretTextColor07, value);
    }

    public Color FretTextColor08
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[8];
        }
        set => SetPropertyValue(ref fretTextColor08, value);
    }

    public Color FretTextColor09
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[9];
        }
        set => SetPropertyValue(ref fretTextColor09, value);
    }

    public Color FretTextColor10
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[10];
        }
        set => SetPropertyValue(ref fretTextColor10, value);
    }

    public Color FretTextColor11
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[11];
        }
        set => SetPropertyValue(ref fretTextColor11, value);
    }

    public Color FretTextColor12
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[12];
        }
        set => SetPropertyValue(ref fretTextColor12, value);
    }

    public Color FretTextColor13
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[13];
        }
        set => SetPropertyValue(ref fretTextColor13, value);
    }

    public Color FretTextColor14
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[14];
        }
        set => SetPropertyValue(ref fretTextColor14, value);
    }

    public Color FretTextColor15
    {
        get
        {
            Set_fretTextColorArray();
            return fretTextColorArray[15];
        }
        set => SetPropertyValue(ref fretTextColor15, value);
    }

    //INV
    public string FirstNoteInvText
    {
        get { return firstNoteInvText; }
        set => SetPropertyValue(ref firstNoteInvText, value);
    }
    /// <summary>
    /// BtInvOpacityNN and BtInvBGColorNN are plain bindable values for the seven inversion buttons;
    /// BtInvOpacity(num) and BtInvBGColor(num) read them by index and RefreshBtInvOpacity and
    /// RefreshBtInvBGColor write them.
    /// </summary>
    public double BtInvOpacity00
    {
        get => btInvOpacity00;
        set => SetPropertyValue(ref btInvOpacity00, value);
    }

    public double BtInvOpacity01
    {
        get => btInvOpacity01;
        set => SetPropertyValue(ref btInvOpacity01, value);
    }

    public double BtInvOpacity02
    {
        get => btInvOpacity02;
        set => SetPropertyValue(ref btInvOpacity02, value);
    }

    public double BtInvOpacity03
    {
        get => btInvOpacity03;
        set => SetPropertyValue(ref btInvOpacity03, value);
    }

    public double BtInvOpacity04
    {
        get => btInvOpacity04;
        set => SetPropertyValue(ref btInvOpacity04, value);
    }
    public double BtInvOpacity05
    {
        get => btInvOpacity05;
        set => SetPropertyValue(ref btInvOpacity05, value);
    }

    public double BtInvOpacity06
    {
        get => btInvOpacity06;
        set => SetPropertyValue(ref btInvOpacity06, value);
    }
    public Color BtInvBGColor00
    {
        get => btInvBGColor00;
        set => SetPropertyValue(ref btInvBGColor00, value);
    }

    public Color BtInvBGColor01
    {
        get => btInvBGColor01;
        set => SetPropertyValue(ref btInvBGColor01, value);
    }

    public Color BtInvBGColor02
    {
        get => btInvBGColor02;
        set => SetPropertyValue(ref btInvBGColor02, value);
    }

    public Color BtInvBGColor03
    {
        get => btInvBGColor03;
        set => SetPropertyValue(ref btInvBGColor03, value);
    }

    public Color BtInvBGColor04
    {
        get => btInvBGColor04;
        set => SetPropertyValue(ref btInvBGColor04, value);
    }
    public Color BtInvBGColor05
    {
        get => btInvBGColor05;
        set => SetPropertyValue(ref btInvBGColor05, value);
    }

    public Color BtInvBGColor06
    {
        get => btInvBGColor06;
        set => SetPropertyValue(ref btInvBGColor06, value);
    }
    /// <summary>
    /// Builds fretOpacityArray for the fret strip: a window of full opacity around FretWanted, then
    /// frets under the capo dimmed. For FretWanted f from "4" to "15" the bright window runs from
    /// index f - 3 to f + 1, clipped at 14; lower frets start the window at index 0, so "2" lights
    /// 0 to 3.
    /// </summary>
    private void Set_fretOpacityArray()
    {
        // A FretWanted outside "0" to "15" matches no case and keeps the previous array before the
        // capo step.
        switch (FretWanted)
        {
            case "0":
                fretOpacityArray = [1.0, 1.0, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3];
                break;
            case "1":
                fretOpacityArray = [1.0, 1.0, 1.0, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3];
                break;
            case "2":
                fretOpacityArray = [1.0, 1.0, 1.0, 1.0, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3];
                break;
            case "3":
                fretOpacityArray = [1.0, 1.0, 1.0, 1.0, 1.0, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3];
                break;
            case "4":
                fretOpacityArray = [0.3, 1.0, 1.0, 1.0, 1.0, 1.0, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3];
                break;
            case "5":
                fretOpacityArray = [0.3, 0.3, 1.0, 1.0, 1.0, 1.0, 1.0, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3];
                break;
            case "6":
                fretOpacityArray = [0.3, 0.3, 0.3, 1.0, 1.0, 1.0, 1.0, 1.0, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3];
                break;
            case "7":
                fretOpacityArray = [0.3, 0.3, 0.3, 0.3, 1.0, 1.0, 1.0, 1.0, 1.0, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3];
                break;
            case "8":
                fretOpacityArray = [0.3, 0.3, 0.3, 0.3, 0.3, 1.0, 1.0, 1.0, 1.0, 1.0, 0.3, 0.3, 0.3, 0.3, 0.3];
                break;
            case "9":
                fretOpacityArray = [0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 1.0, 1.0, 1.0, 1.0, 1.0, 0.3, 0.3, 0.3, 0.3];
                break;
            case "10":
                fretOpacityArray = [0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 1.0, 1.0, 1.0, 1.0, 1.0, 0.3, 0.3, 0.3];
                break;
            case "11":
                fretOpacityArray = [0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 1.0, 1.0, 1.0, 1.0, 1.0, 0.3, 0.3];
                break;
            case "12":
                fretOpacityArray = [0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 1.0, 1.0, 1.0, 1.0, 1.0, 0.3];
                break;
            case "13":
                fretOpacityArray = [0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 1.0, 1.0, 1.0, 1.0, 1.0];
                break;
            case "14":
                fretOpacityArray = [0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 1.0, 1.0, 1.0, 1.0];
                break;
            case "15":
                fretOpacityArray = [0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 0.3, 1.0, 1.0, 1.0];
                break;
        }
        // Indices 0 to capo - 1 drop to 0.3. Example: FretWanted "6" lights 3 to 7; with
        // CapoWanted "4" indices 0 to 3 dim, leaving 4 to 7 bright.
        if (!string.IsNullOrEmpty(CapoWanted))
        {
            // CapoWanted must be a whole number no larger than 15 for this loop to stay inside the
            // 15 entries.
            int capo = int.Parse(CapoWanted);
            for (int i = 0; i < capo; i++)
            {
                fretOpacityArray[i] = 0.3;
            }
        }
    }
    /// <summary>
    /// Plain getters: unlike the fret text colors, these return the backing field set by
    /// RefreshAllFretOpacity.
    /// </summary>
    public double FretOpacity00
    {
        get => fretOpacity00;
        set => SetPropertyValue(ref fretOpacity00, value);
    }

    public double FretOpacity01
    {
        get => fretOpacity01;
        set => SetPropertyValue(ref fretOpacity01, value);
    }

    public double FretOpacity02
    {
        get => fretOpacity02;
        set => SetPropertyValue(ref fretOpacity02, value);
    }

    public double FretOpacity03
    {
        get => fretOpacity03;
        set => SetPropertyValue(ref fretOpacity03, value);
    }

    public double FretOpacity04
    {
        get => fretOpacity04;
        set => SetPropertyValue(ref fretOpacity04, value);
    }
    public double FretOpacity05
    {
        get => fretOpacity05;
        set => SetPropertyValue(ref fretOpacity05, value);
    }

    public double FretOpacity06
    {
        get => fretOpacity06;
        set => SetPropertyValue(ref fretOpacity06, value);
    }

    public double FretOpacity07
    {
        get => fretOpacity07;
        set => SetPropertyValue(ref fretOpacity07, value);
    }

    public double FretOpacity08
    {
        get => fretOpacity08;
        set => SetPropertyValue(ref fretOpacity08, value);
    }

    public double FretOpacity09
    {
        get => fretOpacity09;
        set => SetPropertyValue(ref fretOpacity09, value);
    }
    public double FretOpacity10
    {
        get => fretOpacity10;
        set => SetPropertyValue(ref fretOpacity10, value);
    }

    public double FretOpacity11
    {
        get => fretOpacity11;
        set => SetPropertyValue(ref fretOpacity11, value);
    }

    public double FretOpacity12
    {
        get => fretOpacity12;
        set => SetPropertyValue(ref fretOpacity12, value);
    }

    public double FretOpacity13
    {
        get => fretOpacity13;
        set => SetPropertyValue(ref fretOpacity13, value);
    }

    public double FretOpacity14
    {
        get => fretOpacity14;
        set => SetPropertyValue(ref fretOpacity14, value);
    }


    //totalCapo
    public Color CapoChordPageColor00
    {
        get => capoChordPageColor00;
        set => SetPropertyValue(ref capoChordPageColor00, value);
    }

    public Color CapoChordPageColor01
    {
        get => capoChordPageColor01;
        set => SetPropertyValue(ref capoChordPageColor01, value);
    }

    public Color CapoChordPageColor02
    {
        get => capoChordPageColor02;
        set => SetPropertyValue(ref capoChordPageColor02, value);
    }

    public Color CapoChordPageColor03
    {
        get => capoChordPageColor03;
        set => SetPropertyValue(ref capoChordPageColor03, value);
    }

    public Color CapoChordPageColor04
    {
        get => capoChordPageColor04;
        set => SetPropertyValue(ref capoChordPageColor04, value);
    }
    public Color CapoChordPageColor05
    {
        get => capoChordPageColor05;
        set => SetPropertyValue(ref capoChordPageColor05, value);
    }

    public Color CapoChordPageColor06
    {
        get => capoChordPageColor06;
        set => SetPropertyValue(ref capoChordPageColor06, value);
    }

    public Color CapoChordPageColor07
    {
        get => capoChordPageColor07;
        set => SetPropertyValue(ref capoChordPageColor07, value);
    }

    public Color CapoChordPageColor08
    {
        get => capoChordPageColor08;
        set => SetPropertyValue(ref capoChordPageColor08, value);
    }

    public Color CapoChordPageColor09
    {
        get => capoChordPageColor09;
        set => SetPropertyValue(ref capoChordPageColor09, value);
    }


    public Thickness ChordsColorButtonsMargin
    {
        get
        {
            return new Thickness(ChordsColorButtonsMarginR, 0, ChordsColorButtonsMarginR, 0);
        }
    }

    /// <summary>
    /// Reads the text color of a tonic button by Chord.Note value; an int that matches no note
    /// gives Black, which TonicButtonCmd treats as not selectable because it reacts only to Aqua.
    /// </summary>
    private Color BtTonicTextColor(int num)
    {
        switch (num)
        {
            case (int)Chord.Note.A:
                return BtTonicTextColor00;
            case (int)Chord.Note.Bb:
                return BtTonicTextColor01;
            case (int)Chord.Note.B:
                return BtTonicTextColor02;
            case (int)Chord.Note.C:
                return BtTonicTextColor03;
            case (int)Chord.Note.Cd:
                return BtTonicTextColor04;
            case (int)Chord.Note.D:
                return BtTonicTextColor05;
            case (int)Chord.Note.Eb:
                return BtTonicTextColor06;
            case (int)Chord.Note.E:
                return BtTonicTextColor07;
            case (int)Chord.Note.F:
                return BtTonicTextColor08;
            case (int)Chord.Note.Fd:
                return BtTonicTextColor09;
            case (int)Chord.Note.G:
                return BtTonicTextColor10;
            case (int)Chord.Note.Gd:
                return BtTonicTextColor11;
            default:
                return Colors.Black;
        }
    }
    private Color BtTonicBackgroundColor(int num)
    {
        switch (num)
        {
            case (int)Chord.Note.A:
                return BtTonicBackgroundColor00;
            case (int)Chord.Note.Bb:
                return BtTonicBackgroundColor01;
            case (int)Chord.Note.B:
                return BtTonicBackgroundColor02;
            case (int)Chord.Note.C:
                return BtTonicBackgroundColor03;
            case (int)Chord.Note.Cd:
                return BtTonicBackgroundColor04;
            case (int)Chord.Note.D:
                return BtTonicBackgroundColor05;
            case (int)Chord.Note.Eb:
                return BtTonicBackgroundColor06;
            case (int)Chord.Note.E:
                return BtTonicBackgroundColor07;
            case (int)Chord.Note.F:
                return BtTonicBackgroundColor08;
            case (int)Chord.Note.Fd:
                return BtTonicBackgroundColor09;
            case (int)Chord.Note.G:
                return BtTonicBackgroundColor10;
            case (int)Chord.Note.Gd:
                return BtTonicBackgroundColor11;
            default:
                return Colors.Black;
        }
    }
    /// <summary>
    /// Reads the text color of chord color button 0 to 24; this color is the button's state (Aqua
    /// selectable, Black selected, DarkSlateGray disabled), and other numbers give Black.
    /// </summary>
    private Color BtChordColorTextColor(int num)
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
    /// <summary>
    /// Reads the background of chord color button 0 to 24, White when selected; LightOnChordColorBt
    /// uses it to skip a button already lit, and other numbers give Transparent.
    /// </summary>
    private Color BtChordColorBackgroundColor(int num)
    {
        switch (num)
        {
            case 0:
                return BtChordColorBackgroundColor00;
            case 1:
                return BtChordColorBackgroundColor01;
            case 2:
                return BtChordColorBackgroundColor02;
            case 3:
                return BtChordColorBackgroundColor03;
            case 4:
                return BtChordColorBackgroundColor04;
            case 5:
                return BtChordColorBackgroundColor05;
            case 6:
                return BtChordColorBackgroundColor06;
            case 7:
                return BtChordColorBackgroundColor07;
            case 8:
                return BtChordColorBackgroundColor08;
            case 9:
                return BtChordColorBackgroundColor09;
            case 10:
                return BtChordColorBackgroundColor10;
            case 11:
                return BtChordColorBackgroundColor11;
            case 12:
                return BtChordColorBackgroundColor12;
            case 13:
                return BtChordColorBackgroundColor13;
            case 14:
                return BtChordColorBackgroundColor14;
            case 15:
                return BtChordColorBackgroundColor15;
            case 16:
                return BtChordColorBackgroundColor16;
            case 17:
                return BtChordColorBackgroundColor17;
            case 18:
                return BtChordColorBackgroundColor18;
            case 19:
                return BtChordColorBackgroundColor19;
            case 20:
                return BtChordColorBackgroundColor20;
            case 21:
                return BtChordColorBackgroundColor21;
            case 22:
                return BtChordColorBackgroundColor22;
            case 23:
                return BtChordColorBackgroundColor23;
            case 24:
                return BtChordColorBackgroundColor24;
            default:
                return Colors.Transparent;
        }
    }
    private bool BtTonicIsVisible(int num)
    {
        switch (num)
        {
            case (int)Chord.Note.A:
                return BtTonicIsVisible00;
            case (int)Chord.Note.Bb:
                return BtTonicIsVisible01;
            case (int)Chord.Note.B:
                return BtTonicIsVisible02;
            case (int)Chord.Note.C:
                return BtTonicIsVisible03;
            case (int)Chord.Note.Cd:
                return BtTonicIsVisible04;
            case (int)Chord.Note.D:
                return BtTonicIsVisible05;
            case (int)Chord.Note.Eb:
                return BtTonicIsVisible06;
            case (int)Chord.Note.E:
                return BtTonicIsVisible07;
            case (int)Chord.Note.F:
                return BtTonicIsVisible08;
            case (int)Chord.Note.Fd:
                return BtTonicIsVisible09;
            case (int)Chord.Note.G:
                return BtTonicIsVisible10;
            case (int)Chord.Note.Gd:
                return BtTonicIsVisible11;
            default:
                return false;
        }
    }
    private bool BtChordColorIsVisible(int num)
    {
        switch (num)
        {
            case 0:
                return BtChordColorIsVisible00;
            case 1:
                return BtChordColorIsVisible01;
            case 2:
                return BtChordColorIsVisible02;
            case 3:
                return BtChordColorIsVisible03;
            case 4:
                return BtChordColorIsVisible04;
            case 5:
                return BtChordColorIsVisible05;
            case 6:
                return BtChordColorIsVisible06;
            case 7:
                return BtChordColorIsVisible07;
            case 8:
                return BtChordColorIsVisible08;
            case 9:
                return BtChordColorIsVisible09;
            case 10:
                return BtChordColorIsVisible10;
            case 11:
                return BtChordColorIsVisible11;
            case 12:
                return BtChordColorIsVisible12;
            case 13:
                return BtChordColorIsVisible13;
            case 14:
                return BtChordColorIsVisible14;
            case 15:
                return BtChordColorIsVisible15;
            case 16:
                return BtChordColorIsVisible16;
            case 17:
                return BtChordColorIsVisible17;
            case 18:
                return BtChordColorIsVisible18;
            case 19:
                return BtChordColorIsVisible19;
            case 20:
                return BtChordColorIsVisible20;
            case 21:
                return BtChordColorIsVisible21;
            case 22:
                return BtChordColorIsVisible22;
            case 23:
                return BtChordColorIsVisible23;
            case 24:
                return BtChordColorIsVisible24;
            default:
                return false;
        }
    }

    public double TuningSearchRowHeight
    {
        get => tuningSearchRowHeight;
        set => SetPropertyValue(ref tuningSearchRowHeight, value);
    }

    public double InvCapoSearchRowHeight
    {
        get => invCapoSearchRowHeight;
        set => SetPropertyValue(ref invCapoSearchRowHeight, value);
    }

    public double FretSearchRowHeight
    {
        get => fretSearchRowHeight;
        set => SetPropertyValue(ref fretSearchRowHeight, value);
    }
    public int RowSpanListChords
    {
        get => rowSpanListChords;
        set => SetPropertyValue(ref rowSpanListChords, value);
    }

    public int RowNumListChords
    {
        get => rowNumListChords;
        set => SetPropertyValue(ref rowNumListChords, value);
    }

    public string TuningSearchBarText
    {
        get => tuningSearchBarText;
        set => SetPropertyValue(ref tuningSearchBarText, value);
    }
    public bool SearchTitleInfosCHordsIsVisible
    {
        get => searchTitleInfosCHordsIsVisible;
        set => SetPropertyValue(ref searchTitleInfosCHordsIsVisible, value);
    }
    public string TonicStr
    {
        get => tonicStr;
        set => SetPropertyValue(ref tonicStr, value);
    }
    public string SearchTitle
    {
        get => searchTitle;
        set => SetPropertyValue(ref searchTitle, value);
    }

    public string TagSearchBarText
    {
        get => tagSearchBarText;
        set => SetPropertyValue(ref tagSearchBarText, value);
    }

    public bool TagSearchBarFocused
    {
        get => tagsSearchBarFocused;
        set => SetPropertyValue(ref tagsSearchBarFocused, value);
    }

    public Chord ChordSelected
    {
        get => chordSelected;
        set => SetPropertyValue(ref chordSelected, value);
    }

    public string InversionWanted
    {
        get => inversionWanted;
        set => SetPropertyValue(ref inversionWanted, value);
    }

    public string FretWanted
    {
        get => fretWanted;
        // Setting this recomputes fret opacities, label backgrounds and label colors from the new
        // value and CapoWanted, so assign FretWanted rather than fretWanted whenever the fret
        // changes.
        set
        {
            // The value is stored first because the three refreshes below read FretWanted.
            SetPropertyValue(ref fretWanted, value);
            RefreshAllFretOpacity();
            RefreshAllFretTextBackgroundColor();
            RefreshAllFretTextColor();
        }
    }
    public string ResultsSize
    {
        get => resultsSize;
        set => SetPropertyValue(ref resultsSize, value);
    }
    public string TagWanted
    {
        get => tagWanted;
        set => SetPropertyValue(ref tagWanted, value);
    }
    public string TuningWanted
    {
        get => tuningWanted;
        set => SetPropertyValue(ref tuningWanted, value);
    }
    public string TuningNameWanted
    {
        get => tuningNameWanted;
        set => SetPropertyValue(ref tuningNameWanted, value);
    }
    public bool CancelTagIsVisible
    {
        get => cancelTagIsVisible;
        set => SetPropertyValue(ref cancelTagIsVisible, value);
    }
    public bool TuningIsVisible
    {
        get => tuningIsVisible;
        set => SetPropertyValue(ref tuningIsVisible, value);
    }
    public bool TagWantedIsVisible
    {
        get => tagWantedIsVisible;
        set => SetPropertyValue(ref tagWantedIsVisible, value);
    }
    public bool? CapoSuggestionsIsVisible
    {
        get => capoSuggestionsIsVisible;
        set => SetPropertyValue(ref capoSuggestionsIsVisible, value);
    }
    public bool CancelTuningIsVisible
    {
        get => cancelTuningIsVisible;
        set => SetPropertyValue(ref cancelTuningIsVisible, value);
    }
    /// <summary>
    /// Backed by clearChordColorsIsVisible; callers set it true when chordsColorWanted holds
    /// anything other than "" or "Basic".
    /// </summary>
    public bool CancelChordColorsBtIsVisible
    {
        get => clearChordColorsIsVisible;
        set => SetPropertyValue(ref clearChordColorsIsVisible, value);
    }
    public bool CancelCapoIsVisible
    {
        get => cancelCapoIsVisible;
        set => SetPropertyValue(ref cancelCapoIsVisible, value);
    }

    public bool InputTranspTagsSearch
    {
        get => inputTTagsSearch;
        set => SetPropertyValue(ref inputTTagsSearch, value);
    }

    public bool VisibilityCentralCacheTagsSearch
    {
        get => visibilityCentralCacheTagsSearch;
        set => SetPropertyValue(ref visibilityCentralCacheTagsSearch, value);
    }

    public bool VisibilitySidesCacheTagsSearch
    {
        get => visibilitySidesCacheTagsSearch;
        // Moves the chord list before storing the flag: with the tag cache shown the list sits at
        // row 4 spanning 5 rows, otherwise at row 8 spanning 1.
        set
        {
            RowNumListChords = value ? 4 : 8;
            RowSpanListChords = value ? 5 : 1;
            SetPropertyValue(ref visibilitySidesCacheTagsSearch, value);
        }
    }

    public bool ButtonDeleteIsVisible
    {
        get => buttonDeleteIsVisible;
        set => SetPropertyValue(ref buttonDeleteIsVisible, value);
    }
    public List<Chord> DisplayChords
    {
        get => displayChords;
        // Stores the new list and calls RaisePropertyChanged without comparing it with the old
        // one.
        set
        {
            displayChords = value;
            RaisePropertyChanged(nameof(DisplayChords));
        }
    }
    public string CapoWanted
    {
        get => capoWanted;
        set => SetPropertyValue(ref capoWanted, value);
    }


    /// <summary>
    /// Entries handed in by the page; the tag and tuning commands focus, unfocus and show or hide
    /// the keyboard on them directly.
    /// </summary>
    public Entry tagSearchBar;
    public Entry tuningSearchBar;
    public string TranslatePositions
    {
        get => translatePositions;
        set => SetPropertyValue(ref translatePositions, value);
    }
    /// <summary>
    /// True once a tonic or tag search has run here, or when the restored snapshot holds a tonic or
    /// tag; it decides whether the list reappears and whether an empty result moves the fret.
    /// </summary>
    public bool firstSearchHaveBeenDone;

    bool listOfChordsIsVisible;
    public bool ListOfChordsIsVisible
    {
        get => listOfChordsIsVisible;
        // Acts only on a real change. Showing the list also shows the inversion buttons and hides
        // the tag arrow; hiding it hides the inversion buttons, shows the tag arrow when tags
        // exist and clears any selected chord through OnChordListScrolled.
        set
        {
            if (listOfChordsIsVisible != value)
            {
                listOfChordsIsVisible = value;
                // show || hide the InvBt
                InvBtIsVisible = listOfChordsIsVisible;

                if (!listOfChordsIsVisible)
                {
                    FlecheTagSearchIsVisible = App.allTags.Count > 0;
                    OnChordListScrolled();
                }
                else
                {
                    FlecheTagSearchIsVisible = false;
                }
                RaisePropertyChanged(nameof(ListOfChordsIsVisible));
            }
        }

    }


    bool invBtIsVisible;
    public bool InvBtIsVisible
    {
        get => invBtIsVisible;
        set => SetPropertyValue(ref invBtIsVisible, value);
    }

    bool launchSearchBtIsVisible;
    public bool LaunchSearchBtIsVisible
    {
        get => launchSearchBtIsVisible;
        set => SetPropertyValue(ref launchSearchBtIsVisible, value);
    }

    bool flecheTagSearchIsVisible;
    public bool FlecheTagSearchIsVisible
    {
        get => flecheTagSearchIsVisible;
        set => SetPropertyValue(ref flecheTagSearchIsVisible, value);
    }
    bool searchTagIsVisible;
    public bool SearchTagEntryIsVisible
    {
        get => searchTagIsVisible;
        set => SetPropertyValue(ref searchTagIsVisible, value);
    }
    bool searchResultIsVisible;
    public bool SearchInfosResultIsVisible
    {
        get => searchResultIsVisible;
        set => SetPropertyValue(ref searchResultIsVisible, value);
    }

    /// <summary>
    /// Count of the last tonic search result, used to scroll to its last row and to pick the empty
    /// result fallbacks.
    /// </summary>
    int resultsSizeint;
    public bool LaunchSearchIsEnabled
    {
        get => launchSearchIsEnabled;
        set => SetPropertyValue(ref launchSearchIsEnabled, value);
    }
    Chord selectedChord;
    public Chord SelectedChord
    {
        get => selectedChord;
        set => SetPropertyValue(ref selectedChord, value);
    }

    bool chordsBtGridIsVisible;
    public bool ChordsBtGridIsVisible
    {
        get => chordsBtGridIsVisible;
        set => SetPropertyValue(ref chordsBtGridIsVisible, value);
    }

    /// <summary>
    /// Page controls kept so the view model can scroll the result list and the two suggestion
    /// lists.
    /// </summary>
    private readonly CollectionView chordsCollectionView;
    private readonly ScrollView tagsSuggestionsAllChordsSV, tuningSuggestionsSV;
    /// <summary>
    /// memoTuningWanted holds the tuning from before a suggestion tap, to tell whether the tuning
    /// changed; memoTagWanted holds the tapped tag.
    /// </summary>
    private string memoTuningWanted, memoTagWanted;
    /// <summary>
    /// Set while the matching search bar has focus; the text changed commands do nothing without
    /// it.
    /// </summary>
    private bool AfterTuningSearchBarFocus, AfterTagSearchBarFocus;

    #endregion

    #region Commands -----------------------------------------------

    /// <summary>
    /// Expression bodied, so each read of a command property builds a new command object around the
    /// same method.
    /// </summary>
    public RelayCommand PressLogoCommand => new(PressLogoCmd);
    public RelayCommand ReleaseLogoCommand => new(ReleaseLogoCmd);

    // tonic buttons ---------------------------------------
    public RelayCommand<string> TonicButtonCommand => new(TonicButtonCmd);
    /// <summary>
    /// Selects a tonic from button i, a Chord.Note value as a string. Only an Aqua button reacts:
    /// the tonic becomes that note's name, all tonic buttons go off, the chosen one lights, and
    /// BackToScratch hides any current list so the search must be launched again.
    /// </summary>
    private void TonicButtonCmd(string i)
    {
        if (i == null) return;

        int num = int.Parse(i);
        if (BtTonicTextColor(num) == Colors.Aqua)
        {
            Chord.Note noteWanted = (Chord.Note)num;
            tonicWanted = noteWanted.ToString();
            GetAllTonicButtonsOff();
            if (tonicWanted != "")
            {
                LightOnTonicBt();
            }

            BackToScratch();
        }
        // Runs even when the button did not react. Example: tonicWanted "Cd" shows "C#" and "Gd"
        // shows "G#"; "Bb" and "D" stay as they are because Replace is case sensitive and looks
        // for a lower case d.
        TonicStr = tonicWanted.Replace("d", "#");
    }

    /// <summary>
    /// Returns the page to its state before a search: list hidden, cached results dropped, tag
    /// cache closed, and the launch button shown when a tonic is chosen.
    /// </summary>
    void BackToScratch()
    {
        ListOfChordsIsVisible = false;
        App.memoDisplayChords.Clear(); // sinon on revient sur ce qu'on sait pas / enlve le tag
        VisibilitySidesCacheTagsSearch = false;
        InputTranspTagsSearch = true;
        if (tonicWanted != "")
        {
            LaunchSearchBtIsVisible = true;
        }
    }

    // longTonicButton
    public RelayCommand<string> LongPressTonicButtonCommand => new(LongPressTonicButtonAsyncCmd);
    private void LongPressTonicButtonAsyncCmd(string i)
    {
    }

    //------chord color buttons

    public AsyncRelayCommand<string> ChordColorButtonCommand => new(ChordColorButtonAsyncCmd);

    /// <summary>
    /// Toggles chord color button i. An Aqua button is added to chordsColorWanted, a Black one
    /// removed, and a DarkSlateGray one changes nothing; in each case the color string is
    /// simplified, buttons and title are refreshed and the inversion is checked against the new
    /// number of signatures. BackToScratch runs first, so the result list closes and the search has
    /// to be launched again.
    /// </summary>
    private async Task ChordColorButtonAsyncCmd(string i)//.......ChordColor Methods
    {
        if (i == null) return;

        BackToScratch();
        int num = int.Parse(i);
        Color chordColorTextColor = BtChordColorTextColor(num);
        // App.AllChordColors gives the color name for button i; it is read before the state check,
        // so i must index that list.
        string numChordColor = App.AllChordColors[num];

        if (chordColorTextColor == Colors.Aqua)
        {
            // "Basic" is removed before appending, so choosing a first color turns "Basic" into
            // just that color.
            chordsColorWanted = chordsColorWanted.Replace("Basic", "");
            chordsColorWanted += " " + numChordColor;
            chordsColorWanted = chordsColorWanted.Trim();

            // The string, passed through Transvers.GetFullChordName_Maj_Dim, is split on spaces
            // into the tokens to reorder.
            string[] chordColors = Transvers.GetFullChordName_Maj_Dim(chordsColorWanted).Split(" ");
            string[] sortedChordColors = [];
            int count = 0;
            // Rebuilds the color list in App.AllChordColors order, keeping only tokens that appear
            // in that list. Example: if AllChordColors lists X before Y and the tokens are "Y X",
            // the result is "X Y".
            foreach (string staticChordColor in App.AllChordColors)
            {
                if (chordColors.Contains(staticChordColor))
                {
                    count++;
                    Array.Resize(ref sortedChordColors, count);
                    sortedChordColors[count - 1] = staticChordColor;
                }
            }
            chordsColorWanted = string.Join(" ", sortedChordColors);
            LightOnChordColorBt(num);
        }
        else if (chordColorTextColor == Colors.Black)
        {
            // Removes the color name by substring replacement, closes the double space left behind
            // and trims; an empty result falls back to "Basic".
            chordsColorWanted = Transvers.GetFullChordName_Maj_Dim(chordsColorWanted).Replace(numChordColor, "").Replace("  ", " ").Trim();
            if (chordsColorWanted == "") chordsColorWanted = "Basic";
            LightOffOneChordColorBt(num);
        }

        chordsColorWanted = Transvers.GetSimplifiedChordColor(chordsColorWanted);

        SearchTitle = chordsColorWanted.Replace("Basic", "").Trim();
        RefreshButtonsChordColor();

        // number is how many inversion buttons the new color allows. Example: InversionWanted "3"
        // with a color giving three signatures fails 3 > 2, so the selection resets to root
        // position; with "1" it stays and only the bass note label is recomputed.
        int number = SetINVbuttonsNumber();

        if (int.Parse(InversionWanted) > number - 1)
        {
            ClearAllBtInvBGC();
            RefreshBtInvBGColor(0, Colors.White);
            InversionWanted = "0";
            FirstNoteInvText = LangResource.Tonic;
        }
        else
        {

            await SetInversionsAndGiveFirstNoteWantedSignature(chordsColorWanted, InversionWanted);
        }

        CancelChordColorsBtIsVisible = chordsColorWanted != "" && chordsColorWanted != "Basic";
    }

    //common commands -----------------------------------
    public AsyncRelayCommand<DorveMex.MVVMModel.Chord> ShareCommand => new(ShareAsyncCmd);
    /// <summary>
    /// Hides a chord's action grid and clears the selection; also called whenever the list is
    /// hidden or rebuilt.
    /// </summary>
    public void OnChordListScrolled()
    {
        ChordsBtGridIsVisible = false;
        SelectedChord = null;
    }
    public AsyncRelayCommand SelectChordAsyncCommand => new(SelectChordAsyncCmd);
    /// <summary>
    /// Shows the action grid for the selected chord, hides it after 200 ms and shows it again after
    /// another 200 ms, so the grid blinks once before staying visible. Does nothing with no
    /// selection.
    /// </summary>
    private async Task SelectChordAsyncCmd()
    {
        if (SelectedChord == null) return;

        ChordsBtGridIsVisible = true;
        await Task.Delay(200);
        ChordsBtGridIsVisible = false;
        await Task.Delay(200);
        ChordsBtGridIsVisible = true;
    }

    public AsyncRelayCommand<object> SoundSlowCommand => new(SoundSlowAsyncCmd);
    public AsyncRelayCommand<object> SoundFastCommand => new(SoundFastAsyncCmd);

    public AsyncRelayCommand InvertCommand => new(InvertAsyncCmd);

    public AsyncRelayCommand CancelCapoCommand => new(CancelCapoAsyncCmd);

    // from current chord page
    public async Task CurrentChordToChordsList(Chord c)
    {
        // stop if if necessary
        if (c.ChordColor == chordsColorWanted && c.Tonic == tonicWanted) return;
        // Loads the tonic, color and first fret of a chord sent from another page and runs a
        // search; the early return above skips all of it when tonic and color already match.
        if (c != null && c.FirstFret != "")
        {
            // Maps the chord's FirstFret, used as index, to a fret window: "0" stays "0", "1" to
            // "13" become two higher, "14" and "15" give "15". Example: FirstFret "5" gives
            // FretWanted "7", whose bright window 4 to 8 includes fret 5. FirstFret must parse to
            // 0 to 15.
            string[] ch = ["0", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "15", "15"];

            App.memoDisplayChords.Clear();

            tonicWanted = c.Tonic;
            chordsColorWanted = c.ChordColor;
            // Assigning through FretWanted refreshes the fret strip right away.
            FretWanted = ch[int.Parse(c.FirstFret)];
            if (chordsColorWanted == "") chordsColorWanted = "Basic";

            ClearAllBtInvBGC();
            RefreshBtInvBGColor(0, Colors.White);
            InversionWanted = "0";
            FirstNoteInvText = LangResource.Tonic;

            GetAllTonicButtonsOff();
            LightOnTonicBt();
            RefreshButtonsChordColor();

            // LaunchSearchBtCmd writes these fields into Transvers.memoChordsPage before
            // searching, so the values set here are what the search reads back.
            await LaunchSearchBtCmd();
        }
    }
    /// <summary>
    /// Applies a tuning preset sent by message. The "notes*name" string matches the form
    /// TuningSuggestionTapedAsyncCmd splits; because the list is hidden first, that method only
    /// stores the tuning and does not search.
    /// </summary>
    public async Task TuningPresetSelectedForChordsList(TuningPreset t)
    {
        if (t == null) { return; }
        ListOfChordsIsVisible = false;
        App.memoDisplayChords.Clear();
        await TuningSuggestionTapedAsyncCmd(t.TuningNotes + "*" + t.TuningName);
    }
    public RelayCommand CapoSearchCommand => new(CapoSearchCmd);
    public RelayCommand InactiveTagOnCacheCommand => new(InactiveTagOnCacheCmd);
    public AsyncRelayCommand CancelFromTotalCacheCommand => new(CancelFromTotalCacheAsyncCmd);

    // TAGs
    public AsyncRelayCommand<object> CancelTagCommand => new(CancelTagAsyncCmd);
    public AsyncRelayCommand TagSearchBarFocusedCommand => new(TagSearchBarFocusedAsyncCmd);
    public AsyncRelayCommand TagSearchBarUnfocusedCommand => new(TagSearchBarUnfocusedAsyncCmd);
    public AsyncRelayCommand TagSearchBarTextChangedCommand => new(TagSearchBarTextChangedCmd);
    public AsyncRelayCommand<object> TagsSuggestionTapedCommand => new(TagsSuggestionTapedAsyncCmd);
    // TUNING
    public AsyncRelayCommand<string> CancelTuningCommand => new(CancelTuningAsyncCmd);
    public AsyncRelayCommand TuningSearchBarUnfocusedCommand => new(TuningSearchBarUnfocusedAsyncCmd);
    public AsyncRelayCommand TuningSearchBarTextChangedCommand => new(TuningSearchBarTextChangedCmd);
    public AsyncRelayCommand<object> TuningSuggestionTapedCommand => new(TuningSuggestionTapedAsyncCmd);
    public AsyncRelayCommand TuningSearchBarFocusedCommand => new(TuningSearchBarFocusedAsyncCmd);
    public AsyncRelayCommand CancelChordColorsCommand => new(CancelChordColorsAsyncCmd);

    // CAPO
    public RelayCommand<string> CapoSuggestionTapedCommand => new(CapoSuggestionTapedCmd);

    //frettedPosition buttons

    public AsyncRelayCommand<string> FretCommand => new(FretAsyncCmd);

    // INV buttons
    public AsyncRelayCommand<string> InvBtCommand => new(InvBtAsyncCmd);
    public AsyncRelayCommand<Chord> SeeTagsCommand => new(SeeTagsAsyncCmd);
    public AsyncRelayCommand<Chord> DeleteChordCommand => new(DeleteChordAsyncCmd);
    public AsyncRelayCommand<Chord> OpenChordCommand => new(OpenChordAsyncCmd);

    //Search button
    public AsyncRelayCommand LaunchSearchBtCommand => new(LaunchSearchBtCmd);


    #endregion

    // Constructor-----------------------------------------------------------

    public ChordsVM(Entry TagSearchBar, Entry TuningSearchBar, CollectionView ChordsCollectionView, bool byPassUpdateChords, ScrollView TagsSuggestionsAllChordsSV, ScrollView TuningSuggestionsSV)
    {

        App.staticPreviousPageNameForOneChordPage = "ChordsPage";

        chordsCollectionView = ChordsCollectionView;
        tagSearchBar = TagSearchBar;
        tuningSearchBar = TuningSearchBar;
        tagsSuggestionsAllChordsSV = TagsSuggestionsAllChordsSV;
        tuningSuggestionsSV = TuningSuggestionsSV;



        // On iOS the list measures only its first item and gives every row that size.
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            chordsCollectionView.ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem;
        }

        UpdateAllTagsAndTunings();

        // Both handlers are registered through WeakReferenceMessenger with this instance as
        // recipient: a tuning preset message sets the tuning, and a chord message loads that
        // chord's tonic, color and fret and searches.
        WeakReferenceMessenger.Default.Register<TuningToChordPositionsMessage>(this, async (recipient, message) =>
        {
            await TuningPresetSelectedForChordsList(message.Data);

        });
        WeakReferenceMessenger.Default.Register<ChordToFullSearchMessage>(this, async (recipient, message) =>
        {
            await CurrentChordToChordsList(message.Data);

        });
        // Marks the first search after arriving on the page, so an empty result then does not
        // trigger the automatic fret shift in UpdateListOfChordsAsync.
        Transvers.JustComingFromAnOtherPage = true;
        if (byPassUpdateChords)
        {
            // Default snapshot: no tonic, "Basic" color, no tag, standard tuning, capo "0", fret
            // "1", inversion "0", tuning name "Standard"; GetMemoChordsPage then loads it into the
            // fields.
            Transvers.memoChordsPage = ["", "Basic", "", "E A D G B E", "0", "1", "0", "Standard"];
            GetMemoChordsPage();
        }
        else
        {
            GetMemoChordsPage(); // in the HomePage, I put new Chord() in Memo if notonic choosen.... point of take back memo
            // A search counts as done if the restored snapshot holds a tonic or a tag.
            firstSearchHaveBeenDone = !string.IsNullOrEmpty(tonicWanted) || !string.IsNullOrEmpty(TagWanted);
            if (firstSearchHaveBeenDone && string.IsNullOrEmpty(TagWanted))
            {
                // Runs on the main thread; the restore sets its own button states once the list is
                // back, after those set below.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await RunActInd();
                    UseMemoToByPassSearchChords();
                    await StopActInd();
                });
            }
            else if (!string.IsNullOrEmpty(TagWanted))
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await RunActInd();
                    await UpdateListOfChordsAsync();
                    await StopActInd();
                });
            }
            else
            {
                ListOfChordsIsVisible = false;
            }
        }

        CancelChordColorsBtIsVisible = chordsColorWanted != "" && chordsColorWanted != "Basic";

        LightOnTonicBt();
        RefreshButtonsChordColor();
        // Inversion buttons show only with a tonic chosen, and the tag arrow only when tags exist
        // and no list is shown.
        InvBtIsVisible = tonicWanted != "";
        SearchTagEntryIsVisible = App.allTags.Count > 0;
        FlecheTagSearchIsVisible = (App.allTags.Count > 0 && !ListOfChordsIsVisible);
        // A restored tag keeps the tag cache layout open and the tag input non transparent.
        VisibilitySidesCacheTagsSearch = TagWanted != "";
        InputTranspTagsSearch = TagWanted == "";
        BtNavToChordsIsVisible = false;
    }
    #region Methods-----------------------------------------------------------

    /// <summary>
    /// Rebuilds the text color array from FretWanted and assigns each of the 16 FretTextColorNN
    /// setters its entry.
    /// </summary>
    private void RefreshAllFretTextColor()
    {
        Set_fretTextColorArray();
        FretTextColor00 = fretTextColorArray[0];
        FretTextColor01 = fretTextColorArray[1];
        FretTextColor02 = fretTextColorArray[2];
        FretTextColor03 = fretTextColorArray[3];
        FretTextColor04 = fretTextColorArray[4];
        FretTextColor05 = fretTextColorArray[5];
        FretTextColor06 = fretTextColorArray[6];
        FretTextColor07 = fretTextColorArray[7];
        FretTextColor08 = fretTextColorArray[8];
        FretTextColor09 = fretTextColorArray[9];
        FretTextColor10 = fretTextColorArray[10];
        FretTextColor11 = fretTextColorArray[11];
        FretTextColor12 = fretTextColorArray[12];
        FretTextColor13 = fretTextColorArray[13];
        FretTextColor14 = fretTextColorArray[14];
        FretTextColor15 = fretTextColorArray[15];
    }
    /// <summary>
    /// Rebuilds the background array from FretWanted and assigns each of the 16
    /// FretTextBackgroundColorNN setters its entry.
    /// </summary>
    private void RefreshAllFretTextBackgroundColor()
    {
        Set_fretTextBackgroundColorArray();

        FretTextBackgroundColor00 = fretTextBackgroundColorArray[0];
        FretTextBackgroundColor01 = fretTextBackgroundColorArray[1];
        FretTextBackgroundColor02 = fretTextBackgroundColorArray[2];
        FretTextBackgroundColor03 = fretTextBackgroundColorArray[3];
        FretTextBackgroundColor04 = fretTextBackgroundColorArray[4];
        FretTextBackgroundColor05 = fretTextBackgroundColorArray[5];
        FretTextBackgroundColor06 = fretTextBackgroundColorArray[6];
        FretTextBackgroundColor07 = fretTextBackgroundColorArray[7];
        FretTextBackgroundColor08 = fretTextBackgroundColorArray[8];
        FretTextBackgroundColor09 = fretTextBackgroundColorArray[9];
        FretTextBackgroundColor10 = fretTextBackgroundColorArray[10];
        FretTextBackgroundColor11 = fretTextBackgroundColorArray[11];
        FretTextBackgroundColor12 = fretTextBackgroundColorArray[12];
        FretTextBackgroundColor13 = fretTextBackgroundColorArray[13];
        FretTextBackgroundColor14 = fretTextBackgroundColorArray[14];
        FretTextBackgroundColor15 = fretTextBackgroundColorArray[15];
    }

    /// <summary>
    /// All 15 opacities are set to 1.0 first, then each is set to its entry of the array
    /// Set_fretOpacityArray builds from FretWanted and CapoWanted; the second assignment is the one
    /// that stays.
    /// </summary>
    public void RefreshAllFretOpacity()
    {
        FretOpacity00 = 1.0;
        FretOpacity01 = 1.0;
        FretOpacity02 = 1.0;
        FretOpacity03 = 1.0;
        FretOpacity04 = 1.0;
        FretOpacity05 = 1.0;
        FretOpacity06 = 1.0;
        FretOpacity07 = 1.0;
        FretOpacity08 = 1.0;
        FretOpacity09 = 1.0;
        FretOpacity10 = 1.0;
        FretOpacity11 = 1.0;
        FretOpacity12 = 1.0;
        FretOpacity13 = 1.0;
        FretOpacity14 = 1.0;

        Set_fretOpacityArray();

        FretOpacity00 = fretOpacityArray[0];
        FretOpacity01 = fretOpacityArray[1];
        FretOpacity02 = fretOpacityArray[2];
        FretOpacity03 = fretOpacityArray[3];
        FretOpacity04 = fretOpacityArray[4];
        FretOpacity05 = fretOpacityArray[5];
        FretOpacity06 = fretOpacityArray[6];
        FretOpacity07 = fretOpacityArray[7];
        FretOpacity08 = fretOpacityArray[8];
        FretOpacity09 = fretOpacityArray[9];
        FretOpacity10 = fretOpacityArray[10];
        FretOpacity11 = fretOpacityArray[11];
        FretOpacity12 = fretOpacityArray[12];
        FretOpacity13 = fretOpacityArray[13];
        FretOpacity14 = fretOpacityArray[14];

    }

    /// <summary>
    /// All 16 label backgrounds go Black and the fret at FretWanted White. Example: FretWanted "3"
    /// whitens index 3 only. A FretWanted outside "0" to "15" throws at the index.
    /// </summary>
    private void Set_fretTextBackgroundColorArray()
    {
        for (int i = 0; i < 16; i++)
        {
            fretTextBackgroundColorArray[i] = Colors.Black;
        }

        fretTextBackgroundColorArray[int.Parse(FretWanted)] = Colors.White;
    }

    /// <summary>
    /// Picks the row of label colors for FretWanted: the chosen fret Black, every other fret a
    /// fixed Aqua or DimGray (Aqua on 0, 1, 3, 5, 7, 10, 12 and 15, DimGray on the rest). Other
    /// values leave the array as it was.
    /// </summary>
    private void Set_fretTextColorArray()
    {
        switch (FretWanted)
        {
            case "0":
                fretTextColorArray = [Colors.Black,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "1":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Black, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "2":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.Black, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "3":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Black, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "4":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.Black, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "5":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Black, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "6":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.Black, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "7":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Black, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "8":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.Black, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "9":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Black, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "10":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Black, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "11":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.Black, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "12":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Black, Colors.DimGray, Colors.DimGray, Colors.Aqua];
                break;
            case "13":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.Black, Colors.DimGray, Colors.Aqua];
                break;
            case "14":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Black, Colors.Aqua];
                break;
            case "15":
                fretTextColorArray = [Colors.Aqua,
                    Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.Aqua, Colors.DimGray, Colors.DimGray, Colors.Black];
                break;
        }
    }

    /// <summary>
    /// Sets the background of all 25 chord color buttons, 0 to 24, to Transparent, the unlit look.
    /// </summary>
    private void AllButtonsChordColorBackgroundInBlack()
    {
        for (int i = 0; i <= 24; i++)
        {
            RefreshBtChordColorBackgroundColor(i, Colors.Transparent);
        }
    }
    /// <summary>
    /// Gives all 25 chord color buttons Aqua text, the selectable state.
    /// </summary>
    private void AllButtonsChordColorTextInAqua()
    {
        for (int i = 0; i <= 24; i++)
        {
            RefreshBtChordColorTextColor(i, Colors.Aqua);
        }
    }
    /// <summary>
    /// Turns every Aqua chord color button DarkSlateGray, the disabled state, while Black selected
    /// ones keep their color; RefreshButtonsChordColor starts with this and then re-enables the
    /// buttons that apply.
    /// </summary>
    private void AllNotSelectedButtonsChordColorTextInDarkSlateGray()
    {
        for (int i = 0; i <= 24; i++)
        {
            if (BtChordColorTextColor(i) == Colors.Aqua)
            {
                RefreshBtChordColorTextColor(i, Colors.DarkSlateGray);
            }
        }
    }
    /// <summary>
    /// Writes the text color of chord color button num; numbers outside 0 to 24 match no case and
    /// change nothing. RefreshBtChordColorBackgroundColor below works the same way for backgrounds.
    /// </summary>
    private void RefreshBtChordColorTextColor(int num, Color c)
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
    private void RefreshBtChordColorBorderWidth(int num, double d)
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
    /// Writes the background of chord color button num; numbers outside 0 to 24 are ignored.
    /// </summary>
    private void RefreshBtChordColorBackgroundColor(int num, Color c)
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
    private void RefreshBtChordColorBorderColor(int num, Color c)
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
    private void RefreshBtChordColorIsVisible(int num, bool b)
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
    /// Writes a tonic button background by Chord.Note value; a value that matches no note is
    /// ignored, as in RefreshBtTonicTextColor.
    /// </summary>
    private void RefreshBtTonicBackgroundColor(int num, Color c)
    {
        switch (num)
        {
            case (int)Chord.Note.A:
                BtTonicBackgroundColor00 = c;
                break;
            case (int)Chord.Note.Bb:
                BtTonicBackgroundColor01 = c;
                break;
            case (int)Chord.Note.B:
                BtTonicBackgroundColor02 = c;
                break;
            case (int)Chord.Note.C:
                BtTonicBackgroundColor03 = c;
                break;
            case (int)Chord.Note.Cd:
                BtTonicBackgroundColor04 = c;
                break;
            case (int)Chord.Note.D:
                BtTonicBackgroundColor05 = c;
                break;
            case (int)Chord.Note.Eb:
                BtTonicBackgroundColor06 = c;
                break;
            case (int)Chord.Note.E:
                BtTonicBackgroundColor07 = c;
                break;
            case (int)Chord.Note.F:
                BtTonicBackgroundColor08 = c;
                break;
            case (int)Chord.Note.Fd:
                BtTonicBackgroundColor09 = c;
                break;
            case (int)Chord.Note.G:
                BtTonicBackgroundColor10 = c;
                break;
            case (int)Chord.Note.Gd:
                BtTonicBackgroundColor11 = c;
                break;
        }
    }
    private void RefreshBtTonicTextColor(int num, Color c)
    {
        switch (num)
        {
            case (int)Chord.Note.A:
                BtTonicTextColor00 = c;
                break;
            case (int)Chord.Note.Bb:
                BtTonicTextColor01 = c;
                break;
            case (int)Chord.Note.B:
                BtTonicTextColor02 = c;
                break;
            case (int)Chord.Note.C:
                BtTonicTextColor03 = c;
                break;
            case (int)Chord.Note.Cd:
                BtTonicTextColor04 = c;
                break;
            case (int)Chord.Note.D:
                BtTonicTextColor05 = c;
                break;
            case (int)Chord.Note.Eb:
                BtTonicTextColor06 = c;
                break;
            case (int)Chord.Note.E:
                BtTonicTextColor07 = c;
                break;
            case (int)Chord.Note.F:
                BtTonicTextColor08 = c;
                break;
            case (int)Chord.Note.Fd:
                BtTonicTextColor09 = c;
                break;
            case (int)Chord.Note.G:
                BtTonicTextColor10 = c;
                break;
            case (int)Chord.Note.Gd:
                BtTonicTextColor11 = c;
                break;
        }
    }
    private void RefreshBtTonicBorderColor(int num, Color c)
    {
        switch (num)
        {
            case (int)Chord.Note.A:
                BtTonicBorderColor00 = c;
                break;
            case (int)Chord.Note.Bb:
                BtTonicBorderColor01 = c;
                break;
            case (int)Chord.Note.B:
                BtTonicBorderColor02 = c;
                break;
            case (int)Chord.Note.C:
                BtTonicBorderColor03 = c;
                break;
            case (int)Chord.Note.Cd:
                BtTonicBorderColor04 = c;
                break;
            case (int)Chord.Note.D:
                BtTonicBorderColor05 = c;
                break;
            case (int)Chord.Note.Eb:
                BtTonicBorderColor06 = c;
                break;
            case (int)Chord.Note.E:
                BtTonicBorderColor07 = c;
                break;
            case (int)Chord.Note.F:
                BtTonicBorderColor08 = c;
                break;
            case (int)Chord.Note.Fd:
                BtTonicBorderColor09 = c;
                break;
            case (int)Chord.Note.G:
                BtTonicBorderColor10 = c;
                break;
            case (int)Chord.Note.Gd:
                BtTonicBorderColor11 = c;
                break;
        }
    }
    private void RefreshBtTonicBorderWidth(int num, double d)
    {
        switch (num)
        {
            case (int)Chord.Note.A:
                BtTonicBorderWidth00 = d;
                break;
            case (int)Chord.Note.Bb:
                BtTonicBorderWidth01 = d;
                break;
            case (int)Chord.Note.B:
                BtTonicBorderWidth02 = d;
                break;
            case (int)Chord.Note.C:
                BtTonicBorderWidth03 = d;
                break;
            case (int)Chord.Note.Cd:
                BtTonicBorderWidth04 = d;
                break;
            case (int)Chord.Note.D:
                BtTonicBorderWidth05 = d;
                break;
            case (int)Chord.Note.Eb:
                BtTonicBorderWidth06 = d;
                break;
            case (int)Chord.Note.E:
                BtTonicBorderWidth07 = d;
                break;
            case (int)Chord.Note.F:
                BtTonicBorderWidth08 = d;
                break;
            case (int)Chord.Note.Fd:
                BtTonicBorderWidth09 = d;
                break;
            case (int)Chord.Note.G:
                BtTonicBorderWidth10 = d;
                break;
            case (int)Chord.Note.Gd:
                BtTonicBorderWidth11 = d;
                break;
        }
    }
    private void RefreshBtTonicIsVisible(int num, bool b)
    {
        switch (num)
        {
            case (int)Chord.Note.A:
                BtTonicIsVisible00 = b;
                break;
            case (int)Chord.Note.Bb:
                BtTonicIsVisible01 = b;
                break;
            case (int)Chord.Note.B:
                BtTonicIsVisible02 = b;
                break;
            case (int)Chord.Note.C:
                BtTonicIsVisible03 = b;
                break;
            case (int)Chord.Note.Cd:
                BtTonicIsVisible04 = b;
                break;
            case (int)Chord.Note.D:
                BtTonicIsVisible05 = b;
                break;
            case (int)Chord.Note.Eb:
                BtTonicIsVisible06 = b;
                break;
            case (int)Chord.Note.E:
                BtTonicIsVisible07 = b;
                break;
            case (int)Chord.Note.F:
                BtTonicIsVisible08 = b;
                break;
            case (int)Chord.Note.Fd:
                BtTonicIsVisible09 = b;
                break;
            case (int)Chord.Note.G:
                BtTonicIsVisible10 = b;
                break;
            case (int)Chord.Note.Gd:
                BtTonicIsVisible11 = b;
                break;
        }
    }

    /// <summary>
    /// Writes one of the seven inversion button backgrounds, 0 to 6; other numbers are ignored.
    /// </summary>
    void RefreshBtInvBGColor(int num, Color c)
    {
        switch (num)
        {
            case 0:
                BtInvBGColor00 = c;
                break;
            case 1:
                BtInvBGColor01 = c;
                break;
            case 2:
                BtInvBGColor02 = c;
                break;
            case 3:
                BtInvBGColor03 = c;
                break;
            case 4:
                BtInvBGColor04 = c;
                break;
            case 5:
                BtInvBGColor05 = c;
                break;
            case 6:
                BtInvBGColor06 = c;
                break;
        }
    }
    /// <summary>
    /// Writes one of the seven inversion button opacities, 0 to 6; other numbers are ignored.
    /// </summary>
    void RefreshBtInvOpacity(int num, double d)
    {
        switch (num)
        {
            case 0:
                BtInvOpacity00 = d;
                break;
            case 1:
                BtInvOpacity01 = d;
                break;
            case 2:
                BtInvOpacity02 = d;
                break;
            case 3:
                BtInvOpacity03 = d;
                break;
            case 4:
                BtInvOpacity04 = d;
                break;
            case 5:
                BtInvOpacity05 = d;
                break;
            case 6:
                BtInvOpacity06 = d;
                break;
        }
    }
    private Color CapoChordPageColor(int num)
    {
        switch (num)
        {
            case 0:
                return CapoChordPageColor00;
            case 1:
                return CapoChordPageColor01;
            case 2:
                return CapoChordPageColor02;
            case 3:
                return CapoChordPageColor03;
            case 4:
                return CapoChordPageColor04;
            case 5:
                return CapoChordPageColor05;
            case 6:
                return CapoChordPageColor06;
            case 7:
                return CapoChordPageColor07;
            case 8:
                return CapoChordPageColor08;
            case 9:
                return CapoChordPageColor09;
            default:
                return Colors.Transparent;
        }
    }
    /// <summary>
    /// Writes one of the ten capo markers, 0 to 9; other numbers are ignored, so a capo above 9
    /// shows no marker.
    /// </summary>
    private void RefreshCapoChordPageColor(int num, Color c)
    {
        switch (num)
        {
            case 0:
                CapoChordPageColor00 = c;
                break;
            case 1:
                CapoChordPageColor01 = c;
                break;
            case 2:
                CapoChordPageColor02 = c;
                break;
            case 3:
                CapoChordPageColor03 = c;
                break;
            case 4:
                CapoChordPageColor04 = c;
                break;
            case 5:
                CapoChordPageColor05 = c;
                break;
            case 6:
                CapoChordPageColor06 = c;
                break;
            case 7:
                CapoChordPageColor07 = c;
                break;
            case 8:
                CapoChordPageColor08 = c;
                break;
            case 9:
                CapoChordPageColor09 = c;
                break;
        }
    }

    /// <summary>
    /// Recomputes every chord color button from chordsColorWanted: colors already in it are lit,
    /// colors that can still join it are Aqua, and the others are disabled.
    /// </summary>
    private void RefreshButtonsChordColor()
    {
        // Starting by disabling the selectable buttons means any button no branch below re-enables
        // stays disabled.
        AllNotSelectedButtonsChordColorTextInDarkSlateGray();
        // No color chosen: every button is selectable and unlit, except buttons 17, 21 and 23,
        // which are set to disabled.
        if (chordsColorWanted == "Basic" || chordsColorWanted == "")
        {
            AllButtonsChordColorTextInAqua();
            AllButtonsChordColorBackgroundInBlack();
            DisableChordColorBt(17);
            DisableChordColorBt(21);
            DisableChordColorBt(23);
            return;
        }
        // "5" or "Dim" alone disables all 25 buttons and lights only its own, so no other color
        // can be added to it.
        if (chordsColorWanted == "5" || chordsColorWanted == "Dim")
        {
            for (int i = 0; i <= 24; i++)
            {
                DisableChordColorBt(i);
            }
            int numBt = Transvers.ConvertChordColorElementToNumBt(chordsColorWanted);
            LightOnChordColorBt(numBt);
            return;
        }
        // Otherwise each button text is tested in turn: a text found among the wanted colors after
        // GetFullChordName_Maj_Dim lights its button, and Transvers.ShouldEnableButtonChordsColor
        // decides between selectable and disabled for the rest.
        foreach (string chordColorText in App.staticBtChordsColorText)
        {
            int num = Transvers.ConvertChordColorElementToNumBt(chordColorText);
            if (Transvers.GetFullChordName_Maj_Dim(chordsColorWanted).Split(' ').Contains(chordColorText))
            {
                LightOnChordColorBt(num);
            }
            else if (Transvers.ShouldEnableButtonChordsColor(chordColorText, chordsColorWanted))
            {
                LightOffOneChordColorBt(num);
            }
            else
            {
                DisableChordColorBt(num);
            }
        }
    }

    /// <summary>
    /// Disabled look: DarkSlateGray text and no background.
    /// </summary>
    private void DisableChordColorBt(int num)
    {
        RefreshBtChordColorTextColor(num, Colors.DarkSlateGray);
        RefreshBtChordColorBackgroundColor(num, Colors.Transparent);
    }

    /// <summary>
    /// Selected look: White background and Black text.
    /// </summary>
    private void LightOnChordColorBt(int num)
    {
        // A button whose background is already not Transparent is left untouched, so lighting it
        // twice changes nothing.
        if (BtChordColorBackgroundColor(num) != Colors.Transparent) return;

        RefreshBtChordColorBackgroundColor(num, Colors.White);
        RefreshBtChordColorTextColor(num, Colors.Black);
    }

    /// <summary>
    /// Selectable look: no background and Aqua text.
    /// </summary>
    private void LightOffOneChordColorBt(int num)
    {
        RefreshBtChordColorBackgroundColor(num, Colors.Transparent);
        RefreshBtChordColorTextColor(num, Colors.Aqua);
    }

    /// <summary>
    /// Lights the button of tonicWanted and does nothing with no tonic; it does not turn other
    /// buttons off, which GetAllTonicButtonsOff does.
    /// </summary>
    private void LightOnTonicBt()
    {
        if (tonicWanted == "") return;

        int num = (int)Transvers.ConvertStrNoteToNote(tonicWanted);
        RefreshBtTonicBackgroundColor(num, Colors.White);
        RefreshBtTonicTextColor(num, Colors.Black);
    }

    /// <summary>
    /// Sets all 25 chord color buttons to the selectable, unlit look, without the disabled
    /// exceptions RefreshButtonsChordColor applies for "Basic".
    /// </summary>
    private void ClearAllChordColorsButtons()
    {
        AllButtonsChordColorBackgroundInBlack();
        AllButtonsChordColorTextInAqua();
    }

    /// <summary>
    /// Copies the eight snapshot slots into the search fields; a null slot keeps the field's
    /// current value.
    /// </summary>
    private void GetMemoChordsPage()
    {
        tonicWanted = Transvers.memoChordsPage[0] ?? tonicWanted;
        chordsColorWanted = Transvers.memoChordsPage[1] ?? chordsColorWanted;
        TagWanted = Transvers.memoChordsPage[2] ?? TagWanted;
        TuningWanted = Transvers.memoChordsPage[3] ?? TuningWanted;
        CapoWanted = Transvers.memoChordsPage[4] ?? CapoWanted;
        // Capo is loaded before fret, so the fret strip refresh triggered by FretWanted already
        // sees the restored capo.
        FretWanted = Transvers.memoChordsPage[5] ?? FretWanted;
        InversionWanted = Transvers.memoChordsPage[6] ?? InversionWanted;
        TuningNameWanted = Transvers.memoChordsPage[7] ?? TuningNameWanted;
    }

    /// <summary>
    /// Shows the cached results of the last tonic search and restores the buttons and labels around
    /// them without running a search; any tag is cleared.
    /// </summary>
    private void UseMemoToByPassSearchChords()
    {
        GetMemoChordsPage();
        TagWanted = "";
        VisibilitySidesCacheTagsSearch = false;
        InputTranspTagsSearch = true;
        // DisplayChords now refers to the same list object as App.memoDisplayChords.
        DisplayChords = App.memoDisplayChords;
        PlaceCapoOrNot();
        SetINVbuttonsNumber();
        ClearAllBtInvBGC();
        // Highlights the inversion stored in the snapshot; InversionWanted must parse to 0 to 6 to
        // reach a button.
        RefreshBtInvBGColor(int.Parse(InversionWanted), Colors.White);
        // The list appears only if a search has been done since the page opened or the snapshot
        // held a tonic or tag.
        ListOfChordsIsVisible = firstSearchHaveBeenDone;
        RefreshButtonsChordColor();
        LightOnTonicBt();
        LaunchSearchBtIsVisible = tonicWanted != "";
        TonicStr = tonicWanted.Replace("d", "#");
        TagSearchBarText = "";
        CancelTagIsVisible = false;
        ResultsSize = DisplayChords.Count.ToString();
        WriteChordOrChords();
        SearchInfosResultIsVisible = true;
        CancelChordColorsBtIsVisible = chordsColorWanted != "" && chordsColorWanted != "Basic";
    }

    /// <summary>
    /// Search button: clears any tag, in the field and in snapshot slot 2, so a tonic search runs,
    /// then shows the list and scrolls it.
    /// </summary>
    private async Task LaunchSearchBtCmd()
    {
        TagWanted = "";
        Transvers.memoChordsPage[2] = "";
        // The launch button stays disabled until the scrolling below ends.
        LaunchSearchIsEnabled = false;
        firstSearchHaveBeenDone = true;
        await RefreshMemoChordsPageAndUpdateChordsAsync();
        await Task.Delay(100);
        ListOfChordsIsVisible = true;
        // With results it first scrolls to the last row; after another 100 ms it scrolls to row 0
        // in either case.
        if (resultsSizeint != 0)
        {
            chordsCollectionView.ScrollTo(resultsSizeint - 1, -1, ScrollToPosition.MakeVisible, true);
        }
        await Task.Delay(100);
        chordsCollectionView.ScrollTo(0, -1, ScrollToPosition.MakeVisible, true);
        LaunchSearchIsEnabled = true;
        // Counts completed searches in Transvers.numberOfChordsSearch.
        Transvers.numberOfChordsSearch++;
    }

    private async Task RefreshMemoChordsPageAndUpdateChordsAsync()
    {
        // Slot order matters: GetMemoChordsPage reads slots 0 to 7 back as tonic, color, tag,
        // tuning, capo, fret, inversion and tuning name.
        Transvers.memoChordsPage = [tonicWanted, chordsColorWanted, TagWanted, TuningWanted, CapoWanted, FretWanted, InversionWanted, TuningNameWanted];
        await UpdateListOfChordsAsync();
    }

    /// <summary>
    /// Runs a search from the snapshot. A tag found in App.allTags gives a list by tag; otherwise,
    /// with a tonic, it gathers fingerings for tonic, colors, tuning, capo, fret window and
    /// inversion, shows them and copies them into App.memoDisplayChords. With neither, or with an
    /// unknown tag, it restores the cached list or resets the page.
    /// </summary>
    public async Task UpdateListOfChordsAsync()
    {
        OnChordListScrolled();
        await RunActInd();

        // The fields are reloaded from Transvers.memoChordsPage, so callers must write the
        // snapshot first.
        GetMemoChordsPage();

        Chord.Note note = Chord.Note.A;

        // The inversion gives a signature, and SignatureToNote turns tonic plus signature into the
        // note handed to the fingering search; without a tonic the note stays A.
        if (tonicWanted != "")// convert the signature number to note
        {
            Chord.Note tonicAsked = Transvers.ConvertStrNoteToNote(tonicWanted);
            int signature = await SetInversionsAndGiveFirstNoteWantedSignature(chordsColorWanted, InversionWanted);
            note = Transvers.SignatureToNote(tonicAsked, signature);
        }

        List<Chord> userChords = new();

        // Early exit for an unknown tag, or for no tonic and no tag; the tag is cleared in both
        // cases.
        if ((!string.IsNullOrEmpty(TagWanted) && !App.allTags.Contains(TagWanted)) || (tonicWanted == "" && string.IsNullOrEmpty(TagWanted)))
        {
            TagWanted = "";
            if (App.memoDisplayChords.Count != 0)
            {
                UseMemoToByPassSearchChords();
            }
            else
            {
                BackToScratch();
            }
            await StopActInd();
            return;
        }


        // Tag search: only the tag is passed to GetChordListFromUserChords, the result replaces
        // the list and the tag cache layout stays open. These results are not copied into
        // App.memoDisplayChords.
        if (!string.IsNullOrEmpty(TagWanted))
        {
            SearchTitleInfosCHordsIsVisible = false;
            userChords = Transvers.GetChordListFromUserChords("", "", TagWanted, "", "", "", "");
            TonicStr = "";
            SearchTitle = TagWanted;
            ResultsSize = userChords.Count.ToString();
            if (!string.IsNullOrEmpty(TagWanted))
            {
                CancelTagIsVisible = true;
                TagWantedIsVisible = true;
            }
            else
            {
                CancelTagIsVisible = false;
                TagWantedIsVisible = false;
            }
            VisibilitySidesCacheTagsSearch = true;
            InputTranspTagsSearch = false;
            DisplayChords = userChords;
            firstSearchHaveBeenDone = true;
            WriteChordOrChords();
            Transvers.JustComingFromAnOtherPage = false;

            ListOfChordsIsVisible = true;
            // The tonic result summary stays hidden while a tag list is shown.
            SearchInfosResultIsVisible = false;
            chordsCollectionView.ScrollTo(0, -1, ScrollToPosition.MakeVisible, true);

            await StopActInd();
            return;
        }

        //compute a full List of chords, with listChords + userChords

        PlaceCapoOrNot();

        SearchTitleInfosCHordsIsVisible = true;

        VisibilitySidesCacheTagsSearch = false;
        InputTranspTagsSearch = true;

        if (!firstSearchHaveBeenDone && tonicWanted == "")
        {
            TonicStr = "";
            if (App.memoDisplayChords.Count != 0)
            {
                UseMemoToByPassSearchChords();
            }
            else
            {
                BackToScratch();
            }
            await StopActInd();
            return;
        }
        // The fret is kept at or above the capo. Example: CapoWanted "3" with FretWanted "1"
        // becomes FretWanted "3".
        if (int.Parse(FretWanted) < int.Parse(CapoWanted))
        {
            FretWanted = CapoWanted;
        }

        // Transvers.GetWantedRange turns capo and fret into the start and end frets passed to the
        // fingering search; it is called once per bound.
        int Startfret = Transvers.GetWantedRange(CapoWanted, FretWanted)[0];
        int EndFret = Transvers.GetWantedRange(CapoWanted, FretWanted)[1];
        List<Chord> relativeChordsList = Transvers.GetChordListFromRelativeFingerings(tonicWanted, chordsColorWanted, TuningWanted, CapoWanted, Startfret, EndFret, note, true);


        // add list and remove the param wich is in userChords

        List<Chord> wantedUserChords = Transvers.GetChordListFromUserChords(tonicWanted, chordsColorWanted, TagWanted, TuningWanted, CapoWanted, FretWanted, InversionWanted);

        // Entries from GetChordListFromUserChords come first. Each chord from
        // GetChordListFromRelativeFingerings is then added only if it equals none of
        // App.userChords, so a fingering already present there is not repeated.
        userChords.AddRange(wantedUserChords);

        foreach (Chord Chord_ in relativeChordsList)
        {
            bool add = true;
            foreach (Chord userChord in App.userChords)
            {
                if (userChord.Equals(Chord_))
                {
                    add = false;
                }
            }
            if (add)
            {
                userChords.Add(Chord_);
            }
        }
        DisplayChords = userChords;
        // App.memoDisplayChords is emptied and refilled item by item, so it stays a separate list
        // from DisplayChords.
        App.memoDisplayChords.Clear();

        foreach (Chord Chord_ in DisplayChords)
        {
            App.memoDisplayChords.Add(Chord_);
        }
        resultsSizeint = DisplayChords.Count;

        // With results and a chosen color, chordsColorWanted takes the ChordColor of the first
        // result.
        if (resultsSizeint != 0 && chordsColorWanted != "Basic")
        {
            chordsColorWanted = DisplayChords[0].ChordColor;
        }
        ResultsSize = resultsSizeint.ToString();
        // Empty result after a search done on this page: the fret moves by one, and FretAsyncCmd
        // searches again if the list is shown, which can repeat while each retry finds nothing.
        // Example with capo 0: fret "1" tries "2", then "3"; at "3" none of fret 0 to 2, fret 14
        // or 15, or fret minus capo 0 to 2 holds, so it stops.
        if (resultsSizeint == 0 && firstSearchHaveBeenDone && !Transvers.JustComingFromAnOtherPage)
        {
            int capo = int.Parse(CapoWanted);
            int fret = int.Parse(FretWanted);
            int fretUp = fret + 1;
            int fretDown = fret - 1;
            // bottomFret counts the fret from the capo. Example: capo 4 and fret 5 give 1, which
            // moves the fret up to 6.
            int bottomFret = fret - capo;

            if (FretWanted == "0" || FretWanted == "1" || FretWanted == "2")
            {
                await FretAsyncCmd(fretUp.ToString());
                SearchInfosResultIsVisible = TagWanted == "";
                if (firstSearchHaveBeenDone)
                {
                    ListOfChordsIsVisible = true;
                }
                chordsCollectionView.ScrollTo(0, -1, ScrollToPosition.MakeVisible, true);
                await StopActInd();
                return;
            }
            else if (FretWanted == "15" || FretWanted == "14")
            {
                // Near the top the fret moves down: "15" tries "14" and "14" tries "13".
                await FretAsyncCmd(fretDown.ToString());
                SearchInfosResultIsVisible = TagWanted == "";
                if (firstSearchHaveBeenDone)
                {
                    ListOfChordsIsVisible = true;
                }
                chordsCollectionView.ScrollTo(0, -1, ScrollToPosition.MakeVisible, true);
                await StopActInd();
                return;
            }
            else if (bottomFret == 0 || bottomFret == 1 || bottomFret == 2)
            {
                await FretAsyncCmd(fretUp.ToString());
                SearchInfosResultIsVisible = TagWanted == "";
                if (firstSearchHaveBeenDone)
                {
                    ListOfChordsIsVisible = true;
                }
                chordsCollectionView.ScrollTo(0, -1, ScrollToPosition.MakeVisible, true);
                await StopActInd();
                return;
            }
        }
        // Still empty: chordsColorWanted is replaced by the first key of
        // AllPossibleChords.AllChords that Transvers.ChordColorsAreTheSame matches, if any.
        if (resultsSizeint == 0)
        {
            foreach (string chordColor in AllPossibleChords.AllChords.Keys)
            {
                if (Transvers.ChordColorsAreTheSame(chordsColorWanted, chordColor))
                {
                    chordsColorWanted = chordColor;
                    break;
                }
            }
        }

        WriteChordOrChords();
        TonicStr = TagWanted == "" ? tonicWanted.Replace("d", "#") : "";
        SearchTitle = TagWanted == "" ? chordsColorWanted.Replace("Basic", "").Trim() : TagWanted;
        GetAllTonicButtonsOff();
        if (tonicWanted != "")
        {
            LightOnTonicBt();
        }
        if (!string.IsNullOrEmpty(TagWanted))
        {
            CancelTagIsVisible = true;
            TagWantedIsVisible = true;
        }
        else
        {
            CancelTagIsVisible = false;
            TagWantedIsVisible = false;
        }
        TuningIsVisible = true;
        if (CapoWanted != "0")
        {
            CancelCapoIsVisible = true;
        }
        else
        {
            CancelCapoIsVisible = false;
        }
        RefreshButtonsChordColor();
        // From here on an empty result may shift the fret, since the arrival flag is cleared.
        Transvers.JustComingFromAnOtherPage = false;
        SearchInfosResultIsVisible = TagWanted == "";
        await StopActInd();
        if (firstSearchHaveBeenDone)
        {
            ListOfChordsIsVisible = true;
        }
        chordsCollectionView.ScrollTo(0, -1, ScrollToPosition.MakeVisible, true);
    }

    /// <summary>
    /// Clears capo markers 1 to 9 and, for a capo other than "0", lights the marker at CapoWanted;
    /// marker 0 is not touched here.
    /// </summary>
    private void PlaceCapoOrNot()
    {
        if (CapoWanted != "0")
        {
            ClearCapo();
            RefreshCapoChordPageColor(int.Parse(CapoWanted), Colors.Aqua);
        }
        else
        {
            ClearCapo();
        }
    }

    /// <summary>
    /// Singular label for 0 or 1 result, plural otherwise.
    /// </summary>
    private void WriteChordOrChords()
    {
        if (DisplayChords.Count == 0 || DisplayChords.Count == 1)
        {
            TranslatePositions = LangResource.Position;
        }
        else
        {
            TranslatePositions = LangResource.Positions;
        }
    }

    /// <summary>
    /// Sets Transvers.SoundFromChordsPage for the duration of playback and clears it afterwards; a
    /// null chord plays nothing. SoundSlowAsyncCmd below does the same with the slow playback.
    /// </summary>
    private async Task SoundFastAsyncCmd(object obj)
    {
        if (obj == null) return;

        Transvers.SoundFromChordsPage = true;
        await Transvers.PlayFastAsync(obj);
        Transvers.SoundFromChordsPage = false;
    }
    private async Task SoundSlowAsyncCmd(object obj)
    {
        if (obj == null) return;

        Transvers.SoundFromChordsPage = true;
        await Transvers.PlaySlowAsync(obj);
        Transvers.SoundFromChordsPage = false;
    }

    /// <summary>
    /// Turns tonic buttons off by looping 0 to 11 through the RefreshBtTonic helpers; only numbers
    /// that match a Chord.Note case change a button.
    /// </summary>
    private void GetAllTonicButtonsOff()
    {
        for (int i = 0; i < 12; i++)
        {
            RefreshBtTonicBackgroundColor(i, Colors.Transparent);
            RefreshBtTonicTextColor(i, Colors.Aqua);
        }
    }

    /// <summary>
    /// Reads fret label colors by index through the getters, so the answer reflects FretWanted;
    /// Black marks the current fret.
    /// </summary>
    private Color FretTextColor(int num)
    {
        switch (num)
        {
            case 0: return FretTextColor00;
            case 1: return FretTextColor01;
            case 2: return FretTextColor02;
            case 3: return FretTextColor03;
            case 4: return FretTextColor04;
            case 5: return FretTextColor05;
            case 6: return FretTextColor06;
            case 7: return FretTextColor07;
            case 8: return FretTextColor08;
            case 9: return FretTextColor09;
            case 10: return FretTextColor10;
            case 11: return FretTextColor11;
            case 12: return FretTextColor12;
            case 13: return FretTextColor13;
            case 14: return FretTextColor14;
            case 15: return FretTextColor15;
            default: return Colors.Black;
        }
    }


    /// <summary>
    /// Fret button handler. A fret below the capo is ignored, the current fret with its Black label
    /// is not set again, and any other fret becomes FretWanted and re-runs the search if the list
    /// is shown. Example: capo "3" and a tap on "2" returns at once.
    /// </summary>
    private async Task FretAsyncCmd(string f)
    {
        if (f == null) return;

        if (tonicWanted != "")
        {
            LaunchSearchBtIsVisible = true;
        }

        int pos = int.Parse(f);
        // An empty or null capo counts as "0" from here on.
        if (CapoWanted == "" || CapoWanted == null)
        {
            CapoWanted = "0";
        }
        int A = int.Parse(CapoWanted);
        if (pos < A)
        {
            return;
        }
        if (FretTextColor(pos) != Colors.Black)
        {
            FretWanted = f;

            if (ListOfChordsIsVisible)
            {
                await RefreshMemoChordsPageAndUpdateChordsAsync();
            }
        }

        // Runs again after FretWanted's own refresh, and also when the fret did not change.
        RefreshAllFretOpacity();
    }

    /// <summary>
    /// Unselects all seven inversion buttons by making them Aqua; callers then whiten the chosen
    /// one.
    /// </summary>
    private void ClearAllBtInvBGC()
    {
        for (int i = 0; i < 7; i++)
        {
            RefreshBtInvBGColor(i, Colors.Aqua);
        }
    }

    /// <summary>
    /// Enables as many inversion buttons as the chord color has signatures and dims the rest,
    /// returning that count. Example: four signatures make buttons 0 to 3 opaque and 4 to 6 drop to
    /// 0.2.
    /// </summary>
    private int SetINVbuttonsNumber()
    {
        int number = Transvers.ChordsNameToSignature(chordsColorWanted).Count;
        for (int i = 0; i < 7; i++)
        {
            if (i < number)
            {
                RefreshBtInvOpacity(i, 1.0);
            }
            else
            {
                RefreshBtInvOpacity(i, 0.2);
            }
        }
        return number;
    }

    /// <summary>
    /// Returns the signature of the bass note for the inversion and sets the role label from it. It
    /// contains no await and so finishes synchronously; the parameters hide the fields of the same
    /// names, and an inversion past the end of the signature list throws.
    /// </summary>
    private async Task<int> SetInversionsAndGiveFirstNoteWantedSignature(string chordsColorWanted, string InversionWanted)
    {
        SetINVbuttonsNumber();
        List<int> signatures = Transvers.ChordsNameToSignature(chordsColorWanted);
        int inversion = int.Parse(InversionWanted);
        int firstNoteSignature = signatures[inversion];
        FirstNoteInvText = Transvers.SignatureElementToRoleInChord(firstNoteSignature);
        return firstNoteSignature;
    }

    /// <summary>
    /// Opens tag search: enables suggestion filtering, fills or resets the suggestions, opens the
    /// keyboard, shows both cache areas and moves the list to its tag layout.
    /// </summary>
    private async Task TagSearchBarFocusedAsyncCmd()
    {
        await RunActInd();
        AfterTagSearchBarFocus = true;
        CancelTagIsVisible = true;
        // Empty text fills the suggestions now; otherwise the text is cleared.
        if (TagSearchBarText == "")
        {
            await TagSearchBarTextChangedCmd();
        }
        else
        {
            TagSearchBarText = "";
        }
        TagWantedIsVisible = false;
        // With suggestions, a queued main thread action scrolls down by one HighBannerHeight per
        // suggestion, at most 20, without animation, refreshes the suggestions and scrolls back to
        // the top with animation. Example: 8 suggestions first scroll to 8 × HighBannerHeight.
        double count = TagsSuggestions.Count;
        if (count != 0)
        {
            if (count > 20) count = 20;
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await tagsSuggestionsAllChordsSV.ScrollToAsync(0, count * HighBannerHeight, false);
                await TagSearchBarTextChangedCmd();
                await tagsSuggestionsAllChordsSV.ScrollToAsync(0, 0, true);
            });
        }
        await tagSearchBar.ShowKeyboardAsync();
        VisibilitySidesCacheTagsSearch = true;
        VisibilityCentralCacheTagsSearch = true;
        InputTranspTagsSearch = false;
        await StopActInd();
    }

    /// <summary>
    /// Tapped tag suggestion: a value that is not a non empty string stops here; otherwise the tag
    /// becomes the search and UpdateListOfChordsAsync lists its chords.
    /// </summary>
    private async Task TagsSuggestionTapedAsyncCmd(object obj)
    {
        if (obj == null) return;
        await RunActInd();
        await tagSearchBar.HideKeyboardAsync();
        var t = obj as string;
        if (string.IsNullOrEmpty(t))
        {
            await StopActInd();
            return;
        }
        TagWanted = t;
        memoTagWanted = TagWanted;
        TagsSuggestions.Clear();

        VisibilityCentralCacheTagsSearch = false;
        if (memoTagWanted == null || memoTagWanted == "")
        {
            await StopActInd();
            return;
        }

        await RefreshMemoChordsPageAndUpdateChordsAsync();
        if (!string.IsNullOrEmpty(TagWanted))
        {
            CancelTagIsVisible = true;
            TagWantedIsVisible = true;
        }
        else
        {
            CancelTagIsVisible = false;
            TagWantedIsVisible = false;
        }
        await StopActInd();
    }

    /// <summary>
    /// Leaves tag search: filtering off, caches closed, list back in its normal layout; suggestions
    /// are cleared 100 ms later.
    /// </summary>
    private async Task TagSearchBarUnfocusedAsyncCmd()
    {
        await tagSearchBar.HideKeyboardAsync();
        AfterTagSearchBarFocus = false;
        VisibilitySidesCacheTagsSearch = false;
        VisibilityCentralCacheTagsSearch = false;
        InputTranspTagsSearch = true;

        await Task.Delay(100);
        TagsSuggestions.Clear();
    }

    /// <summary>
    /// Refills suggestions only while the tag bar has focus: the first 100 tags, or the first 100
    /// that contain the text, compared in lower case. Example: text "Rock" keeps a tag "soft rock".
    /// </summary>
    private async Task TagSearchBarTextChangedCmd()
    {
        if (!AfterTagSearchBarFocus) return;
        IEnumerable<string> list = [];
        TagsSuggestions.Clear();
        if (string.IsNullOrEmpty(TagSearchBarText))
        {
            list = App.allTags.Take(100);
        }
        else
        {
            list = App.allTags.Where(t => t.ToLower().Contains(TagSearchBarText.ToLower())).Take(100);
        }
        foreach (string s in list)
        {
            // Tags already listed are skipped.
            if (!TagsSuggestions.Contains(s)) TagsSuggestions.Add(s);
        }
    }
    /// <summary>
    /// Cancel for the tag bar. With "Focus" it only reopens the bar; any other string clears the
    /// tag in field and snapshot, restores the cached tonic results or resets the page, and
    /// unfocuses the bar. A null argument does nothing.
    /// </summary>
    private async Task CancelTagAsyncCmd(object obj)
    {
        if (obj == null) return;

        if (VisibilitySidesCacheTagsSearch)
        {
            // Called without await, so it runs until its first await that does not complete at
            // once before the code below continues.
            TagSearchBarUnfocusedAsyncCmd();
        }

        if (obj as string != "Focus")
        {
            await RunActInd();

            SearchTitle = chordsColorWanted.Replace("Basic", "");
            OnChordListScrolled();
            TagSearchBarText = "";
            CancelTagIsVisible = false;
            TagWanted = "";
            Transvers.memoChordsPage[2] = "";
            TagWantedIsVisible = false;
            VisibilitySidesCacheTagsSearch = false;
            InputTranspTagsSearch = true;
            if (App.memoDisplayChords.Count != 0)
            {
                UseMemoToByPassSearchChords();
            }
            else
            {
                BackToScratch();
            }

            tagSearchBar.Unfocus();

            await StopActInd();
        }
        else
        {
            VisibilitySidesCacheTagsSearch = true;
            TagWantedIsVisible = false;
            tagSearchBar.Focus();
        }
    }

    private void InactiveTagOnCacheCmd()
    {

    }

    /// <summary>
    /// Tap on the full screen cache: cancels whichever bar has focus; "DontFocus" takes the
    /// clearing path because it is not "Focus".
    /// </summary>
    private async Task CancelFromTotalCacheAsyncCmd()
    {
        if (tagSearchBar.IsFocused)
        {
            await CancelTagAsyncCmd("DontFocus");
        }
        if (tuningSearchBar.IsFocused)
        {
            await CancelTuningAsyncCmd("DontFocus");
        }
    }

    /// <summary>
    /// Selects inversion button i if it is not already selected and is enabled at opacity 1,
    /// updates the bass note label and re-runs the search when the list is shown.
    /// </summary>
    private async Task InvBtAsyncCmd(string i)
    {
        if (i == null) return;

        int num = int.Parse(i);
        if (BtInvBGColor(num) == Colors.White)
        {
            return;
        }
        if (BtInvOpacity(num) == 1)
        {
            InversionWanted = i;
            ClearAllBtInvBGC();
            RefreshBtInvBGColor(num, Colors.White);
            // Not awaited, but the method runs synchronously, so the label is set before the
            // search below.
            SetInversionsAndGiveFirstNoteWantedSignature(chordsColorWanted, InversionWanted);
            if (ListOfChordsIsVisible) await RefreshMemoChordsPageAndUpdateChordsAsync();
        }
    }
    /// <summary>
    /// Opens the single chord page for item between the activity indicator calls.
    /// </summary>
    private async Task SeeTagsAsyncCmd(Chord item)
    {
        if (item == null) return;
        await RunActInd();

        await Transvers.NavigateToOneChordAsync(item);

        await StopActInd();
    }
    /// <summary>
    /// Asks for confirmation, deletes item through Transvers, refreshes tags and their entry, then
    /// re-runs the search from the snapshot; ResultsSize is written from DisplayChords before the
    /// search replaces it.
    /// </summary>
    private async Task DeleteChordAsyncCmd(DorveMex.MVVMModel.Chord item)
    {
        if (item == null) return;

        if (!await Transvers.AlertDeleteChordAsync()) return;
        Transvers.DeleteChord(item);
        ResultsSize = DisplayChords.Count.ToString();

        UpdateTags_And_SearchTagsIsVIsible();

        await UpdateListOfChordsAsync();
    }
    private async Task ShareAsyncCmd(DorveMex.MVVMModel.Chord item)
    {
        if (item == null) return;
        await ShareFrom_OneChord_Or_ChordsList_Async(item, "ChordsList");
    }

    /// <summary>
    /// Saves the current fields into the snapshot before opening the chord, so GetMemoChordsPage
    /// can restore them when this page is built again.
    /// </summary>
    private async Task OpenChordAsyncCmd(DorveMex.MVVMModel.Chord item)
    {
        if (item == null) return;

        Transvers.memoChordsPage = [tonicWanted, chordsColorWanted, TagWanted, TuningWanted, CapoWanted, FretWanted, InversionWanted, TuningNameWanted];
        await OpenChordFromChordsListAsync(item);
    }

    /// <summary>
    /// Reads inversion button opacity by index; numbers outside 0 to 6 give 0, which counts as
    /// disabled.
    /// </summary>
    private double BtInvOpacity(int num)
    {
        switch (num)
        {
            case 0:
                return BtInvOpacity00;
            case 1:
                return BtInvOpacity01;
            case 2:
                return BtInvOpacity02;
            case 3:
                return BtInvOpacity03;
            case 4:
                return BtInvOpacity04;
            case 5:
                return BtInvOpacity05;
            case 6:
                return BtInvOpacity06;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Reads inversion button background by index; numbers outside 0 to 6 give Black, not White, so
    /// they do not count as selected.
    /// </summary>
    private Color BtInvBGColor(int num)
    {
        switch (num)
        {
            case 0:
                return BtInvBGColor00;
            case 1:
                return BtInvBGColor01;
            case 2:
                return BtInvBGColor02;
            case 3:
                return BtInvBGColor03;
            case 4:
                return BtInvBGColor04;
            case 5:
                return BtInvBGColor05;
            case 6:
                return BtInvBGColor06;
            default:
                return Colors.Black;
        }
    }

    /// <summary>
    /// Steps to the next inversion: finds the selected button among 0 to 5 and selects the next one
    /// if enabled, otherwise goes back to 0. Example: with three signatures and button 2 selected,
    /// button 3 is at 0.2, so button 0 is chosen. With button 6 selected nothing is found and
    /// nothing changes.
    /// </summary>
    private async Task InvertAsyncCmd()
    {
        for (int i = 0; i <= 5; i++)
        {
            if (BtInvBGColor(i) == Colors.White)
            {
                if (i <= 5)
                {
                    if (BtInvOpacity(i + 1) == 1)
                    {
                        await InvBtAsyncCmd((i + 1).ToString());
                    }
                    else
                    {
                        await InvBtAsyncCmd("0");
                    }
                }
                else
                {
                    await InvBtAsyncCmd("0");
                }
                await SetInversionsAndGiveFirstNoteWantedSignature(chordsColorWanted, InversionWanted);
                break;
            }
        }
    }

    /// <summary>
    /// Drops all chord colors: the page returns to its pre-search state, the inversion goes back to
    /// 0 and every chord color button becomes selectable.
    /// </summary>
    private async Task CancelChordColorsAsyncCmd()
    {
        BackToScratch();
        // InvBtAsyncCmd returns at once when button 0 is already selected.
        await InvBtAsyncCmd("0");
        chordsColorWanted = "Basic";
        ClearAllChordColorsButtons();

        CancelChordColorsBtIsVisible = false;
    }


    /// <summary>
    /// Shows the symbol legend while the logo is pressed; ReleaseLogoCmd hides it again.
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
    /// Resets capo markers 1 to 9; marker 0 keeps its color.
    /// </summary>
    private void ClearCapo()
    {
        for (int i = 1; i < 10; i++)
        {
            RefreshCapoChordPageColor(i, Colors.Transparent);
        }
    }
    /// <summary>
    /// Removes the capo: re-runs the search if the list is shown, otherwise stores the snapshot and
    /// clears the markers.
    /// </summary>
    private async Task CancelCapoAsyncCmd()
    {
        CapoWanted = "0";
        if (ListOfChordsIsVisible)
        {
            await RefreshMemoChordsPageAndUpdateChordsAsync();
        }
        else
        {
            Transvers.memoChordsPage = [tonicWanted, chordsColorWanted, TagWanted, TuningWanted, CapoWanted, FretWanted, InversionWanted, TuningNameWanted];
            ClearCapo();
        }
        CancelCapoIsVisible = false;
    }

    private void CapoSearchCmd()
    {
        CapoSuggestionsIsVisible = true;
    }
    /// <summary>
    /// Capo choice: hides the list and drops cached results so a new search is needed, sets the
    /// capo and its marker, raises the fret to the capo when it was lower and closes the choices.
    /// Example: capo "5" with fret "2" sets fret "5"; its window 2 to 6 minus frets 0 to 4 under
    /// the capo leaves 5 and 6 bright.
    /// </summary>
    private void CapoSuggestionTapedCmd(string c)
    {
        if (c == null) return;
        ListOfChordsIsVisible = false;
        App.memoDisplayChords.Clear(); // sinon on ne revient bien sur ce qu'on sait pas, simple fois : /

        if (tonicWanted != "")
        {
            LaunchSearchBtIsVisible = true;
        }


        CancelCapoIsVisible = c != "0";
        CapoWanted = c;

        PlaceCapoOrNot();

        if (int.Parse(FretWanted) < int.Parse(CapoWanted))
        {
            FretWanted = CapoWanted;
        }

        CapoSuggestionsIsVisible = false;
    }
    /// <summary>
    /// Reloads tags through Transvers.UpdateTags and shows the tag entry only if at least one tag
    /// exists.
    /// </summary>
    private void UpdateTags_And_SearchTagsIsVIsible()
    {
        Transvers.UpdateTags();
        SearchTagEntryIsVisible = App.allTags.Count > 0;
    }
    /// <summary>
    /// Called by the constructor; reloads tags and the tuning suggestion source.
    /// </summary>
    public void UpdateAllTagsAndTunings()
    {
        UpdateTags_And_SearchTagsIsVIsible();
        allTunings = Transvers.GetAllTuningsAndNames();
    }



    /// <summary>
    /// Cancel for the tuning bar. Any string other than "Focus" restores standard tuning, re-runs
    /// the search if the list is shown or else stores the snapshot, and closes the suggestions;
    /// "Focus" hides the tuning label and refocuses the bar.
    /// </summary>
    private async Task CancelTuningAsyncCmd(object obj)
    {
        if (obj == null) return;

        if (obj as string != "Focus")
        {
            await RunActInd();
            TuningSearchBarText = "E A D G B E";
            TuningWanted = "E A D G B E";
            TuningNameWanted = "Standard";
            if (ListOfChordsIsVisible)
            {
                await RefreshMemoChordsPageAndUpdateChordsAsync();
            }
            else
            {
                Transvers.memoChordsPage = [tonicWanted, chordsColorWanted, TagWanted, TuningWanted, CapoWanted, FretWanted, InversionWanted, TuningNameWanted];
            }

            CancelTuningIsVisible = false;
            TuningIsVisible = true;
            TuningSuggestions.Clear();
            tuningSearchBar.Unfocus();
            await StopActInd();
        }
        else
        {
            TuningIsVisible = false;
            tuningSearchBar.Focus();
        }
    }
    /// <summary>
    /// Applies a tapped tuning in "notes*name" form: the part before "*" becomes TuningWanted and
    /// the part after TuningNameWanted. Example: "D A D G B E*Drop D" gives "D A D G B E" and "Drop
    /// D". A string without "*" has no second part and throws.
    /// </summary>
    private async Task TuningSuggestionTapedAsyncCmd(object obj)
    {
        if (obj == null) return;
        await RunActInd();
        await tuningSearchBar.HideKeyboardAsync();

        var t = obj as string;
        if (string.IsNullOrEmpty(t))
        {
            await StopActInd();
            return;
        }
        tuningSearchBar.Unfocus();
        memoTuningWanted = TuningWanted;
        TuningWanted = t.Split("*")[0];
        TuningNameWanted = t.Split("*")[1];

        TuningSuggestions.Clear();
        CancelTuningIsVisible = true;

        // This and the next early return skip the search and leave Transvers.memoChordsPage
        // unchanged; the new tuning reaches the snapshot with the next search.
        if (memoTuningWanted == TuningWanted || memoTuningWanted == null)
        {
            TuningIsVisible = true;
            await StopActInd();
            return;
        }

        if (!ListOfChordsIsVisible)
        {
            TuningIsVisible = true;
            await StopActInd();
            return;
        }

        TuningIsVisible = true;

        await RefreshMemoChordsPageAndUpdateChordsAsync();

        if (TuningWanted != "E A D G B E")
        {
            CancelTuningIsVisible = true;
        }
        else
        {
            CancelTuningIsVisible = false;
        }
        await StopActInd();
    }


    /// <summary>
    /// Leaves tuning search: filtering off, tuning cache closed, suggestions cleared after 100 ms;
    /// the cancel button then shows only for a tuning other than standard.
    /// </summary>
    private async Task TuningSearchBarUnfocusedAsyncCmd()
    {
        await tuningSearchBar.HideKeyboardAsync();
        AfterTuningSearchBarFocus = false;
        VisibilityCacheTuningSearch = false;

        await Task.Delay(100);
        TuningSuggestions.Clear();

        if (TuningWanted != "E A D G B E")
        {
            CancelTuningIsVisible = true;
        }
        else
        {
            CancelTuningIsVisible = false;
        }
        TuningIsVisible = true;

    }

    /// <summary>
    /// Opens tuning search like TagSearchBarFocusedAsyncCmd, but queues the scroll even with no
    /// suggestions, waits 100 ms before refreshing them and shows the cancel button.
    /// </summary>
    private async Task TuningSearchBarFocusedAsyncCmd()
    {
        await RunActInd();
        AfterTuningSearchBarFocus = true;
        if (TuningSearchBarText == "")
        {
            await TuningSearchBarTextChangedCmd();
        }
        else
        {
            TuningSearchBarText = "";
        }
        TuningIsVisible = false;

        // Scroll distance is one HighBannerHeight per suggestion, at most 20; zero suggestions
        // give a scroll to 0.
        double count = TuningSuggestions.Count;
        if (count > 20) count = 20;
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await tuningSuggestionsSV.ScrollToAsync(0, count * HighBannerHeight, false);
            await Task.Delay(100);
            await TuningSearchBarTextChangedCmd();
            await tuningSuggestionsSV.ScrollToAsync(0, 0, true);

        });
        await tuningSearchBar.ShowKeyboardAsync();
        VisibilityCacheTuningSearch = true;
        CancelTuningIsVisible = true;
        await StopActInd();
    }

    /// <summary>
    /// Refills tuning suggestions while the tuning bar has focus: all tunings for empty text,
    /// otherwise those whose lower case text contains the typed text either as is or with spaces
    /// removed. Example: typing "dadgad" matches an entry beginning "D A D G A D", since removing
    /// its spaces gives "dadgad".
    /// </summary>
    private async Task TuningSearchBarTextChangedCmd()
    {
        await RunActInd();
        if (!AfterTuningSearchBarFocus) return;
        IEnumerable<string> list = [];
        TuningSuggestions.Clear();
        if (string.IsNullOrEmpty(TuningSearchBarText))
        {
            list = allTunings;
        }
        else
        {
            list = allTunings.Where(t => t.ToLower().Replace(" ", "").Contains(TuningSearchBarText.ToLower())
                                               || t.ToLower().Contains(TuningSearchBarText.ToLower()));
        }

        foreach (string s in list)
        {
            if (!TuningSuggestions.Contains(s)) TuningSuggestions.Add(s);
        }
        await StopActInd();
    }

    #endregion
}
