/*
 * ChordsVM turns a chord search, built from a tonic, chord-color tokens, an inversion, a fret, a
 * capo and a tuning, or else from a tag, into a list of Chord positions in DisplayChords through
 * Transvers helpers. Each page button has its own bound properties per index, and switch-based
 * lookup and Refresh helpers map an int index to them. Criteria sit in fields and in the
 * eight-slot Transvers.memoChordsPage, which UpdateListOfChordsAsync reloads first, so callers
 * write that array before searching. Results are copied into App.memoDisplayChords so the page can
 * show them again without a new search. The constructor registers messenger handlers, and
 * CleanupWeakReference removes them.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Core.Platform;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DorveMex.Messages;
using DorveMex.Resources.Lang;
using DorveMex.MVVMModel;
using static DorveMex.MVVMModel.Chord;
using Microsoft.Maui.ApplicationModel;
using LifecycleEvents = Microsoft.Maui.LifecycleEvents;

namespace DorveMex.MVVMViewModel;

/// <summary>
/// View-model for the chord search page. Most button states are separate notifying properties set
/// through SetPropertyValue, so a binding sees each change on its own.
/// </summary>
public class ChordsVM : BaseVM
{
    /// <summary>
    /// Margin is computed once, when the instance is built, from App's static column widths, so
    /// later changes to those statics do not reach it. For example, with staticColumnLatDWidth 100,
    /// staticColumnLatGWidth 80 and largeurManche 300: 80*0.5 is 40, minus 300/30 = 10 gives 30,
    /// doubled 60, plus 2 is 62, and (100-62)/4 gives 9.5.
    /// </summary>
    readonly double tonicButtonsMarginL = (App.staticColumnLatDWidth - ((2 * ((App.staticColumnLatGWidth * 0.5) - App.largeurManche / 30)) + 2)) / 4;
    /// <summary>
    /// The same margin goes on the left and right, with no top or bottom margin, so each tonic
    /// button is spaced evenly.
    /// </summary>
    public Thickness TonicButtonsMargin => new Thickness(tonicButtonsMarginL, 0, tonicButtonsMarginL, 0);
    /// <summary>
    /// Reads element 6 of App.staticHeigthFrets, so that array needs at least seven entries when
    /// this is bound.
    /// </summary>
    public double SearchFretTotalHeight => App.staticHeigthFrets[6];
    /// <summary>
    /// The tuning entry and the tuning-name area split the width left between the two side columns
    /// 40/60. With screenWidth 400 and a side column of 50, the 300 left gives 120 and 180.
    /// </summary>
    public double TuningSearchWidth => (App.screenWidth - 2 * App.staticColumnLatDWidth) * 0.4;
    public double TuningNameSearchWidth => (App.screenWidth - 2 * App.staticColumnLatDWidth) * 0.6;
    double tagSearchRowHeight;
    public double TagSearchRowHeight
    {
        get
        {
            // Recomputed on every read from App.allTags rather than cached: X6Lsize when at least
            // one tag exists, otherwise 0, which collapses the tag search row. The backing field
            // is overwritten here, so a value given to the setter only lasts until the next read.
            tagSearchRowHeight = App.allTags.Count > 0 ? X6Lsize : 0;
            return tagSearchRowHeight;
        }
        set { SetPropertyValue(ref tagSearchRowHeight, value); }
    }
    public double RowFretSearchHeight => App.staticRowFretSearchHeight;

    #region FRETS COLORS PROPERTIES
    /// <summary>
    /// Sixteen fret label backgrounds, indexed 00 to 15. The FretWanted setter resets them all to
    /// Black and then turns only the selected fret's label White.
    /// </summary>
    private Color fretTextBackgroundColor00 = Colors.Black;
    public Color FretTextBackgroundColor00
    {
        get { return fretTextBackgroundColor00; }
        set { SetPropertyValue(ref fretTextBackgroundColor00, value); }
    }
    private Color fretTextBackgroundColor01 = Colors.Black;
    public Color FretTextBackgroundColor01
    {
        get { return fretTextBackgroundColor01; }
        set { SetPropertyValue(ref fretTextBackgroundColor01, value); }
    }
    private Color fretTextBackgroundColor02 = Colors.Black;
    public Color FretTextBackgroundColor02
    {
        get { return fretTextBackgroundColor02; }
        set { SetPropertyValue(ref fretTextBackgroundColor02, value); }
    }
    private Color fretTextBackgroundColor03 = Colors.Black;
    public Color FretTextBackgroundColor03
    {
        get { return fretTextBackgroundColor03; }
        set { SetPropertyValue(ref fretTextBackgroundColor03, value); }
    }
    private Color fretTextBackgroundColor04 = Colors.Black;
    public Color FretTextBackgroundColor04
    {
        get { return fretTextBackgroundColor04; }
        set { SetPropertyValue(ref fretTextBackgroundColor04, value); }
    }
    private Color fretTextBackgroundColor05 = Colors.Black;
    public Color FretTextBackgroundColor05
    {
        get { return fretTextBackgroundColor05; }
        set { SetPropertyValue(ref fretTextBackgroundColor05, value); }
    }
    private Color fretTextBackgroundColor06 = Colors.Black;
    public Color FretTextBackgroundColor06
    {
        get { return fretTextBackgroundColor06; }
        set { SetPropertyValue(ref fretTextBackgroundColor06, value); }
    }
    private Color fretTextBackgroundColor07 = Colors.Black;
    public Color FretTextBackgroundColor07
    {
        get { return fretTextBackgroundColor07; }
        set { SetPropertyValue(ref fretTextBackgroundColor07, value); }
    }
    private Color fretTextBackgroundColor08 = Colors.Black;
    public Color FretTextBackgroundColor08
    {
        get { return fretTextBackgroundColor08; }
        set { SetPropertyValue(ref fretTextBackgroundColor08, value); }
    }
    private Color fretTextBackgroundColor09 = Colors.Black;
    public Color FretTextBackgroundColor09
    {
        get { return fretTextBackgroundColor09; }
        set { SetPropertyValue(ref fretTextBackgroundColor09, value); }
    }
    private Color fretTextBackgroundColor10 = Colors.Black;
    public Color FretTextBackgroundColor10
    {
        get { return fretTextBackgroundColor10; }
        set { SetPropertyValue(ref fretTextBackgroundColor10, value); }
    }
    private Color fretTextBackgroundColor11 = Colors.Black;
    public Color FretTextBackgroundColor11
    {
        get { return fretTextBackgroundColor11; }
        set { SetPropertyValue(ref fretTextBackgroundColor11, value); }
    }
    private Color fretTextBackgroundColor12 = Colors.Black;
    public Color FretTextBackgroundColor12
    {
        get { return fretTextBackgroundColor12; }
        set { SetPropertyValue(ref fretTextBackgroundColor12, value); }
    }
    private Color fretTextBackgroundColor13 = Colors.Black;
    public Color FretTextBackgroundColor13
    {
        get { return fretTextBackgroundColor13; }
        set { SetPropertyValue(ref fretTextBackgroundColor13, value); }
    }
    private Color fretTextBackgroundColor14 = Colors.Black;
    public Color FretTextBackgroundColor14
    {
        get { return fretTextBackgroundColor14; }
        set { SetPropertyValue(ref fretTextBackgroundColor14, value); }
    }
    private Color fretTextBackgroundColor15 = Colors.Black;
    public Color FretTextBackgroundColor15
    {
        get { return fretTextBackgroundColor15; }
        set { SetPropertyValue(ref fretTextBackgroundColor15, value); }
    }

    /// <summary>
    /// Fret label text colors. Black marks the selected fret: FretTextColor(int) reads these, and
    /// FretAsyncCmd ignores a tap on any fret whose text is Black. The defaults match
    /// ClearAllFretTextColor's pattern, except 00 starts Black because fret "0" starts selected.
    /// </summary>
    private Color fretTextColor00 = Colors.Black;
    public Color FretTextColor00
    {
        get { return fretTextColor00; }
        set { SetPropertyValue(ref fretTextColor00, value); }
    }
    private Color fretTextColor01 = Colors.Aqua;
    public Color FretTextColor01
    {
        get { return fretTextColor01; }
        set { SetPropertyValue(ref fretTextColor01, value); }
    }
    private Color fretTextColor02 = Colors.DimGray;
    public Color FretTextColor02
    {
        get { return fretTextColor02; }
        set { SetPropertyValue(ref fretTextColor02, value); }
    }
    private Color fretTextColor03 = Colors.Aqua;
    public Color FretTextColor03
    {
        get { return fretTextColor03; }
        set { SetPropertyValue(ref fretTextColor03, value); }
    }
    private Color fretTextColor04 = Colors.DimGray;
    public Color FretTextColor04
    {
        get { return fretTextColor04; }
        set { SetPropertyValue(ref fretTextColor04, value); }
    }
    private Color fretTextColor05 = Colors.Aqua;
    public Color FretTextColor05
    {
        get { return fretTextColor05; }
        set { SetPropertyValue(ref fretTextColor05, value); }
    }
    private Color fretTextColor06 = Colors.DimGray;
    public Color FretTextColor06
    {
        get { return fretTextColor06; }
        set { SetPropertyValue(ref fretTextColor06, value); }
    }
    private Color fretTextColor07 = Colors.Aqua;
    public Color FretTextColor07
    {
        get { return fretTextColor07; }
        set { SetPropertyValue(ref fretTextColor07, value); }
    }
    private Color fretTextColor08 = Colors.DimGray;
    public Color FretTextColor08
    {
        get { return fretTextColor08; }
        set { SetPropertyValue(ref fretTextColor08, value); }
    }
    private Color fretTextColor09 = Colors.DimGray;
    public Color FretTextColor09
    {
        get { return fretTextColor09; }
        set { SetPropertyValue(ref fretTextColor09, value); }
    }
    private Color fretTextColor10 = Colors.Aqua;
    public Color FretTextColor10
    {
        get { return fretTextColor10; }
        set { SetPropertyValue(ref fretTextColor10, value); }
    }
    private Color fretTextColor11 = Colors.DimGray;
    public Color FretTextColor11
    {
        get { return fretTextColor11; }
        set { SetPropertyValue(ref fretTextColor11, value); }
    }
    private Color fretTextColor12 = Colors.Aqua;
    public Color FretTextColor12
    {
        get { return fretTextColor12; }
        set { SetPropertyValue(ref fretTextColor12, value); }
    }
    private Color fretTextColor13 = Colors.DimGray;
    public Color FretTextColor13
    {
        get { return fretTextColor13; }
        set { SetPropertyValue(ref fretTextColor13, value); }
    }
    private Color fretTextColor14 = Colors.DimGray;
    public Color FretTextColor14
    {
        get { return fretTextColor14; }
        set { SetPropertyValue(ref fretTextColor14, value); }
    }
    private Color fretTextColor15 = Colors.Aqua;
    public Color FretTextColor15
    {
        get { return fretTextColor15; }
        set { SetPropertyValue(ref fretTextColor15, value); }
    }
    /// <summary>
    /// Label under the inversion buttons naming the role of the lowest note. It goes back to
    /// LangResource.Tonic whenever the inversion is reset to 0.
    /// </summary>
    string firstNoteInvText = LangResource.Tonic;
    public string FirstNoteInvText
    {
        get { return firstNoteInvText; }
        set { SetPropertyValue(ref firstNoteInvText, value); }
    }
    /// <summary>
    /// Opacity 1 marks an inversion button as usable and 0.2 as disabled; InvBtAsyncCmd and
    /// InvertAsyncCmd only accept a button at exactly 1. SetINVbuttonsNumber rewrites all seven
    /// from the chord's note count, and the starting three usable buttons are replaced as soon as
    /// it runs.
    /// </summary>
    private double btInvOpacity00 = 1;
    public double BtInvOpacity00
    {
        get { return btInvOpacity00; }
        set { SetPropertyValue(ref btInvOpacity00, value); }
    }
    private double btInvOpacity01 = 1;
    public double BtInvOpacity01
    {
        get { return btInvOpacity01; }
        set { SetPropertyValue(ref btInvOpacity01, value); }
    }
    private double btInvOpacity02 = 1;
    public double BtInvOpacity02
    {
        get { return btInvOpacity02; }
        set { SetPropertyValue(ref btInvOpacity02, value); }
    }
    private double btInvOpacity03 = 0.2;
    public double BtInvOpacity03
    {
        get { return btInvOpacity03; }
        set { SetPropertyValue(ref btInvOpacity03, value); }
    }
    private double btInvOpacity04 = 0.2;
    public double BtInvOpacity04
    {
        get { return btInvOpacity04; }
        set { SetPropertyValue(ref btInvOpacity04, value); }
    }
    private double btInvOpacity05 = 0.2;
    public double BtInvOpacity05
    {
        get { return btInvOpacity05; }
        set { SetPropertyValue(ref btInvOpacity05, value); }
    }
    private double btInvOpacity06 = 0.2;
    public double BtInvOpacity06
    {
        get { return btInvOpacity06; }
        set { SetPropertyValue(ref btInvOpacity06, value); }
    }
    /// <summary>
    /// White marks the selected inversion and Aqua the others. Index 00 starts White to match the
    /// initial InversionWanted of "0"; InvBtAsyncCmd and InvertAsyncCmd find the current choice by
    /// looking for White.
    /// </summary>
    private Color btInvBGColor00 = Colors.White;
    public Color BtInvBGColor00
    {
        get { return btInvBGColor00; }
        set { SetPropertyValue(ref btInvBGColor00, value); }
    }
    private Color btInvBGColor01 = Colors.Aqua;
    public Color BtInvBGColor01
    {
        get { return btInvBGColor01; }
        set { SetPropertyValue(ref btInvBGColor01, value); }
    }
    private Color btInvBGColor02 = Colors.Aqua;
    public Color BtInvBGColor02
    {
        get { return btInvBGColor02; }
        set { SetPropertyValue(ref btInvBGColor02, value); }
    }
    private Color btInvBGColor03 = Colors.Aqua;
    public Color BtInvBGColor03
    {
        get { return btInvBGColor03; }
        set { SetPropertyValue(ref btInvBGColor03, value); }
    }
    private Color btInvBGColor04 = Colors.Aqua;
    public Color BtInvBGColor04
    {
        get { return btInvBGColor04; }
        set { SetPropertyValue(ref btInvBGColor04, value); }
    }
    private Color btInvBGColor05 = Colors.Aqua;
    public Color BtInvBGColor05
    {
        get { return btInvBGColor05; }
        set { SetPropertyValue(ref btInvBGColor05, value); }
    }
    private Color btInvBGColor06 = Colors.Aqua;
    public Color BtInvBGColor06
    {
        get { return btInvBGColor06; }
        set { SetPropertyValue(ref btInvBGColor06, value); }
    }


    /// <summary>
    /// Fifteen fill colors, indexed 00 to 14, one fewer than the fret labels. The FretWanted setter
    /// paints a window of them DimGray around the selected fret after ClearAllFretFill sets them
    /// all Aqua.
    /// </summary>
    private Color fretFill00 = Colors.DimGray;
    public Color FretFill00
    {
        get { return fretFill00; }
        set { SetPropertyValue(ref fretFill00, value); }
    }
    private Color fretFill01 = Colors.DimGray;
    public Color FretFill01
    {
        get { return fretFill01; }
        set { SetPropertyValue(ref fretFill01, value); }
    }
    private Color fretFill02 = Colors.DimGray;
    public Color FretFill02
    {
        get { return fretFill02; }
        set { SetPropertyValue(ref fretFill02, value); }
    }
    private Color fretFill03 = Colors.Aqua;
    public Color FretFill03
    {
        get { return fretFill03; }
        set { SetPropertyValue(ref fretFill03, value); }
    }
    private Color fretFill04 = Colors.Aqua;
    public Color FretFill04
    {
        get { return fretFill04; }
        set { SetPropertyValue(ref fretFill04, value); }
    }
    private Color fretFill05 = Colors.Aqua;
    public Color FretFill05
    {
        get { return fretFill05; }
        set { SetPropertyValue(ref fretFill05, value); }
    }
    private Color fretFill06 = Colors.Aqua;
    public Color FretFill06
    {
        get { return fretFill06; }
        set { SetPropertyValue(ref fretFill06, value); }
    }
    private Color fretFill07 = Colors.Aqua;
    public Color FretFill07
    {
        get { return fretFill07; }
        set { SetPropertyValue(ref fretFill07, value); }
    }
    private Color fretFill08 = Colors.Aqua;
    public Color FretFill08
    {
        get { return fretFill08; }
        set { SetPropertyValue(ref fretFill08, value); }
    }
    private Color fretFill09 = Colors.Aqua;
    public Color FretFill09
    {
        get { return fretFill09; }
        set { SetPropertyValue(ref fretFill09, value); }
    }
    private Color fretFill10 = Colors.Aqua;
    public Color FretFill10
    {
        get { return fretFill10; }
        set { SetPropertyValue(ref fretFill10, value); }
    }
    private Color fretFill11 = Colors.Aqua;
    public Color FretFill11
    {
        get { return fretFill11; }
        set { SetPropertyValue(ref fretFill11, value); }
    }
    private Color fretFill12 = Colors.Aqua;
    public Color FretFill12
    {
        get { return fretFill12; }
        set { SetPropertyValue(ref fretFill12, value); }
    }
    private Color fretFill13 = Colors.Aqua;
    public Color FretFill13
    {
        get { return fretFill13; }
        set { SetPropertyValue(ref fretFill13, value); }
    }
    private Color fretFill14 = Colors.Aqua;
    public Color FretFill14
    {
        get { return fretFill14; }
        set { SetPropertyValue(ref fretFill14, value); }
    }
    /// <summary>
    /// Black marks the frets inside the highlighted search window and App.CreaIdMancheColor marks
    /// the rest. The window moves with the FretWanted setter, after ClearAllFretBackgroundColor
    /// resets every entry.
    /// </summary>
    private Color fretBackgroundColor00 = Colors.Black;
    public Color FretBackgroundColor00
    {
        get { return fretBackgroundColor00; }
        set { SetPropertyValue(ref fretBackgroundColor00, value); }
    }
    private Color fretBackgroundColor01 = Colors.Black;
    public Color FretBackgroundColor01
    {
        get { return fretBackgroundColor01; }
        set { SetPropertyValue(ref fretBackgroundColor01, value); }
    }
    private Color fretBackgroundColor02 = Colors.Black;
    public Color FretBackgroundColor02
    {
        get { return fretBackgroundColor02; }
        set { SetPropertyValue(ref fretBackgroundColor02, value); }
    }
    private Color fretBackgroundColor03 = App.CreaIdMancheColor;
    public Color FretBackgroundColor03
    {
        get { return fretBackgroundColor03; }
        set { SetPropertyValue(ref fretBackgroundColor03, value); }
    }
    private Color fretBackgroundColor04 = App.CreaIdMancheColor;
    public Color FretBackgroundColor04
    {
        get { return fretBackgroundColor04; }
        set { SetPropertyValue(ref fretBackgroundColor04, value); }
    }
    private Color fretBackgroundColor05 = App.CreaIdMancheColor;
    public Color FretBackgroundColor05
    {
        get { return fretBackgroundColor05; }
        set { SetPropertyValue(ref fretBackgroundColor05, value); }
    }
    private Color fretBackgroundColor06 = App.CreaIdMancheColor;
    public Color FretBackgroundColor06
    {
        get { return fretBackgroundColor06; }
        set { SetPropertyValue(ref fretBackgroundColor06, value); }
    }
    private Color fretBackgroundColor07 = App.CreaIdMancheColor;
    public Color FretBackgroundColor07
    {
        get { return fretBackgroundColor07; }
        set { SetPropertyValue(ref fretBackgroundColor07, value); }
    }
    private Color fretBackgroundColor08 = App.CreaIdMancheColor;
    public Color FretBackgroundColor08
    {
        get { return fretBackgroundColor08; }
        set { SetPropertyValue(ref fretBackgroundColor08, value); }
    }
    private Color fretBackgroundColor09 = App.CreaIdMancheColor;
    public Color FretBackgroundColor09
    {
        get { return fretBackgroundColor09; }
        set { SetPropertyValue(ref fretBackgroundColor09, value); }
    }
    private Color fretBackgroundColor10 = App.CreaIdMancheColor;
    public Color FretBackgroundColor10
    {
        get { return fretBackgroundColor10; }
        set { SetPropertyValue(ref fretBackgroundColor10, value); }
    }
    private Color fretBackgroundColor11 = App.CreaIdMancheColor;
    public Color FretBackgroundColor11
    {
        get { return fretBackgroundColor11; }
        set { SetPropertyValue(ref fretBackgroundColor11, value); }
    }
    private Color fretBackgroundColor12 = App.CreaIdMancheColor;
    public Color FretBackgroundColor12
    {
        get { return fretBackgroundColor12; }
        set { SetPropertyValue(ref fretBackgroundColor12, value); }
    }
    private Color fretBackgroundColor13 = App.CreaIdMancheColor;
    public Color FretBackgroundColor13
    {
        get { return fretBackgroundColor13; }
        set { SetPropertyValue(ref fretBackgroundColor13, value); }
    }
    private Color fretBackgroundColor14 = App.CreaIdMancheColor;
    public Color FretBackgroundColor14
    {
        get { return fretBackgroundColor14; }
        set { SetPropertyValue(ref fretBackgroundColor14, value); }
    }
    #endregion
    #region CAPO COLORS PROPERTIES
    /// <summary>
    /// Despite the name, these hold opacities, with 0 hiding and 1 showing the capo marker at that
    /// fret. PlaceCapoOrNot shows one entry, the capo fret, after ClearCapo has hidden entries 1 to
    /// 9.
    /// </summary>
    private double capoChordPageColor00 = 0;
    public double CapoChordPageColor00
    {
        get { return capoChordPageColor00; }
        set { SetPropertyValue(ref capoChordPageColor00, value); }
    }
    private double capoChordPageColor01 = 0;
    public double CapoChordPageColor01
    {
        get { return capoChordPageColor01; }
        set { SetPropertyValue(ref capoChordPageColor01, value); }
    }
    private double capoChordPageColor02 = 0;
    public double CapoChordPageColor02
    {
        get { return capoChordPageColor02; }
        set { SetPropertyValue(ref capoChordPageColor02, value); }
    }
    private double capoChordPageColor03 = 0;
    public double CapoChordPageColor03
    {
        get { return capoChordPageColor03; }
        set { SetPropertyValue(ref capoChordPageColor03, value); }
    }
    private double capoChordPageColor04 = 0;
    public double CapoChordPageColor04
    {
        get { return capoChordPageColor04; }
        set { SetPropertyValue(ref capoChordPageColor04, value); }
    }
    private double capoChordPageColor05 = 0;
    public double CapoChordPageColor05
    {
        get { return capoChordPageColor05; }
        set { SetPropertyValue(ref capoChordPageColor05, value); }
    }
    private double capoChordPageColor06 = 0;
    public double CapoChordPageColor06
    {
        get { return capoChordPageColor06; }
        set { SetPropertyValue(ref capoChordPageColor06, value); }
    }
    private double capoChordPageColor07 = 0;
    public double CapoChordPageColor07
    {
        get { return capoChordPageColor07; }
        set { SetPropertyValue(ref capoChordPageColor07, value); }
    }
    private double capoChordPageColor08 = 0;
    public double CapoChordPageColor08
    {
        get { return capoChordPageColor08; }
        set { SetPropertyValue(ref capoChordPageColor08, value); }
    }
    private double capoChordPageColor09 = 0;
    public double CapoChordPageColor09
    {
        get { return capoChordPageColor09; }
        set { SetPropertyValue(ref capoChordPageColor09, value); }
    }
    #endregion
    /// <summary>
    /// Space-separated chord-color tokens, with "Basic" meaning no extra token. Several checks also
    /// treat "" as Basic. It is a plain field, so the page sees it only through SearchTitle and the
    /// button colors.
    /// </summary>
    public string chordsColorWanted = "Basic";
    /// <summary>
    /// Same width formula as tonicButtonsMarginL, evaluated once when the instance is built.
    /// </summary>
    readonly double ChordsColorButtonsMarginR = (App.staticColumnLatDWidth - ((2 * ((App.staticColumnLatGWidth * 0.5) - App.largeurManche / 30)) + 2)) / 4;
    public Thickness ChordsColorButtonsMargin => new Thickness(ChordsColorButtonsMarginR, 0, ChordsColorButtonsMarginR, 0);

    #region DISPLAY CHORDS COLORS METHODS
    /// <summary>
    /// Maps a tonic button index 0 to 11 to its text color. Aqua means selectable and Black means
    /// selected, as LightOnTonicBt sets it. Any other index gives Black, which TonicButtonCmd
    /// treats as already selected, so the tap does nothing.
    /// </summary>
    private Color BtTonicTextColor(int num)
    {
        return num switch
        {
            0 => BtTonicTextColor00,
            1 => BtTonicTextColor01,
            2 => BtTonicTextColor02,
            3 => BtTonicTextColor03,
            4 => BtTonicTextColor04,
            5 => BtTonicTextColor05,
            6 => BtTonicTextColor06,
            7 => BtTonicTextColor07,
            8 => BtTonicTextColor08,
            9 => BtTonicTextColor09,
            10 => BtTonicTextColor10,
            11 => BtTonicTextColor11,
            _ => Colors.Black,
        };
    }
    /// <summary>
    /// Background of tonic button num. It is White when selected and Transparent otherwise, and any
    /// index outside 0 to 11 gives Black.
    /// </summary>
    private Color BtTonicBackgroundColor(int num)
    {
        return num switch
        {
            0 => BtTonicBackgroundColor00,
            1 => BtTonicBackgroundColor01,
            2 => BtTonicBackgroundColor02,
            3 => BtTonicBackgroundColor03,
            4 => BtTonicBackgroundColor04,
            5 => BtTonicBackgroundColor05,
            6 => BtTonicBackgroundColor06,
            7 => BtTonicBackgroundColor07,
            8 => BtTonicBackgroundColor08,
            9 => BtTonicBackgroundColor09,
            10 => BtTonicBackgroundColor10,
            11 => BtTonicBackgroundColor11,
            _ => Colors.Black,
        };
    }
    /// <summary>
    /// Text color of chord-color button num, 0 to 24. Aqua means available, Black means selected
    /// and DarkSlateGray means disabled. ChordColorButtonAsyncCmd picks add, remove or neither from
    /// this value, and any index outside the range gives Black.
    /// </summary>
    private Color BtChordColorTextColor(int num)
    {
        return num switch
        {
            0 => BtChordColorTextColor00,
            1 => BtChordColorTextColor01,
            2 => BtChordColorTextColor02,
            3 => BtChordColorTextColor03,
            4 => BtChordColorTextColor04,
            5 => BtChordColorTextColor05,
            6 => BtChordColorTextColor06,
            7 => BtChordColorTextColor07,
            8 => BtChordColorTextColor08,
            9 => BtChordColorTextColor09,
            10 => BtChordColorTextColor10,
            11 => BtChordColorTextColor11,
            12 => BtChordColorTextColor12,
            13 => BtChordColorTextColor13,
            14 => BtChordColorTextColor14,
            15 => BtChordColorTextColor15,
            16 => BtChordColorTextColor16,
            17 => BtChordColorTextColor17,
            18 => BtChordColorTextColor18,
            19 => BtChordColorTextColor19,
            20 => BtChordColorTextColor20,
            21 => BtChordColorTextColor21,
            22 => BtChordColorTextColor22,
            23 => BtChordColorTextColor23,
            24 => BtChordColorTextColor24,
            _ => Colors.Black,
        };
    }
    /// <summary>
    /// Background of chord-color button num. LightOnChordColorBt only lights a button whose
    /// background is Transparent, and any index outside 0 to 24 also gives Transparent.
    /// </summary>
    private Color BtChordColorBackgroundColor(int num)
    {
        return num switch
        {
            0 => BtChordColorBackgroundColor00,
            1 => BtChordColorBackgroundColor01,
            2 => BtChordColorBackgroundColor02,
            3 => BtChordColorBackgroundColor03,
            4 => BtChordColorBackgroundColor04,
            5 => BtChordColorBackgroundColor05,
            6 => BtChordColorBackgroundColor06,
            7 => BtChordColorBackgroundColor07,
            8 => BtChordColorBackgroundColor08,
            9 => BtChordColorBackgroundColor09,
            10 => BtChordColorBackgroundColor10,
            11 => BtChordColorBackgroundColor11,
            12 => BtChordColorBackgroundColor12,
            13 => BtChordColorBackgroundColor13,
            14 => BtChordColorBackgroundColor14,
            15 => BtChordColorBackgroundColor15,
            16 => BtChordColorBackgroundColor16,
            17 => BtChordColorBackgroundColor17,
            18 => BtChordColorBackgroundColor18,
            19 => BtChordColorBackgroundColor19,
            20 => BtChordColorBackgroundColor20,
            21 => BtChordColorBackgroundColor21,
            22 => BtChordColorBackgroundColor22,
            23 => BtChordColorBackgroundColor23,
            24 => BtChordColorBackgroundColor24,
            _ => Colors.Transparent,
        };
    }
    /// <summary>
    /// Visibility of tonic button num. Any index outside 0 to 11 gives false.
    /// </summary>
    private bool BtTonicIsVisible(int num)
    {
        return num switch
        {
            0 => BtTonicIsVisible00,
            1 => BtTonicIsVisible01,
            2 => BtTonicIsVisible02,
            3 => BtTonicIsVisible03,
            4 => BtTonicIsVisible04,
            5 => BtTonicIsVisible05,
            6 => BtTonicIsVisible06,
            7 => BtTonicIsVisible07,
            8 => BtTonicIsVisible08,
            9 => BtTonicIsVisible09,
            10 => BtTonicIsVisible10,
            11 => BtTonicIsVisible11,
            _ => false,
        };
    }
    /// <summary>
    /// Visibility of chord-color button num. Any index outside 0 to 24 gives false.
    /// </summary>
    private bool BtChordColorIsVisible(int num)
    {
        return num switch
        {
            0 => BtChordColorIsVisible00,
            1 => BtChordColorIsVisible01,
            2 => BtChordColorIsVisible02,
            3 => BtChordColorIsVisible03,
            4 => BtChordColorIsVisible04,
            5 => BtChordColorIsVisible05,
            6 => BtChordColorIsVisible06,
            7 => BtChordColorIsVisible07,
            8 => BtChordColorIsVisible08,
            9 => BtChordColorIsVisible09,
            10 => BtChordColorIsVisible10,
            11 => BtChordColorIsVisible11,
            12 => BtChordColorIsVisible12,
            13 => BtChordColorIsVisible13,
            14 => BtChordColorIsVisible14,
            15 => BtChordColorIsVisible15,
            16 => BtChordColorIsVisible16,
            17 => BtChordColorIsVisible17,
            18 => BtChordColorIsVisible18,
            19 => BtChordColorIsVisible19,
            20 => BtChordColorIsVisible20,
            21 => BtChordColorIsVisible21,
            22 => BtChordColorIsVisible22,
            23 => BtChordColorIsVisible23,
            24 => BtChordColorIsVisible24,
            _ => false,
        };
    }
    #endregion

    #region USERPREFs PROPERTIES
    /// <summary>
    /// Row heights start from App's static size tiers and notify the layout when set.
    /// </summary>
    private double tuningSearchRowHeight = App.static6XLsize;
    public double TuningSearchRowHeight
    {
        get { return tuningSearchRowHeight; }
        set { SetPropertyValue(ref tuningSearchRowHeight, value); }
    }
    private double invCapoSearchRowHeight = App.static8XLsize;
    public double InvCapoSearchRowHeight
    {
        get { return invCapoSearchRowHeight; }
        set { SetPropertyValue(ref invCapoSearchRowHeight, value); }
    }
    private double fretSearchRowHeight = App.static7XLsize;
    public double FretSearchRowHeight
    {
        get { return fretSearchRowHeight; }
        set { SetPropertyValue(ref fretSearchRowHeight, value); }
    }
    #endregion
    #region SELECT LIST METHODS
    /// <summary>
    /// RowSpanListChords and RowNumListChords always change together in the
    /// VisibilitySidesCacheTagsSearch setter: 1 and 8 normally, 5 and 4 while the tag search cache
    /// covers the sides.
    /// </summary>
    private int rowSpanListChords = 1;
    public int RowSpanListChords
    {
        get { return rowSpanListChords; }
        set { SetPropertyValue(ref rowSpanListChords, value); }
    }
    private int rowNumListChords = 8;
    public int RowNumListChords
    {
        get { return rowNumListChords; }
        set { SetPropertyValue(ref rowNumListChords, value); }
    }
    private string tuningSearchBarText = "";
    public string TuningSearchBarText
    {
        get { return tuningSearchBarText; }
        set { SetPropertyValue(ref tuningSearchBarText, value); }
    }
    private string searchTitle = "";
    private bool searchTitleInfosCHordsIsVisible = false;
    public bool SearchTitleInfosCHordsIsVisible
    {
        get { return searchTitleInfosCHordsIsVisible; }
        set { SetPropertyValue(ref searchTitleInfosCHordsIsVisible, value); }
    }
    private string tonicStr;
    public string TonicStr
    {
        get { return tonicStr; }
        set { SetPropertyValue(ref tonicStr, value); }
    }
    public string SearchTitle
    {
        get { return searchTitle; }
        set { SetPropertyValue(ref searchTitle, value); }
    }
    private string tagSearchBarText = "";
    public string TagSearchBarText
    {
        get { return tagSearchBarText; }
        set { SetPropertyValue(ref tagSearchBarText, value); }
    }
    private bool tagsSearchBarFocused = false;
    public bool TagSearchBarFocused
    {
        get { return tagsSearchBarFocused; }
        set { SetPropertyValue(ref tagsSearchBarFocused, value); }
    }
    private Chord chordSelected;
    public Chord ChordSelected
    {
        get { return chordSelected; }
        set { SetPropertyValue(ref chordSelected, value); }
    }
    /// <summary>
    /// Inversion index as a string, "0" to "6". Several methods call int.Parse on it, so it must
    /// always hold digits.
    /// </summary>
    private string inversionWanted = "0";
    public string InversionWanted
    {
        get { return inversionWanted; }
        set { SetPropertyValue(ref inversionWanted, value); }
    }
    private string fretWanted = "0";
    public string FretWanted
    {
        get { return fretWanted; }
        // The new value is stored first, then all four fret color sets are reset and a window is
        // painted from the stored value. This happens on every assignment, even when the value is
        // unchanged. Only "0" to "15" paint anything; any other string leaves every fret in its
        // reset state.
        set
        {
            SetPropertyValue(ref fretWanted, value);
            ClearAllFretBackgroundColor();
            ClearAllFretTextBackgroundColor();
            ClearAllFretBackgroundColor();
            ClearAllFretFill();
            ClearAllFretTextColor();
            switch (fretWanted)
            {
                // Frets 0 to 3 highlight from fret 00 up to one past the selection. For "2", fills
                // and backgrounds 00 to 03 change.
                case "0":
                    FretTextColor00 = Colors.Black;
                    FretTextBackgroundColor00 = Colors.White;
                    FretFill00 = Colors.DimGray;
                    FretFill01 = Colors.DimGray;
                    FretBackgroundColor00 = Colors.Black;
                    FretBackgroundColor01 = Colors.Black;
                    break;
                case "1":
                    FretTextColor01 = Colors.Black;
                    FretTextBackgroundColor01 = Colors.White;
                    FretFill00 = Colors.DimGray;
                    FretFill01 = Colors.DimGray;
                    FretFill02 = Colors.DimGray;
                    FretBackgroundColor00 = Colors.Black;
                    FretBackgroundColor01 = Colors.Black;
                    FretBackgroundColor02 = Colors.Black;
                    break;
                case "2":
                    FretTextColor02 = Colors.Black;
                    FretTextBackgroundColor02 = Colors.White;
                    FretFill00 = Colors.DimGray;
                    FretFill01 = Colors.DimGray;
                    FretFill02 = Colors.DimGray;
                    FretFill03 = Colors.DimGray;
                    FretBackgroundColor00 = Colors.Black;
                    FretBackgroundColor01 = Colors.Black;
                    FretBackgroundColor02 = Colors.Black;
                    FretBackgroundColor03 = Colors.Black;
                    break;
                case "3":
                    FretTextColor03 = Colors.Black;
                    FretTextBackgroundColor03 = Colors.White;
                    FretFill00 = Colors.DimGray;
                    FretFill01 = Colors.DimGray;
                    FretFill02 = Colors.DimGray;
                    FretFill03 = Colors.DimGray;
                    FretFill04 = Colors.DimGray;
                    FretBackgroundColor00 = Colors.Black;
                    FretBackgroundColor01 = Colors.Black;
                    FretBackgroundColor02 = Colors.Black;
                    FretBackgroundColor03 = Colors.Black;
                    FretBackgroundColor04 = Colors.Black;
                    break;

                // From fret 4 on, the window runs from three below to one above the selection. For
                // "5", fills and backgrounds 02 to 06 turn DimGray and Black.
                case "4":
                    FretTextColor04 = Colors.Black;
                    FretTextBackgroundColor04 = Colors.White;
                    FretFill01 = Colors.DimGray;
                    FretFill02 = Colors.DimGray;
                    FretFill03 = Colors.DimGray;
                    FretFill04 = Colors.DimGray;
                    FretFill05 = Colors.DimGray;
                    FretBackgroundColor01 = Colors.Black;
                    FretBackgroundColor02 = Colors.Black;
                    FretBackgroundColor03 = Colors.Black;
                    FretBackgroundColor04 = Colors.Black;
                    FretBackgroundColor05 = Colors.Black;
                    break;
                case "5":
                    FretTextColor05 = Colors.Black;
                    FretTextBackgroundColor05 = Colors.White;
                    FretFill02 = Colors.DimGray;
                    FretFill03 = Colors.DimGray;
                    FretFill04 = Colors.DimGray;
                    FretFill05 = Colors.DimGray;
                    FretFill06 = Colors.DimGray;
                    FretBackgroundColor02 = Colors.Black;
                    FretBackgroundColor03 = Colors.Black;
                    FretBackgroundColor04 = Colors.Black;
                    FretBackgroundColor05 = Colors.Black;
                    FretBackgroundColor06 = Colors.Black;
                    break;
                case "6":
                    FretTextColor06 = Colors.Black;
                    FretTextBackgroundColor06 = Colors.White;
                    FretFill03 = Colors.DimGray;
                    FretFill04 = Colors.DimGray;
                    FretFill05 = Colors.DimGray;
                    FretFill06 = Colors.DimGray;
                    FretFill07 = Colors.DimGray;
                    FretBackgroundColor03 = Colors.Black;
                    FretBackgroundColor04 = Colors.Black;
                    FretBackgroundColor05 = Colors.Black;
                    FretBackgroundColor06 = Colors.Black;
                    FretBackgroundColor07 = Colors.Black;
                    break;
                case "7":
                    FretTextColor07 = Colors.Black;
                    FretTextBackgroundColor07 = Colors.White;
                    FretFill04 = Colors.DimGray;
                    FretFill05 = Colors.DimGray;
                    FretFill06 = Colors.DimGray;
                    FretFill07 = Colors.DimGray;
                    FretFill08 = Colors.DimGray;
                    FretBackgroundColor04 = Colors.Black;
                    FretBackgroundColor05 = Colors.Black;
                    FretBackgroundColor06 = Colors.Black;
                    FretBackgroundColor07 = Colors.Black;
                    FretBackgroundColor08 = Colors.Black;
                    break;
                case "8":
                    FretTextColor08 = Colors.Black;
                    FretTextBackgroundColor08 = Colors.White;
                    FretFill05 = Colors.DimGray;
                    FretFill06 = Colors.DimGray;
                    FretFill07 = Colors.DimGray;
                    FretFill08 = Colors.DimGray;
                    FretFill09 = Colors.DimGray;
                    FretBackgroundColor05 = Colors.Black;
                    FretBackgroundColor06 = Colors.Black;
                    FretBackgroundColor07 = Colors.Black;
                    FretBackgroundColor08 = Colors.Black;
                    FretBackgroundColor09 = Colors.Black;
                    break;
                case "9":
                    FretTextColor09 = Colors.Black;
                    FretTextBackgroundColor09 = Colors.White;
                    FretFill06 = Colors.DimGray;
                    FretFill07 = Colors.DimGray;
                    FretFill08 = Colors.DimGray;
                    FretFill09 = Colors.DimGray;
                    FretFill10 = Colors.DimGray;
                    FretBackgroundColor06 = Colors.Black;
                    FretBackgroundColor07 = Colors.Black;
                    FretBackgroundColor08 = Colors.Black;
                    FretBackgroundColor09 = Colors.Black;
                    FretBackgroundColor10 = Colors.Black;
                    break;
                case "10":
                    FretTextColor10 = Colors.Black;
                    FretTextBackgroundColor10 = Colors.White;
                    FretFill07 = Colors.DimGray;
                    FretFill08 = Colors.DimGray;
                    FretFill09 = Colors.DimGray;
                    FretFill10 = Colors.DimGray;
                    FretFill11 = Colors.DimGray;
                    FretBackgroundColor07 = Colors.Black;
                    FretBackgroundColor08 = Colors.Black;
                    FretBackgroundColor09 = Colors.Black;
                    FretBackgroundColor10 = Colors.Black;
                    FretBackgroundColor11 = Colors.Black;
                    break;
                case "11":
                    FretTextColor11 = Colors.Black;
                    FretTextBackgroundColor11 = Colors.White;
                    FretFill08 = Colors.DimGray;
                    FretFill09 = Colors.DimGray;
                    FretFill10 = Colors.DimGray;
                    FretFill11 = Colors.DimGray;
                    FretFill12 = Colors.DimGray;
                    FretBackgroundColor08 = Colors.Black;
                    FretBackgroundColor09 = Colors.Black;
                    FretBackgroundColor10 = Colors.Black;
                    FretBackgroundColor11 = Colors.Black;
                    FretBackgroundColor12 = Colors.Black;
                    break;
                case "12":
                    FretTextColor12 = Colors.Black;
                    FretTextBackgroundColor12 = Colors.White;
                    FretFill09 = Colors.DimGray;
                    FretFill10 = Colors.DimGray;
                    FretFill11 = Colors.DimGray;
                    FretFill12 = Colors.DimGray;
                    FretFill13 = Colors.DimGray;
                    FretBackgroundColor09 = Colors.Black;
                    FretBackgroundColor10 = Colors.Black;
                    FretBackgroundColor11 = Colors.Black;
                    FretBackgroundColor12 = Colors.Black;
                    FretBackgroundColor13 = Colors.Black;
                    break;
                case "13":
                    FretTextColor13 = Colors.Black;
                    FretTextBackgroundColor13 = Colors.White;
                    FretFill10 = Colors.DimGray;
                    FretFill11 = Colors.DimGray;
                    FretFill12 = Colors.DimGray;
                    FretFill13 = Colors.DimGray;
                    FretFill14 = Colors.DimGray;
                    FretBackgroundColor10 = Colors.Black;
                    FretBackgroundColor11 = Colors.Black;
                    FretBackgroundColor12 = Colors.Black;
                    FretBackgroundColor13 = Colors.Black;
                    FretBackgroundColor14 = Colors.Black;
                    break;
                // At the top of the neck the window is cut at index 14, the last fill and
                // background. "14" covers 11 to 14 and "15" covers 12 to 14.
                case "14":
                    FretTextColor14 = Colors.Black;
                    FretTextBackgroundColor14 = Colors.White;
                    FretFill11 = Colors.DimGray;
                    FretFill12 = Colors.DimGray;
                    FretFill13 = Colors.DimGray;
                    FretFill14 = Colors.DimGray;
                    FretBackgroundColor11 = Colors.Black;
                    FretBackgroundColor12 = Colors.Black;
                    FretBackgroundColor13 = Colors.Black;
                    FretBackgroundColor14 = Colors.Black;
                    break;
                case "15":
                    FretTextColor15 = Colors.Black;
                    FretTextBackgroundColor15 = Colors.White;
                    FretFill12 = Colors.DimGray;
                    FretFill13 = Colors.DimGray;
                    FretFill14 = Colors.DimGray;
                    FretBackgroundColor12 = Colors.Black;
                    FretBackgroundColor13 = Colors.Black;
                    FretBackgroundColor14 = Colors.Black;
                    break;


            }
        }
    }
    /// <summary>
    /// Tonic as a Note enum name; empty means no tonic chosen. It is a plain field, so the UI sees
    /// it through TonicStr and the tonic button colors.
    /// </summary>
    public string tonicWanted = "";
    private string resultsSize = "";
    public string ResultsSize
    {
        get { return resultsSize; }
        set { SetPropertyValue(ref resultsSize, value); }
    }
    private string tagWanted = "";
    public string TagWanted
    {
        get { return tagWanted; }
        set { SetPropertyValue(ref tagWanted, value); }
    }
    /// <summary>
    /// Default tuning string. CancelTuningAsyncCmd restores it, and the cancel button shows only
    /// when TuningWanted differs from this exact spelling.
    /// </summary>
    private string tuningWanted = "E A D G B E";
    public string TuningWanted
    {
        get { return tuningWanted; }
        set { SetPropertyValue(ref tuningWanted, value); }
    }
    private string tuningNameWanted = "Standard";
    public string TuningNameWanted
    {
        get { return tuningNameWanted; }
        set { SetPropertyValue(ref tuningNameWanted, value); }
    }
    private bool cancelTagIsVisible = false;
    public bool CancelTagIsVisible
    {
        get { return cancelTagIsVisible; }
        set { SetPropertyValue(ref cancelTagIsVisible, value); }
    }
    private bool tuningIsVisible = false;
    public bool TuningIsVisible
    {
        get { return tuningIsVisible; }
        set { SetPropertyValue(ref tuningIsVisible, value); }
    }

    private bool tagWantedIsVisible = false;
    public bool TagWantedIsVisible
    {
        get { return tagWantedIsVisible; }
        set { SetPropertyValue(ref tagWantedIsVisible, value); }
    }

    /// <summary>
    /// Nullable so it can be bound to a view property that takes bool?. CapoSearchCmd opens the
    /// suggestions and CapoSuggestionTapedCmd closes them.
    /// </summary>
    private bool? capoSuggestionsIsVisible = false;
    public bool? CapoSuggestionsIsVisible
    {
        get { return capoSuggestionsIsVisible; }
        set { SetPropertyValue(ref capoSuggestionsIsVisible, value); }
    }
    private bool cancelTuningIsVisible = false;
    public bool CancelTuningIsVisible

    {
        get { return cancelTuningIsVisible; }
        set { SetPropertyValue(ref cancelTuningIsVisible, value); }
    }
    private bool clearChordColorsIsVisible = false;
    /// <summary>
    /// The property name differs from its backing field. It is true whenever chordsColorWanted is
    /// neither "" nor "Basic".
    /// </summary>
    public bool CancelChordColorsBtIsVisible
    {
        get { return clearChordColorsIsVisible; }
        set { SetPropertyValue(ref clearChordColorsIsVisible, value); }
    }

    private bool cancelCapoIsVisible = false;
    public bool CancelCapoIsVisible
    {
        get { return cancelCapoIsVisible; }
        set { SetPropertyValue(ref cancelCapoIsVisible, value); }
    }

    public bool OpenPage = true;
    private bool inputTTagsSearch = true;

    public bool InputTranspTagsSearch
    {
        get { return inputTTagsSearch; }
        set { SetPropertyValue(ref inputTTagsSearch, value); }
    }

    private bool visibilityCentralCacheTagsSearch = false;
    public bool VisibilityCentralCacheTagsSearch
    {
        get { return visibilityCentralCacheTagsSearch; }
        set { SetPropertyValue(ref visibilityCentralCacheTagsSearch, value); }
    }

    private bool visibilitySidesCacheTagsSearch = false;
    public bool VisibilitySidesCacheTagsSearch
    {
        get { return visibilitySidesCacheTagsSearch; }
        // The row layout is changed before this property raises its own change. A binding that
        // reacts to VisibilitySidesCacheTagsSearch therefore already sees the new row numbers.
        set
        {
            RowNumListChords = value ? 4 : 8;
            RowSpanListChords = value ? 5 : 1;
            SetPropertyValue(ref visibilitySidesCacheTagsSearch, value);
        }
    }

    private bool buttonDeleteIsVisible = false;
    public bool ButtonDeleteIsVisible
    {
        get { return buttonDeleteIsVisible; }
        set { SetPropertyValue(ref buttonDeleteIsVisible, value); }
    }
    #endregion

    #region INVERSIONS COLORS METHODS

    private List<Chord> displayChords = new List<Chord>();
    public List<Chord> DisplayChords
    {
        get { return displayChords; }
        // Raises a change on every assignment, even of the same list. Because the list itself is
        // not observable, reassigning is the only way the CollectionView sees new results.
        set
        {
            displayChords = value;
            RaisePropertyChanged(nameof(DisplayChords));
        }
    }
    /// <summary>
    /// Capo fret as a string. It starts empty; FretAsyncCmd turns empty into "0", and the other
    /// paths call int.Parse on it and expect digits.
    /// </summary>
    string capoWanted = "";
    public string CapoWanted
    {
        get { return capoWanted; }
        set { SetPropertyValue(ref capoWanted, value); }
    }
    /// <summary>
    /// Filled by UpdateAllTagsAndTunings. Suggestions taken from it are split on '*' into notes and
    /// name, so entries need that shape.
    /// </summary>
    public List<string> allTunings = new List<string>();
    private bool launchSearchIsEnabled = true;
    public bool LaunchSearchIsEnabled
    {
        get { return launchSearchIsEnabled; }
        set { SetPropertyValue(ref launchSearchIsEnabled, value); }
    }

    public ObservableCollection<string> TuningSuggestions { get; set; } = new ObservableCollection<string>();
    string translatePositions = "";
    public string TranslatePositions
    {
        get { return translatePositions; }
        set { SetPropertyValue(ref translatePositions, value); }
    }
    /// <summary>
    /// Set by LaunchSearchBtCmd and by a tag search. After an update the chord list is shown only
    /// once this is true, and the constructor works it out again from the restored tonic and tag.
    /// </summary>
    public bool firstSearchHaveBeenDone = false;
    private bool listOfChordsIsVisible = false;
    /// <summary>
    /// Shared by MakeOnBoardingBandeauBlink both as a one-second debounce and as the start of the
    /// blink period. It is first set when the instance is built.
    /// </summary>
    DateTime startTime = DateTime.Now;
    private bool invBtIsVisible = false;
    public bool ListOfChordsIsVisible
    {
        get { return listOfChordsIsVisible; }
        // Acts only on a real change. The inversion buttons follow the list. Hiding the list shows
        // the tag arrow when any tag exists and clears the selected chord through
        // OnChordListScrolled; showing the list hides the arrow.
        set
        {
            if (listOfChordsIsVisible != value)
            {
                listOfChordsIsVisible = value;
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
    public bool InvBtIsVisible
    {
        get { return invBtIsVisible; }
        set { SetPropertyValue(ref invBtIsVisible, value); }
    }
    private bool launchSearchBtIsVisible = false;
    public bool LaunchSearchBtIsVisible
    {
        get { return launchSearchBtIsVisible; }
        set { SetPropertyValue(ref launchSearchBtIsVisible, value); }
    }
    private bool flecheTagSearchIsVisible = false;
    public bool FlecheTagSearchIsVisible
    {
        get { return flecheTagSearchIsVisible; }
        set { SetPropertyValue(ref flecheTagSearchIsVisible, value); }
    }
    private bool searchTagIsVisible = true;
    public bool SearchTagEntryIsVisible
    {
        get { return searchTagIsVisible; }
        set { SetPropertyValue(ref searchTagIsVisible, value); }
    }
    private bool searchResultIsVisible = true;
    public bool SearchInfosResultIsVisible
    {
        get { return searchResultIsVisible; }
        set { SetPropertyValue(ref searchResultIsVisible, value); }
    }
    private int resultsSizeint;
    private Chord selectedChord;
    public Chord SelectedChord
    {
        get { return selectedChord; }
        set { SetPropertyValue(ref selectedChord, value); }
    }

    private bool chordsBtGridIsVisible;
    public bool ChordsBtGridIsVisible
    {
        get { return chordsBtGridIsVisible; }
        set { SetPropertyValue(ref chordsBtGridIsVisible, value); }
    }

    private bool toastFullModeIsVisible = false;
    public bool ToastFullModeIsVisible
    {
        get { return toastFullModeIsVisible; }
        set { SetPropertyValue(ref toastFullModeIsVisible, value); }
    }

    private bool onBoardingFindTextIsVisible01 = false;
    public bool OnBoardingFindTextIsVisible01
    {
        get { return onBoardingFindTextIsVisible01; }
        set { SetPropertyValue(ref onBoardingFindTextIsVisible01, value); }
    }
    private bool onBoardingFindTextIsVisible02 = false;
    public bool OnBoardingFindTextIsVisible02
    {
        get { return onBoardingFindTextIsVisible02; }
        set { SetPropertyValue(ref onBoardingFindTextIsVisible02, value); }
    }

    private bool onboardingContinueBtIsVisible = false;
    public bool OnboardingContinueBtIsVisible
    {
        get { return onboardingContinueBtIsVisible; }
        set { SetPropertyValue(ref onboardingContinueBtIsVisible, value); }
    }

    private bool onboardingBandeauHautIsVisible = false;
    public bool OnboardingBandeauHautIsVisible
    {
        get { return onboardingBandeauHautIsVisible; }
        set { SetPropertyValue(ref onboardingBandeauHautIsVisible, value); }
    }
    private bool onboardingactIndIsRunning = false;
    public bool OnboardingActIndIsRunning
    {
        get { return onboardingactIndIsRunning; }
        set { SetPropertyValue(ref onboardingactIndIsRunning, value); }
    }
    #endregion

    #region COMMAND PROPERTIES

    /// <summary>
    /// Each command is expression-bodied, so every read builds a new command instance around the
    /// same method.
    /// </summary>
    public RelayCommand PressLogoCommand => new RelayCommand(PressLogoCmd);
    public RelayCommand ReleaseLogoCommand => new RelayCommand(ReleaseLogoCmd);
    public AsyncRelayCommand SelectChordAsyncCommand => new AsyncRelayCommand(SelectChordAsyncCmd);
    public AsyncRelayCommand<object> SoundSlowCommand => new AsyncRelayCommand<object>(SoundSlowAsyncCmd);
    public AsyncRelayCommand<object> SoundFastCommand => new AsyncRelayCommand<object>(SoundFastAsyncCmd);
    public AsyncRelayCommand<Chord> ShareCommand => new AsyncRelayCommand<Chord>(ShareAsyncCmd);
    public AsyncRelayCommand InvertCommand => new AsyncRelayCommand(InvertAsyncCmd);
    public AsyncRelayCommand CancelCapoCommand => new AsyncRelayCommand(CancelCapoAsyncCmd);
    public RelayCommand CapoSearchCommand => new RelayCommand(CapoSearchCmd);
    public RelayCommand InactiveTagOnCacheCommand => new RelayCommand(InactiveTagOnCacheCmd);
    public AsyncRelayCommand CancelFromTotalCacheCommand => new AsyncRelayCommand(CancelFromTotalCacheAsyncCmd);
    public RelayCommand StopToastFullModeCommand => new RelayCommand(StopToastFullModeCmd);
    public AsyncRelayCommand<object> CancelTagCommand => new AsyncRelayCommand<object>(CancelTagAsyncCmd);
    public AsyncRelayCommand TagSearchBarFocusedCommand => new AsyncRelayCommand(TagSearchBarFocusedAsyncCmd);
    public AsyncRelayCommand TagSearchBarUnfocusedCommand => new AsyncRelayCommand(TagSearchBarUnfocusedAsyncCmd);
    public AsyncRelayCommand TagSearchBarTextChangedCommand => new AsyncRelayCommand(TagSearchBarTextChangedCmd);
    public AsyncRelayCommand<object> TagsSuggestionTapedCommand => new AsyncRelayCommand<object>(TagsSuggestionTapedAsyncCmd);
    public AsyncRelayCommand<string> CancelTuningCommand => new AsyncRelayCommand<string>(CancelTuningAsyncCmd);
    public AsyncRelayCommand TuningSearchBarUnfocusedCommand => new AsyncRelayCommand(TuningSearchBarUnfocusedAsyncCmd);
    public AsyncRelayCommand TuningSearchBarTextChangedCommand => new AsyncRelayCommand(TuningSearchBarTextChangedCmd);
    public AsyncRelayCommand<object> TuningSuggestionTapedCommand => new AsyncRelayCommand<object>(TuningSuggestionTapedAsyncCmd);
    public AsyncRelayCommand TuningSearchBarFocusedCommand => new AsyncRelayCommand(TuningSearchBarFocusedAsyncCmd);

    public AsyncRelayCommand CancelChordColorsCommand => new AsyncRelayCommand(CancelChordColorsAsyncCmd);

    public RelayCommand<string> CapoSuggestionTapedCommand => new RelayCommand<string>(CapoSuggestionTapedCmd);

    public AsyncRelayCommand<string> FretCommand => new AsyncRelayCommand<string>(FretAsyncCmd);

    public AsyncRelayCommand<string> InvBtCommand => new AsyncRelayCommand<string>(InvBtAsyncCmd);
    public AsyncRelayCommand<Chord> SeeTagsCommand => new AsyncRelayCommand<Chord>(SeeTagsAsyncCmd);
    public AsyncRelayCommand<Chord> DeleteChordCommand => new AsyncRelayCommand<Chord>(DeleteChordAsyncCmd);
    public AsyncRelayCommand<Chord> OpenChordCommand => new AsyncRelayCommand<Chord>(OpenChordAsyncCmd);
    public AsyncRelayCommand LaunchSearchBtCommand => new AsyncRelayCommand(LaunchSearchBtCmd);
    public AsyncRelayCommand<string> ChordColorButtonCommand => new AsyncRelayCommand<string>(ChordColorButtonAsyncCmd);
    public RelayCommand<string> TonicButtonCommand => new RelayCommand<string>(TonicButtonCmd);
    public RelayCommand<string> LongPressTonicButtonCommand => new RelayCommand<string>(LongPressTonicButtonAsyncCmd);
    public AsyncRelayCommand MyAccountFromChordPageCommand => new AsyncRelayCommand(MyAccountFromChordPageAsyncCmd);
    public AsyncRelayCommand BackToMotivationCommand => new AsyncRelayCommand(BackToMotivationAsyncCmd);

    public RelayCommand ContinueToAskForRateCommand => new RelayCommand(ContinueToAskForRateCmd);

    /// <summary>
    /// Views passed in by the page so the view-model can scroll the result list and the suggestion
    /// lists, and focus or unfocus the two entries directly.
    /// </summary>
    readonly CollectionView chordsCollectionView;
    readonly ScrollView tagsSuggestionsAllChordsSV;
    readonly ScrollView tuningSuggestionsSV;
    public Entry tagSearchBar;
    public Entry tuningSearchBar;


    #endregion
    #region CONSTRUCTOR
    /// <summary>
    /// Order matters: the views and tags are loaded first, then the search state is restored from
    /// Transvers.memoChordsPage, and the button states are set last from the restored fields.
    /// </summary>
    public ChordsVM(string title, Entry TagSearchBar, Entry TuningSearchBar, CollectionView ChordsCollectionView, bool byPassUpdateChords, ScrollView TagsSuggestionsAllChordsSV, ScrollView TuningSuggestionsSV)
    {
        App.staticPageName = title;
        BtNavToChordsIsVisible = false;
        MyAccountFromQuizIsVisible = false;

        #region LOAD PAGE
        chordsCollectionView = ChordsCollectionView;
        tagSearchBar = TagSearchBar;
        tuningSearchBar = TuningSearchBar;
        tagsSuggestionsAllChordsSV = TagsSuggestionsAllChordsSV;
        tuningSuggestionsSV = TuningSuggestionsSV;
        // On iOS every list item is sized from the first one instead of each being measured.
        if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
        {
            chordsCollectionView.ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem;
        }

        // Runs before the restore because later steps read App.allTags to decide tag visibility.
        UpdateAllTagsAndTunings();

        #region MESSAGE TO OTHER CLASS
        // Handlers are async lambdas that the messenger does not await. CleanupWeakReference must
        // unregister both before the instance is dropped.
        WeakReferenceMessenger.Default.Register<TuningToChordPositionsMessage>(this, async (r, m) =>
        {
            await TuningPresetSelectedForChordsList(m.Data);
        });

        WeakReferenceMessenger.Default.Register<ChordToFullSearchMessage>(this, async (r, m) =>
        {
            await CurrentChordToChordsList(m.Data);
        });
        #endregion

        // While this is true, UpdateListOfChordsAsync skips its automatic fret move on zero
        // results. It is cleared at the end of the first update.
        Transvers.JustComingFromAnOtherPage = true;
        if (byPassUpdateChords)
        {
            // Reset slots in memo order: no tonic, "Basic" color, no tag, standard tuning, capo
            // "0", fret "1", inversion "0", tuning name "Standard".
            Transvers.memoChordsPage = new string[] { "", "Basic", "", "E A D G B E", "0", "1", "0", "Standard" };
            GetMemoChordsPage();
        }
        else
        {
            GetMemoChordsPage();
            // A restored tonic or tag counts as an earlier search, which decides whether the list
            // is shown again.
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
                // A stored tag is searched again rather than restored from App.memoDisplayChords,
                // since that cache only holds tonic search results.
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

        // These run at once, before the queued main-thread restore has finished, so they reflect
        // the fields loaded by GetMemoChordsPage.
        CancelChordColorsBtIsVisible = chordsColorWanted != "" && chordsColorWanted != "Basic";
        LightOnTonicBt();
        RefreshButtonsChordColor();
        InvBtIsVisible = tonicWanted != "";
        SearchTagEntryIsVisible = App.allTags.Count > 0;
        // The arrow shows only when tags exist and the list is hidden. The check uses the
        // visibility as it stands right now.
        FlecheTagSearchIsVisible = App.allTags.Count > 0 && ListOfChordsIsVisible == false;
        VisibilitySidesCacheTagsSearch = TagWanted != "";
        InputTranspTagsSearch = TagWanted == "";
        BtNavToChordsIsVisible = false;
        MyAccountFromQuizIsVisible = false;

        #endregion
    }
    /// <summary>
    /// Unregisters both message types registered in the constructor, so a dropped instance no
    /// longer receives them.
    /// </summary>
    public void CleanupWeakReference()
    {
        WeakReferenceMessenger.Default.Unregister<TuningToChordPositionsMessage>(this);
        WeakReferenceMessenger.Default.Unregister<ChordToFullSearchMessage>(this);
    }

    private void ContinueToAskForRateCmd()
    {
        CheckAppCountAndRate();
    }

    /// <summary>
    /// Ignored while a blink is running or within one second of the last start. The period is 2000
    /// ms split into 8 steps of 250 ms, each flipping the banner, and the banner always ends
    /// visible.
    /// </summary>
    public async Task MakeOnBoardingBandeauBlink()
    {
        if (byPassOnBoardingBandeauBlink || (DateTime.Now - startTime).TotalMilliseconds < 1000)
        {
            return;
        }

        int duree = 2000;
        int NbreDeClignotements = 8;
        byPassOnBoardingBandeauBlink = true;
        startTime = DateTime.Now;
        while ((DateTime.Now - startTime).TotalMilliseconds < duree)
        {
            OnboardingTextBandeauIsVisible = !OnboardingTextBandeauIsVisible;
            await Task.Delay(duree / NbreDeClignotements);
        }

        OnboardingTextBandeauIsVisible = true;
        byPassOnBoardingBandeauBlink = false;
    }

    #endregion

    #region COMMAND METHODS
    private async Task BackToMotivationAsyncCmd()
    {
    }
    /// <summary>
    /// Passes the current page name so the account page can come back here.
    /// </summary>
    public async Task MyAccountFromChordPageAsyncCmd()
    {
        await TransversNavigation.NavigateToAccountAsync(App.staticPageName);
    }

    /// <summary>
    /// Hides the hint and saves "Stop" on the device, so GetDisplayToastFullMode never shows it
    /// again.
    /// </summary>
    public void StopToastFullModeCmd()
    {
        ToastFullModeIsVisible = false;
        App.userPrefStopToastFullMode = "Stop";
        Transvers.SaveUserPrefStopToastFullModeInDevice();
    }

    /// <summary>
    /// Skipped during onboarding, which is when App.OpenMainPageFromOnBoarding is not empty.
    /// Otherwise the hint shows for five seconds unless the user stored "Stop".
    /// </summary>
    public async Task GetDisplayToastFullMode()
    {
        if (App.OpenMainPageFromOnBoarding != "")
        {
            return;
        }

        if (App.userPrefStopToastFullMode != "Stop")
        {
            ToastFullModeIsVisible = true;
            await Task.Delay(5000);
            ToastFullModeIsVisible = false;
        }
    }
    /// <summary>
    /// Sets each fret label back to its unselected color. None end Black, so until the FretWanted
    /// setter blacks out the chosen fret, FretAsyncCmd accepts a tap on any fret.
    /// </summary>
    private void ClearAllFretTextColor()
    {
        FretTextColor00 = Colors.Aqua;
        FretTextColor01 = Colors.Aqua;
        FretTextColor02 = Colors.DimGray;
        FretTextColor03 = Colors.Aqua;
        FretTextColor04 = Colors.DimGray;
        FretTextColor05 = Colors.Aqua;
        FretTextColor06 = Colors.DimGray;
        FretTextColor07 = Colors.Aqua;
        FretTextColor08 = Colors.DimGray;
        FretTextColor09 = Colors.DimGray;
        FretTextColor10 = Colors.Aqua;
        FretTextColor11 = Colors.DimGray;
        FretTextColor12 = Colors.Aqua;
        FretTextColor13 = Colors.DimGray;
        FretTextColor14 = Colors.DimGray;
        FretTextColor15 = Colors.Aqua;
    }
    /// <summary>
    /// Sets every label background back to Black before a new fret is whitened.
    /// </summary>
    private void ClearAllFretTextBackgroundColor()
    {
        FretTextBackgroundColor00 = Colors.Black;
        FretTextBackgroundColor01 = Colors.Black;
        FretTextBackgroundColor02 = Colors.Black;
        FretTextBackgroundColor03 = Colors.Black;
        FretTextBackgroundColor04 = Colors.Black;
        FretTextBackgroundColor05 = Colors.Black;
        FretTextBackgroundColor06 = Colors.Black;
        FretTextBackgroundColor07 = Colors.Black;
        FretTextBackgroundColor08 = Colors.Black;
        FretTextBackgroundColor09 = Colors.Black;
        FretTextBackgroundColor10 = Colors.Black;
        FretTextBackgroundColor11 = Colors.Black;
        FretTextBackgroundColor12 = Colors.Black;
        FretTextBackgroundColor13 = Colors.Black;
        FretTextBackgroundColor14 = Colors.Black;
        FretTextBackgroundColor15 = Colors.Black;
    }
    /// <summary>
    /// Sets every fill to Aqua so only the new window ends up DimGray.
    /// </summary>
    public void ClearAllFretFill()
    {
        FretFill00 = Colors.Aqua;
        FretFill01 = Colors.Aqua;
        FretFill02 = Colors.Aqua;
        FretFill03 = Colors.Aqua;
        FretFill04 = Colors.Aqua;
        FretFill05 = Colors.Aqua;
        FretFill06 = Colors.Aqua;
        FretFill07 = Colors.Aqua;
        FretFill08 = Colors.Aqua;
        FretFill09 = Colors.Aqua;
        FretFill10 = Colors.Aqua;
        FretFill11 = Colors.Aqua;
        FretFill12 = Colors.Aqua;
        FretFill13 = Colors.Aqua;
        FretFill14 = Colors.Aqua;
    }
    /// <summary>
    /// Puts every fret back to App.CreaIdMancheColor, outside any search window.
    /// </summary>
    public void ClearAllFretBackgroundColor()
    {
        FretBackgroundColor00 = App.CreaIdMancheColor;
        FretBackgroundColor01 = App.CreaIdMancheColor;
        FretBackgroundColor02 = App.CreaIdMancheColor;
        FretBackgroundColor03 = App.CreaIdMancheColor;
        FretBackgroundColor04 = App.CreaIdMancheColor;
        FretBackgroundColor05 = App.CreaIdMancheColor;
        FretBackgroundColor06 = App.CreaIdMancheColor;
        FretBackgroundColor07 = App.CreaIdMancheColor;
        FretBackgroundColor08 = App.CreaIdMancheColor;
        FretBackgroundColor09 = App.CreaIdMancheColor;
        FretBackgroundColor10 = App.CreaIdMancheColor;
        FretBackgroundColor11 = App.CreaIdMancheColor;
        FretBackgroundColor12 = App.CreaIdMancheColor;
        FretBackgroundColor13 = App.CreaIdMancheColor;
        FretBackgroundColor14 = App.CreaIdMancheColor;
    }

    /// <summary>
    /// Hides the per-chord button grid and drops the selection. SelectChordAsyncCmd sets
    /// byPassOnChordListScrolled so its own visibility changes do not trigger this.
    /// </summary>
    public void OnChordListScrolled()
    {
        if (byPassOnChordListScrolled)
        {
            return;
        }

        ChordsBtGridIsVisible = false;
        SelectedChord = null;
    }

    /// <summary>
    /// The flag is raised before the checks so a scroll event during the blink cannot clear the
    /// selection. The grid is shown, hidden and shown again, 200 ms each, as a visual pulse.
    /// </summary>
    private async Task SelectChordAsyncCmd()
    {
        byPassOnChordListScrolled = true;
        if (App.OpenMainPageFromOnBoarding != "")
        {
            return;
        }

        if (SelectedChord == null)
        {
            return;
        }

        ChordsBtGridIsVisible = true;
        await Task.Delay(200);
        ChordsBtGridIsVisible = false;
        await Task.Delay(200);
        ChordsBtGridIsVisible = true;
        byPassOnChordListScrolled = false;
    }
    public async Task CurrentChordToChordsList(Chord c)
    {
        // if chord is already displayed in ChordsPages list, book is not necessary
        if (c != null && c.ChordColor == chordsColorWanted && c.Tonic == tonicWanted)
        {
            return;
        }

        // A chord with an empty FirstFret is ignored. Otherwise the search is rebuilt from the
        // chord's tonic, color and starting fret.
        if (c != null && c.FirstFret != "")
        {
            // Maps the chord's FirstFret, used as an index, to a fret button value. "0" gives "0",
            // "1" gives "3", "2" gives "4", and 13 to 15 all give "15". FirstFret must parse to 0
            // to 15, or int.Parse or the index throws.
            string[] allFrets = ["0", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "15", "15"];
            App.memoDisplayChords.Clear();
            tonicWanted = c.Tonic;
            chordsColorWanted = c.ChordColor;
            FretWanted = allFrets[int.Parse(c.FirstFret)];
            if (chordsColorWanted == "")
            {
                chordsColorWanted = "Basic";
            }

            // Inversion goes back to 0 and the tonic and color buttons are lit again from the new
            // fields before the search, so the page matches the chord's criteria.
            ClearAllBtInvBGC();
            RefreshBtInvBGColor(0, Colors.White);
            InversionWanted = "0";
            FirstNoteInvText = LangResource.Tonic;
            GetAllTonicButtonsOff();
            LightOnTonicBt();
            RefreshButtonsChordColor();
            await LaunchSearchBtCmd();
        }
    }


    /// <summary>
    /// The list is hidden and the cache cleared before the tuning is applied.
    /// TuningSuggestionTapedAsyncCmd then stops after storing the tuning, because the list is not
    /// visible, and the user has to launch the search again. The joined string follows the
    /// notes*name shape that method splits.
    /// </summary>
    public async Task TuningPresetSelectedForChordsList(TuningPreset tuningPreset)
    {
        if (tuningPreset == null)
        {
            return;
        }

        ListOfChordsIsVisible = false;
        App.memoDisplayChords.Clear();
        await TuningSuggestionTapedAsyncCmd(tuningPreset.TuningNotes + "*" + tuningPreset.TuningName);
    }

    private void LongPressTonicButtonAsyncCmd(string i)
    {
    }
    /// <summary>
    /// Rebuilds the page from the saved criteria and App.memoDisplayChords without searching. After
    /// this, DisplayChords and App.memoDisplayChords are the same list object, so clearing the
    /// cache also empties the displayed list.
    /// </summary>
    private void UseMemoToByPassSearchChords()
    {
        GetMemoChordsPage();
        TagWanted = "";
        VisibilitySidesCacheTagsSearch = false;
        InputTranspTagsSearch = true;

        DisplayChords = App.memoDisplayChords;
        PlaceCapoOrNot();
        SetINVbuttonsNumber();
        ClearAllBtInvBGC();
        // Parses the restored inversion, so memo slot 6 must hold digits.
        RefreshBtInvBGColor(int.Parse(InversionWanted), Colors.White);

        // The list reappears only if a search was done before; the buttons are then lit from the
        // restored fields.
        ListOfChordsIsVisible = firstSearchHaveBeenDone;
        RefreshButtonsChordColor();
        LightOnTonicBt();
        LaunchSearchBtIsVisible = tonicWanted != "";

        // For display, every 'd' in the tonic name becomes '#'.
        TonicStr = tonicWanted.Replace("d", "#");
        TagSearchBarText = "";
        CancelTagIsVisible = false;
        ResultsSize = DisplayChords.Count.ToString();
        WriteChordOrChords();
        SearchInfosResultIsVisible = true;

        CancelChordColorsBtIsVisible = chordsColorWanted != "" && chordsColorWanted != "Basic";
    }

    /// <summary>
    /// During onboarding the two hint texts are hidden and a spinner runs while searching. The
    /// hints are then put back as they were.
    /// </summary>
    public async Task LaunchSearchBtCmd()
    {
        bool memo01 = false;
        bool memo02 = false;

        if (App.OpenMainPageFromOnBoarding != "")
        {
            memo01 = OnBoardingFindTextIsVisible01;
            memo02 = OnBoardingFindTextIsVisible02;
            OnboardingActIndIsRunning = true;
            OnBoardingFindTextIsVisible01 = false;
            OnBoardingFindTextIsVisible02 = false;
        }

        // A tonic search clears any tag, both in the field and in memo slot 2. Otherwise
        // UpdateListOfChordsAsync would reload the tag and take the tag path.
        TagWanted = "";
        Transvers.memoChordsPage[2] = "";
        // The search button is disabled while the search runs, and the search counter goes up only
        // after it finishes.
        LaunchSearchIsEnabled = false;
        firstSearchHaveBeenDone = true;

        await RefreshMemoChordsPageAndUpdateChordsAsync();

        LaunchSearchIsEnabled = true;
        Transvers.numberOfChordsSearch++;

        if (App.OpenMainPageFromOnBoarding != "")
        {
            OnboardingActIndIsRunning = false;
            OnBoardingFindTextIsVisible01 = memo01;
            OnBoardingFindTextIsVisible02 = memo02;
        }
    }

    /// <summary>
    /// Writes every criterion into the memo in slot order before searching. UpdateListOfChordsAsync
    /// starts by reading the fields back from the memo, so a criterion not written here would be
    /// lost.
    /// </summary>
    private async Task RefreshMemoChordsPageAndUpdateChordsAsync()
    {
        Transvers.memoChordsPage = [tonicWanted, chordsColorWanted, TagWanted, TuningWanted, CapoWanted, FretWanted, InversionWanted, TuningNameWanted];
        await UpdateListOfChordsAsync();
    }
    /// <summary>
    /// Only a tonic whose text is Aqua, meaning not selected, is taken. Tapping the selected tonic
    /// changes nothing but TonicStr. The index 0 to 11 is cast to Note, and its name becomes
    /// tonicWanted.
    /// </summary>
    public void TonicButtonCmd(string i)
    {
        if (i == null)
        {
            return;
        }

        int j = int.Parse(i);
        if (BtTonicTextColor(j) == Colors.Aqua)
        {
            Note t = (Note)j;
            tonicWanted = t.ToString();
            GetAllTonicButtonsOff();
            if (tonicWanted != "")
            {
                LightOnTonicBt();
            }

            // A new tonic hides the old results and clears the cache, so the user must launch the
            // search again.
            BackToScratch();
        }

        TonicStr = tonicWanted.Replace("d", "#");
    }
    /// <summary>
    /// Hides the results, clears the cached list and leaves tag mode. The search button shows only
    /// when a tonic is chosen, since a tonic search needs one.
    /// </summary>
    void BackToScratch()
    {
        ListOfChordsIsVisible = false;
        App.memoDisplayChords.Clear();
        VisibilitySidesCacheTagsSearch = false;
        InputTranspTagsSearch = true;
        if (tonicWanted != "")
        {
            LaunchSearchBtIsVisible = true;
        }
    }
    /// <summary>
    /// The tapped button's text color picks the action: Aqua adds its token, Black removes it, and
    /// a disabled DarkSlateGray button changes nothing. In every case the name is then simplified
    /// and the buttons are refreshed. The list is hidden first, so the new color needs a new
    /// search.
    /// </summary>
    public async Task ChordColorButtonAsyncCmd(string i)
    {
        if (i == null)
        {
            return;
        }

        BackToScratch();
        int num = int.Parse(i);
        Color num2 = BtChordColorTextColor(num);
        string text = App.AllChordColors[num];
        if (num2 == Colors.Aqua)
        {
            // Ajouter la couleur au nom d'accord
            chordsColorWanted = chordsColorWanted.Replace("Basic", "");
            chordsColorWanted = chordsColorWanted + " " + text;
            // Filtrer le nom d'accord pour le ranger dans l'ordre des système tonaux de Rameau
            chordsColorWanted = chordsColorWanted.Trim();
            // After adding, the tokens from the full name are rebuilt in App.AllChordColors order.
            // The stored name follows that order whatever order the buttons were tapped in, and
            // only tokens found in that list are kept.
            var CName = Transvers.GetFullChordName_Maj_Dim(chordsColorWanted).Split(" ", StringSplitOptions.None);
            var table = System.Array.Empty<string>();
            int j = 0;
            foreach (var item in App.AllChordColors)
            {
                if (CName.Contains(item))
                {
                    j++;
                    System.Array.Resize(ref table, j);
                    table[j - 1] = item;
                }
            }
            chordsColorWanted = string.Join(" ", table);
            LightOnChordColorBt(num);
        }
        else if (num2 == Colors.Black)
        {
            // Removal works on the full name by text replacement, then collapses double spaces.
            // Removing the last token gives "", which becomes "Basic".
            chordsColorWanted = Transvers.GetFullChordName_Maj_Dim(chordsColorWanted).Replace(text, "").Replace("  ", " ").Trim();
            if (chordsColorWanted == "")
            {
                chordsColorWanted = "Basic";
            }

            LightOffOneChordColorBt(num);
        }

        chordsColorWanted = Transvers.GetSimplifiedChordColor(chordsColorWanted);
        SearchTitle = chordsColorWanted.Replace("Basic", "").Trim();
        RefreshButtonsChordColor();
        // If the new chord has fewer notes than the chosen inversion needs, the inversion resets
        // to 0. With inversion "3" and a three-note chord, 3 > 2, so it resets. Otherwise the role
        // label is recomputed for the kept inversion.
        int num3 = SetINVbuttonsNumber();
        if (int.Parse(InversionWanted) > num3 - 1)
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
    public bool byPassOnBoardingBandeauBlink = false;

    private bool byPassOnChordListScrolled = false;
    private string memoTuningWanted;
    private string memoTagWanted;
    private bool AfterTuningSearchBarFocus;
    private bool AfterTagSearchBarFocus;
    #endregion

    #region PARAMETER CHORDLIST METHODS
    /// <summary>
    /// Copies each memo slot into its field in order. The ?? only replaces null entries, so an
    /// empty string in a slot is copied as is. Setting FretWanted here also repaints the fret
    /// colors.
    /// </summary>
    private void GetMemoChordsPage()
    {
        tonicWanted = Transvers.memoChordsPage[0] ?? tonicWanted;
        chordsColorWanted = Transvers.memoChordsPage[1] ?? chordsColorWanted;
        TagWanted = Transvers.memoChordsPage[2] ?? TagWanted;
        TuningWanted = Transvers.memoChordsPage[3] ?? TuningWanted;
        CapoWanted = Transvers.memoChordsPage[4] ?? CapoWanted;
        FretWanted = Transvers.memoChordsPage[5] ?? FretWanted;
        InversionWanted = Transvers.memoChordsPage[6] ?? InversionWanted;
        TuningNameWanted = Transvers.memoChordsPage[7] ?? TuningNameWanted;
    }
    /// <summary>
    /// Central search. It reloads the criteria from the memo and, if a tag is set, lists that tag's
    /// user chords. Otherwise it merges user chords with chords built from fingerings for the
    /// tonic, color, tuning, capo and fret range, caches them and updates the page. Every return
    /// path stops the spinner started here.
    /// </summary>
    public async Task UpdateListOfChordsAsync()
    {
        OnChordListScrolled();
        await RunActInd();

        GetMemoChordsPage();
        // Note.A is only a placeholder. When a tonic exists it is replaced by the note found from
        // the tonic and the inversion's first-note signature element.
        var tonic = Note.A;
        if (tonicWanted != "")
        {
            var tonicStr = Transvers.ConvertStrNoteToNote(tonicWanted);
            var FirstNoteSignatureWanted = await SetInversionsAndGiveFirstNoteWantedSignature(chordsColorWanted, InversionWanted);
            tonic = Transvers.SignatureToNote(tonicStr, FirstNoteSignatureWanted);
        }

        var listOfChords = new List<Chord>();
        #region USER CHORDS SEARCH
        // An unknown tag, or no tonic and no tag, ends the search: the cached list is shown if
        // there is one, otherwise the page is reset.
        if ((!string.IsNullOrEmpty(TagWanted) && !App.allTags.Contains(TagWanted)) ||
            (tonicWanted == "" && string.IsNullOrEmpty(TagWanted)))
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
        if (!string.IsNullOrEmpty(TagWanted))
        {
            SearchTitleInfosCHordsIsVisible = false;
            // A tag search ignores tonic, color, tuning, capo, fret and inversion and passes only
            // the tag.
            listOfChords = Transvers.GetChordListFromUserChords("", "", TagWanted, "", "", "", "");
            TonicStr = "";
            SearchTitle = TagWanted;
            ResultsSize = listOfChords.Count.ToString();
            // TagWanted is never empty here, so the cancel button and tag label are always shown
            // on this path.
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
            DisplayChords = listOfChords;
            firstSearchHaveBeenDone = true;
            WriteChordOrChords();
            Transvers.JustComingFromAnOtherPage = false;
            ListOfChordsIsVisible = true;
            SearchInfosResultIsVisible = false;
            chordsCollectionView.ScrollTo(0, position: ScrollToPosition.MakeVisible, animate: true);
            await StopActInd();
            return;
        }
        #endregion

        // From here on it is a tonic search: the capo markers follow CapoWanted and tag mode is
        // left.
        PlaceCapoOrNot();
        SearchTitleInfosCHordsIsVisible = true;
        VisibilitySidesCacheTagsSearch = false;
        InputTranspTagsSearch = true;

        // This does not run for a search with a tonic. When no search was done yet and there is no
        // tonic, the cached list or a reset page is shown instead.
        if (firstSearchHaveBeenDone == false && tonicWanted == "")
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

        // The search fret cannot sit below the capo. With capo "3" and fret "1", the fret becomes
        // "3", which also repaints the frets.
        if (int.Parse(FretWanted) < int.Parse(CapoWanted))
        {
            FretWanted = CapoWanted;
        }

        // Transvers.GetWantedRange returns the start and end frets searched for this capo and
        // fret.
        int wantedSearchFretRange_Start = Transvers.GetWantedRange(CapoWanted, FretWanted)[0];
        int wantedSearchFretRange_End = Transvers.GetWantedRange(CapoWanted, FretWanted)[1];
        var WantedChordsListFromFingerings = Transvers.GetChordListFromRelativeFingerings(tonicWanted, chordsColorWanted, TuningWanted, CapoWanted, wantedSearchFretRange_Start, wantedSearchFretRange_End, tonic, true);
        // User chords matching all the criteria come first in the list.
        List<Chord> allSpecialChordsWanted = Transvers.GetChordListFromUserChords(tonicWanted, chordsColorWanted, TagWanted, TuningWanted, CapoWanted, FretWanted, InversionWanted);
        listOfChords.AddRange(allSpecialChordsWanted);

        // A fingering chord is added only if it equals none of App.userChords. The check runs over
        // every user chord, not just those returned above, so user chords are not listed twice.
        foreach (var ChordsFromFingerings in WantedChordsListFromFingerings)
        {
            bool SpecialChordIsSearched = true;
            foreach (var SpecialChordWanted in App.userChords)
            {
                if (SpecialChordWanted.Equals(ChordsFromFingerings))
                {
                    SpecialChordIsSearched = false;
                }
            }

            if (SpecialChordIsSearched)
            {
                listOfChords.Add(ChordsFromFingerings);
            }
        }

        // The cache gets a copy of the items rather than the same list, so clearing the cache
        // later does not empty this result.
        DisplayChords = listOfChords;
        App.memoDisplayChords.Clear();
        foreach (var c in DisplayChords)
        {
            App.memoDisplayChords.Add(c);
        }
        resultsSizeint = DisplayChords.Count;

        // For a non-basic color, the color name is taken from the first result so the title uses
        // the stored spelling.
        if (resultsSizeint != 0 && chordsColorWanted != "Basic")
        {
            chordsColorWanted = DisplayChords[0].ChordColor;
        }
        ResultsSize = resultsSizeint.ToString();

        #region Si aucune résultat dans manche décalée + goToFretDepending On Capo Position
        // With no results after a real search, the search steps one fret toward the middle and
        // runs again through FretAsyncCmd. Fret 1 tries 2, fret 14 tries 13, and capo 5 with fret
        // 6 (one above the capo) tries 7. Each retry may move again: from fret 0 with capo 0,
        // frets 1, 2 and 3 are tried, then it stops at 3. The retry only searches while the list
        // is visible.
        if (resultsSizeint == 0 && firstSearchHaveBeenDone && Transvers.JustComingFromAnOtherPage == false)
        {
            int CapoWantedInt = int.Parse(CapoWanted);
            int FretWantedInt = int.Parse(FretWanted);
            int fretUpInt = FretWantedInt + 1;
            int fretDownInt = FretWantedInt - 1;
            int fretBelowCapo = FretWantedInt - CapoWantedInt;
            bool fretHasMoved = true;
            if (FretWanted == "0" || FretWanted == "1" || FretWanted == "2")
            { await FretAsyncCmd(fretUpInt.ToString()); }
            else if (FretWanted == "15" || FretWanted == "14")
            { await FretAsyncCmd(fretDownInt.ToString()); }
            else if (fretBelowCapo == 0 || fretBelowCapo == 1 || fretBelowCapo == 2)
            {
                await FretAsyncCmd(fretUpInt.ToString());
            }
            else
            {
                fretHasMoved = false;
            }
            if (fretHasMoved)
            {
                SearchInfosResultIsVisible = TagWanted == "";
                if (firstSearchHaveBeenDone)
                {
                    ListOfChordsIsVisible = true;
                }
                chordsCollectionView.ScrollTo(0, position: ScrollToPosition.MakeVisible, animate: true);
                await StopActInd();
                return;
            }
        }

        // Still no results: the color name is replaced by the first key of
        // AllPossibleChords.AllChords that Transvers treats as the same color, so the title shows
        // a known spelling.
        if (resultsSizeint == 0)
        {
            foreach (string item in AllPossibleChords.AllChords.Keys)
            {
                if (Transvers.ChordColorsAreTheSame(chordsColorWanted, item))
                {
                    chordsColorWanted = item;
                    break;
                }
            }
        }
        #endregion
        WriteChordOrChords();

        // With no tag, the title shows the tonic with '#' and the color without "Basic"; with a
        // tag, the title is the tag.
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
        Transvers.JustComingFromAnOtherPage = false;
        SearchInfosResultIsVisible = TagWanted == "";
        await StopActInd();
        if (firstSearchHaveBeenDone)
        {
            ListOfChordsIsVisible = true;
        }
        // App.byPassChordListScroll skips one scroll to the top and is cleared right after use.
        if (App.byPassChordListScroll == false)
        {
            chordsCollectionView.ScrollTo(0, position: ScrollToPosition.MakeVisible, animate: true);
        }
        else
        {
            App.byPassChordListScroll = false;
        }
    }
    /// <summary>
    /// Clears capo markers 1 to 9 and shows only the marker for the capo fret. Capo "0" leaves all
    /// markers hidden.
    /// </summary>
    private void PlaceCapoOrNot()
    {
        if (CapoWanted != "0")
        {
            ClearCapo();
            RefreshCapoChordPageColor(int.Parse(CapoWanted), 1);
        }
        else
        {
            ClearCapo();
        }
    }
    /// <summary>
    /// Zero and one result both use the singular label; two or more use the plural.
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
    #endregion
    #region CHORD TEXT AND IMAGE METHODS
    /// <summary>
    /// Passes a speed value of 20 to the shared player, against 500 for the slow command.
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
    /// A null target is ignored. SoundFromChordsPage is true only while this page's playback is
    /// being awaited.
    /// </summary>
    private async Task SoundSlowOrFastAsync(object obj, int speed)
    {
        if (obj == null)
        {
            return;
        }

        Transvers.SoundFromChordsPage = true;
        await TransversPlay.PlaySlowOrFastAsync(obj, speed);
        Transvers.SoundFromChordsPage = false;
    }
    #endregion
    #region FRETS COLORS METHODS
    /// <summary>
    /// Puts all twelve tonic buttons into the selectable state, with a Transparent background and
    /// Aqua text.
    /// </summary>
    void GetAllTonicButtonsOff()
    {
        for (int i = 0; i < 12; i++)
        {
            RefreshBtTonicBackgroundColor(i, Colors.Transparent);
            RefreshBtTonicTextColor(i, Colors.Aqua);
        }
    }
    /// <summary>
    /// Text color of fret label num. Any index outside 0 to 15 gives Black, which FretAsyncCmd
    /// treats as not selectable.
    /// </summary>
    private Color FretTextColor(int num)
    {
        return num switch
        {
            0 => FretTextColor00,
            1 => FretTextColor01,
            2 => FretTextColor02,
            3 => FretTextColor03,
            4 => FretTextColor04,
            5 => FretTextColor05,
            6 => FretTextColor06,
            7 => FretTextColor07,
            8 => FretTextColor08,
            9 => FretTextColor09,
            10 => FretTextColor10,
            11 => FretTextColor11,
            12 => FretTextColor12,
            13 => FretTextColor13,
            14 => FretTextColor14,
            15 => FretTextColor15,
            _ => Colors.Black,
        };
    }
    /// <summary>
    /// Moves the search fret. Frets below the capo and the fret already selected (Black text) are
    /// ignored. The list is searched again only if it is visible; otherwise only the highlight
    /// moves and the launch button shows when a tonic is set.
    /// </summary>
    public async Task FretAsyncCmd(string f)
    {
        if (f == null)
        {
            return;
        }

        bool memo01 = false;
        bool memo02 = false;

        if (App.OpenMainPageFromOnBoarding != "")
        {
            memo01 = OnBoardingFindTextIsVisible01;
            memo02 = OnBoardingFindTextIsVisible02;
            OnboardingActIndIsRunning = true;
            OnBoardingFindTextIsVisible01 = false;
            OnBoardingFindTextIsVisible02 = false;
        }

        if (tonicWanted != "")
        {
            LaunchSearchBtIsVisible = true;
        }

        int i = int.Parse(f);
        // An empty capo becomes "0" here so int.Parse below does not throw.
        if (string.IsNullOrEmpty(CapoWanted))
        {
            CapoWanted = "0";
        }

        var CapoInt = int.Parse(CapoWanted);
        // With capo 3, tapping fret "2" returns at once and nothing changes.
        if (i < CapoInt)
        {
            return;
        }

        if (FretTextColor(i) != Colors.Black)
        {
            FretWanted = f;
            if (ListOfChordsIsVisible)
            {
                await RefreshMemoChordsPageAndUpdateChordsAsync();
            }
        }

        if (App.OpenMainPageFromOnBoarding != "")
        {
            OnboardingActIndIsRunning = false;
            OnBoardingFindTextIsVisible01 = memo01;
            OnBoardingFindTextIsVisible02 = memo02;
        }
    }
    #endregion
    #region INVERSIONS COLORS METHODS
    /// <summary>
    /// Opacity of inversion button num. Any index outside 0 to 6 gives 0, which never passes the ==
    /// 1 checks.
    /// </summary>
    private double BtInvOpacity(int num)
    {
        return num switch
        {
            0 => BtInvOpacity00,
            1 => BtInvOpacity01,
            2 => BtInvOpacity02,
            3 => BtInvOpacity03,
            4 => BtInvOpacity04,
            5 => BtInvOpacity05,
            6 => BtInvOpacity06,
            _ => 0,
        };
    }
    /// <summary>
    /// Background of inversion button num. Any index outside 0 to 6 gives Black.
    /// </summary>
    private Color BtInvBGColor(int num)
    {
        return num switch
        {
            0 => BtInvBGColor00,
            1 => BtInvBGColor01,
            2 => BtInvBGColor02,
            3 => BtInvBGColor03,
            4 => BtInvBGColor04,
            5 => BtInvBGColor05,
            6 => BtInvBGColor06,
            _ => Colors.Black,
        };
    }
    /// <summary>
    /// Sets all seven inversion buttons Aqua. Callers then whiten the chosen one.
    /// </summary>
    void ClearAllBtInvBGC()
    {
        for (int i = 0; i < 7; i++)
        {
            RefreshBtInvBGColor(i, Colors.Aqua);
        }
    }

    /// <summary>
    /// Enables as many inversion buttons as the chord has notes in its signature and disables the
    /// rest. A four-note signature enables 0 to 3 and sets 4 to 6 to 0.2. The count is returned so
    /// callers can check the current inversion.
    /// </summary>
    int SetINVbuttonsNumber()
    {
        var ChordCapoIntSignature = Transvers.ChordsNameToSignature(chordsColorWanted);
        int num = ChordCapoIntSignature.Count;

        for (int i = 0; i < 7; i++)
        {
            if (i < num)
            {
                RefreshBtInvOpacity(i, 1);
            }
            else
            {
                RefreshBtInvOpacity(i, 0.2);
            }
        }
        return num;
    }

    /// <summary>
    /// The parameters have the same names as the field and the property, so inside this method they
    /// refer to the passed values. The chosen inversion indexes the chord's sorted signature; that
    /// element names the role label and is returned for the tonic calculation.
    /// </summary>
    async Task<int> SetInversionsAndGiveFirstNoteWantedSignature(string chordsColorWanted, string InversionWanted)
    {
        SetINVbuttonsNumber();
        var chordModeSignature = Transvers.ChordsNameToSignature(chordsColorWanted);
        int InversionWantedInt = int.Parse(InversionWanted);
        int firstnote = Transvers.GetItemInSortedSet(chordModeSignature, InversionWantedInt);
        FirstNoteInvText = Transvers.SignatureElementToRoleInChord(firstnote);

        return firstnote;
    }

    /// <summary>
    /// Takes only a button that is enabled and not already White. The new inversion is stored
    /// before the highlight and label, and the list is searched again only when visible.
    /// </summary>
    private async Task InvBtAsyncCmd(string i)
    {
        if (i == null)
        {
            return;
        }

        int num = int.Parse(i);
        // Select a button, and only active and not selected one
        if (BtInvBGColor(num) != Colors.White && BtInvOpacity(num) == 1)
        {
            InversionWanted = i;
            ClearAllBtInvBGC();
            RefreshBtInvBGColor(num, Colors.White);
            SetInversionsAndGiveFirstNoteWantedSignature(chordsColorWanted, InversionWanted);
            if (ListOfChordsIsVisible)
            {
                // Refresh the list
                await RefreshMemoChordsPageAndUpdateChordsAsync();
            }
        }
    }
    /// <summary>
    /// Steps to the next inversion from the White one. With 2 selected and 3 enabled it goes to 3;
    /// with 3 selected and 4 at 0.2 it wraps to 0. Index 6 always wraps to 0.
    /// </summary>
    private async Task InvertAsyncCmd()
    {
        for (int i = 0; i <= 6; i++)
        {
            if (App.OpenMainPageFromOnBoarding != "")
            {
                OnboardingActIndIsRunning = true;
                OnBoardingFindTextIsVisible01 = false;
                OnBoardingFindTextIsVisible02 = false;
            }

            if (BtInvBGColor(i) == Colors.White)
            {
                // si X a une opacité de 1 M3
                if (i <= 5 && BtInvOpacity(i + 1) == 1)
                {
                    await InvBtAsyncCmd((i + 1).ToString());
                }
                // sinon
                else
                {
                    await InvBtAsyncCmd("0");
                }

                await SetInversionsAndGiveFirstNoteWantedSignature(chordsColorWanted, InversionWanted);

                if (App.OpenMainPageFromOnBoarding != "")
                {
                    OnboardingActIndIsRunning = false;
                    OnBoardingFindTextIsVisible02 = true;
                }

                return;
            }
        }
    }
    /// <summary>
    /// BackToScratch runs first, so the list is hidden and the inversion reset to 0 does not
    /// trigger a search. Then every color button goes back to Aqua on Transparent.
    /// </summary>
    private async Task CancelChordColorsAsyncCmd()
    {
        BackToScratch();
        await InvBtAsyncCmd("0");
        chordsColorWanted = "Basic";
        ClearAllChordColorsButtons();
        CancelChordColorsBtIsVisible = false;
    }
    #endregion

    #region SEARCHTAGS METHODS
    private void InactiveTagOnCacheCmd()
    {
    }
    /// <summary>
    /// "DontFocus" is not "Focus", so each focused entry gets the full cancel path that clears its
    /// criterion.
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

    #endregion
    #region LOGO METHOD
    /// <summary>
    /// The legend shows only while the logo is pressed.
    /// </summary>
    void PressLogoCmd()
    {
        LegendSymbolsIsVisible = true;

    }
    void ReleaseLogoCmd()
    {
        LegendSymbolsIsVisible = false;
    }
    #endregion
    #region CAPO PARAMETER METHODS
    /// <summary>
    /// Hides capo markers 1 to 9.
    /// </summary>
    void ClearCapo()
    {
        for (int i = 1; i < 10; i++)
        {
            RefreshCapoChordPageColor(i, 0);
        }
    }
    /// <summary>
    /// With the list visible, the new search places the capo markers itself. Otherwise the memo is
    /// written and the markers cleared here, so the reset lasts until the next search.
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
    /// A new capo hides the results and clears the cache, so the user must launch the search again.
    /// The fret is raised to the capo if needed: capo "5" with fret "2" gives fret "5".
    /// </summary>
    private void CapoSuggestionTapedCmd(string c)
    {
        if (c == null)
        {
            return;
        }

        ListOfChordsIsVisible = false;
        App.memoDisplayChords.Clear();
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
    /// Reloads App.allTags and shows the tag entry only when at least one tag exists.
    /// </summary>
    private void UpdateTags_And_SearchTagsIsVIsible()
    {
        Transvers.UpdateTags();
        SearchTagEntryIsVisible = App.allTags.Count > 0;
    }
    /// <summary>
    /// Refreshes tags and the tuning list, which the tag entry and the tuning suggestions read
    /// from.
    /// </summary>
    public void UpdateAllTagsAndTunings()
    {
        UpdateTags_And_SearchTagsIsVIsible();
        allTunings = Transvers.GetAllTuningsAndNames();
    }

    /// <summary>
    /// "Focus" keeps tag mode open and focuses the entry. Any other non-null value clears the tag
    /// from both the field and memo slot 2, then shows the cached list or resets the page.
    /// </summary>
    private async Task CancelTagAsyncCmd(object obj)
    {
        if (obj == null)
        {
            return;
        }

        if (VisibilitySidesCacheTagsSearch)
        {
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
    /// <summary>
    /// Opens tag mode. The entry text is emptied so all tags show; when it is already empty the
    /// filter is called directly, since an unchanged text sends no change.
    /// </summary>
    private async Task TagSearchBarFocusedAsyncCmd()
    {
        await RunActInd();
        AfterTagSearchBarFocus = true;
        CancelTagIsVisible = true;
        // for keeping the current filter, put textbar to "" and call textchanged
        if (TagSearchBarText == "")
        {
            await TagSearchBarTextChangedCmd();
        }
        else
        {
            TagSearchBarText = "";
        }

        TagWantedIsVisible = false;
        // The list is first scrolled to at most 20 rows times HighBannerHeight, then refilled,
        // then scrolled back to the top with animation.
        var tags = TagsSuggestions.Count;
        if (tags != 0)
        {
            if (tags > 20)
            {
                tags = 20;
            }

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await tagsSuggestionsAllChordsSV.ScrollToAsync(0, tags * HighBannerHeight, false);
                await TagSearchBarTextChangedCmd();
                await tagsSuggestionsAllChordsSV.ScrollToAsync(0, 0, true);
            });
        }
        await tagSearchBar.ShowKeyboardAsync(CancellationToken.None);
        VisibilitySidesCacheTagsSearch = true;
        VisibilityCentralCacheTagsSearch = true;
        InputTranspTagsSearch = false;
        await StopActInd();
    }

    /// <summary>
    /// Leaves tag mode and hides the keyboard before the suggestions are cleared.
    /// </summary>
    private async Task TagSearchBarUnfocusedAsyncCmd()
    {
        await tagSearchBar.HideKeyboardAsync(CancellationToken.None);
        AfterTagSearchBarFocus = false;
        VisibilitySidesCacheTagsSearch = false;
        VisibilityCentralCacheTagsSearch = false;
        InputTranspTagsSearch = true;
        await Task.Delay(100); // for wait hideKeyboard
        TagsSuggestions.Clear();
    }

    /// <summary>
    /// A non-string or empty tap only stops the spinner. A tag is searched through the memo, so it
    /// replaces the tonic search until cancelled.
    /// </summary>
    private async Task TagsSuggestionTapedAsyncCmd(object obj)
    {
        if (obj == null)
        {
            return;
        }

        await RunActInd();
        await tagSearchBar.HideKeyboardAsync(CancellationToken.None);
        if (obj is not string s || string.IsNullOrEmpty(s))
        {
            await StopActInd();
            return;
        }

        TagWanted = s;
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
    /// Filters only after a focus event has set AfterTagSearchBarFocus. The match is a
    /// case-insensitive substring test, at most 100 tags are kept, and duplicates are skipped.
    /// </summary>
    private async Task TagSearchBarTextChangedCmd()
    {
        if (AfterTagSearchBarFocus == false)
        {
            return;
        }

        IEnumerable<string> searchResult = new List<string>();
        TagsSuggestions.Clear();
        if (string.IsNullOrEmpty(TagSearchBarText))
        {
            searchResult = App.allTags.Take(100);
        }
        else
        {
            searchResult = App.allTags.Where(t => t.ToLower().Contains(TagSearchBarText.ToLower())).Take(100);
        }

        foreach (var item in searchResult)
        {
            if (!TagsSuggestions.Contains(item))
            {
                TagsSuggestions.Add(item);
            }
        }
    }
    /// <summary>
    /// "Focus" hides the tuning label and focuses the entry. Any other non-null value restores
    /// standard tuning and searches again if the list is visible; otherwise it only writes the
    /// memo.
    /// </summary>
    private async Task CancelTuningAsyncCmd(object obj)
    {
        if (obj == null)
        {
            return;
        }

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
    /// The tapped string must contain '*', or the [1] index throws. The same tuning, or a first
    /// memo of null, stops without a search. A hidden list also stops, leaving the tuning in the
    /// fields until the next launch.
    /// </summary>
    private async Task TuningSuggestionTapedAsyncCmd(object obj)
    {
        if (obj == null)
        {
            return;
        }

        await RunActInd();
        await tuningSearchBar.HideKeyboardAsync(CancellationToken.None);
        if (obj is not string s || string.IsNullOrEmpty(s))
        {
            await StopActInd();
            return;
        }

        tuningSearchBar.Unfocus();
        memoTuningWanted = TuningWanted;
        TuningWanted = s.Split("*", StringSplitOptions.None)[0];
        TuningNameWanted = s.Split("*", StringSplitOptions.None)[1];
        TuningSuggestions.Clear();
        CancelTuningIsVisible = true;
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

        // After the search, the cancel button shows only for a tuning other than the standard
        // string.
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
    /// The cancel button reflects the tuning kept after focus is lost: shown for any tuning other
    /// than the standard string.
    /// </summary>
    private async Task TuningSearchBarUnfocusedAsyncCmd()
    {
        await tuningSearchBar.HideKeyboardAsync(CancellationToken.None);
        AfterTuningSearchBarFocus = false;
        VisibilityCacheTuningSearch = false;
        await Task.Delay(100); // for wait hideKeyboard
        TuningSuggestions.Clear();
        //si on a perdu le focus sans valider une nouvelle tuning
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
    /// The text is emptied to list every tuning, or the filter is called directly when already
    /// empty. The list is scrolled to at most 20 rows, refilled and scrolled back to the top.
    /// </summary>
    private async Task TuningSearchBarFocusedAsyncCmd()
    {
        // for keeping the current filter, put textbar to "" and call textchanged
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
        var tunings = TuningSuggestions.Count;
        if (tunings > 20)
        {
            tunings = 20;
        }

        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await tuningSuggestionsSV.ScrollToAsync(0, tunings * HighBannerHeight, false);
            await Task.Delay(100); // bug IOS si on enlève la ligne de dessous
            await TuningSearchBarTextChangedCmd();
            await tuningSuggestionsSV.ScrollToAsync(0, 0, true);
        });
        await tuningSearchBar.ShowKeyboardAsync(CancellationToken.None);
        VisibilityCacheTuningSearch = true;
        CancelTuningIsVisible = true;
        await StopActInd();
    }
    /// <summary>
    /// Filters only after a focus event. An entry matches if the typed text is in it,
    /// case-insensitively, either with its spaces removed or as written. "E A D G B E" becomes
    /// "eadgbe", so typing "eadg" matches.
    /// </summary>
    private async Task TuningSearchBarTextChangedCmd()
    {
        await RunActInd();
        if (AfterTuningSearchBarFocus is false)
        {
            return;
        }

        IEnumerable<string> searchResult = new List<string>();
        TuningSuggestions.Clear();
        if (string.IsNullOrEmpty(TuningSearchBarText))
        {
            searchResult = allTunings;
        }
        else
        {
            searchResult = allTunings.Where(t => t.ToLower().Replace(" ", "").Contains(TuningSearchBarText.ToLower()) || t.ToLower().Contains(TuningSearchBarText.ToLower()));
        }

        foreach (var item in searchResult)
        {
            if (!TuningSuggestions.Contains(item))
            {
                TuningSuggestions.Add(item);
            }
        }
        await StopActInd();
    }
    #endregion

    #region CHORDS COLORS PARAMETER METHODS
    /// <summary>
    /// Despite the name, every one of the 25 backgrounds becomes Transparent, which
    /// LightOnChordColorBt requires before lighting.
    /// </summary>
    private void AllButtonsChordColorBackgroundInBlack()
    {
        for (int i = 0; i < 25; i++)
        {
            RefreshBtChordColorBackgroundColor(i, Colors.Transparent);
        }
    }
    /// <summary>
    /// Makes all 25 chord-color buttons available, with Aqua text.
    /// </summary>
    private void AllButtonsChordColorTextInAqua()
    {
        for (int i = 0; i < 25; i++)
        {
            RefreshBtChordColorTextColor(i, Colors.Aqua);
        }
    }
    /// <summary>
    /// Turns only the available (Aqua) buttons DarkSlateGray and leaves selected (Black) text as it
    /// is. RefreshButtonsChordColor starts from this state.
    /// </summary>
    private void AllNotSelectedButtonsChordColorTextInDarkSlateGray()
    {
        for (int i = 0; i < 25; i++)
        {
            if (BtChordColorTextColor(i) == Colors.Aqua)
            {
                RefreshBtChordColorTextColor(i, Colors.DarkSlateGray);
            }
        }
    }

    #region NO STATIC REFRESH METHODS
    /// <summary>
    /// Index-to-property setters; any index outside the listed cases is ignored.
    /// </summary>
    private void RefreshBtChordColorTextColor(int num, Color c)
    {
        switch (num)
        {
            case 0: { BtChordColorTextColor00 = c; break; }
            case 1: { BtChordColorTextColor01 = c; break; }
            case 2: { BtChordColorTextColor02 = c; break; }
            case 3: { BtChordColorTextColor03 = c; break; }
            case 4: { BtChordColorTextColor04 = c; break; }
            case 5: { BtChordColorTextColor05 = c; break; }
            case 6: { BtChordColorTextColor06 = c; break; }
            case 7: { BtChordColorTextColor07 = c; break; }
            case 8: { BtChordColorTextColor08 = c; break; }
            case 9: { BtChordColorTextColor09 = c; break; }
            case 10: { BtChordColorTextColor10 = c; break; }
            case 11: { BtChordColorTextColor11 = c; break; }
            case 12: { BtChordColorTextColor12 = c; break; }
            case 13: { BtChordColorTextColor13 = c; break; }
            case 14: { BtChordColorTextColor14 = c; break; }
            case 15: { BtChordColorTextColor15 = c; break; }
            case 16: { BtChordColorTextColor16 = c; break; }
            case 17: { BtChordColorTextColor17 = c; break; }
            case 18: { BtChordColorTextColor18 = c; break; }
            case 19: { BtChordColorTextColor19 = c; break; }
            case 20: { BtChordColorTextColor20 = c; break; }
            case 21: { BtChordColorTextColor21 = c; break; }
            case 22: { BtChordColorTextColor22 = c; break; }
            case 23: { BtChordColorTextColor23 = c; break; }
            case 24: { BtChordColorTextColor24 = c; break; }
            default: break;
        }
    }
    private void RefreshBtChordColorBorderWidth(int num, double d)
    {
        switch (num)
        {
            case 0: { BtChordColorBorderWidth00 = d; break; }
            case 1: { BtChordColorBorderWidth01 = d; break; }
            case 2: { BtChordColorBorderWidth02 = d; break; }
            case 3: { BtChordColorBorderWidth03 = d; break; }
            case 4: { BtChordColorBorderWidth04 = d; break; }
            case 5: { BtChordColorBorderWidth05 = d; break; }
            case 6: { BtChordColorBorderWidth06 = d; break; }
            case 7: { BtChordColorBorderWidth07 = d; break; }
            case 8: { BtChordColorBorderWidth08 = d; break; }
            case 9: { BtChordColorBorderWidth09 = d; break; }
            case 10: { BtChordColorBorderWidth10 = d; break; }
            case 11: { BtChordColorBorderWidth11 = d; break; }
            case 12: { BtChordColorBorderWidth12 = d; break; }
            case 13: { BtChordColorBorderWidth13 = d; break; }
            case 14: { BtChordColorBorderWidth14 = d; break; }
            case 15: { BtChordColorBorderWidth15 = d; break; }
            case 16: { BtChordColorBorderWidth16 = d; break; }
            case 17: { BtChordColorBorderWidth17 = d; break; }
            case 18: { BtChordColorBorderWidth18 = d; break; }
            case 19: { BtChordColorBorderWidth19 = d; break; }
            case 20: { BtChordColorBorderWidth20 = d; break; }
            case 21: { BtChordColorBorderWidth21 = d; break; }
            case 22: { BtChordColorBorderWidth22 = d; break; }
            case 23: { BtChordColorBorderWidth23 = d; break; }
            case 24: { BtChordColorBorderWidth24 = d; break; }
            default: break;
        }
    }
    private void RefreshBtChordColorBackgroundColor(int num, Color c)
    {
        switch (num)
        {
            case 0: { BtChordColorBackgroundColor00 = c; break; }
            case 1: { BtChordColorBackgroundColor01 = c; break; }
            case 2: { BtChordColorBackgroundColor02 = c; break; }
            case 3: { BtChordColorBackgroundColor03 = c; break; }
            case 4: { BtChordColorBackgroundColor04 = c; break; }
            case 5: { BtChordColorBackgroundColor05 = c; break; }
            case 6: { BtChordColorBackgroundColor06 = c; break; }
            case 7: { BtChordColorBackgroundColor07 = c; break; }
            case 8: { BtChordColorBackgroundColor08 = c; break; }
            case 9: { BtChordColorBackgroundColor09 = c; break; }
            case 10: { BtChordColorBackgroundColor10 = c; break; }
            case 11: { BtChordColorBackgroundColor11 = c; break; }
            case 12: { BtChordColorBackgroundColor12 = c; break; }
            case 13: { BtChordColorBackgroundColor13 = c; break; }
            case 14: { BtChordColorBackgroundColor14 = c; break; }
            case 15: { BtChordColorBackgroundColor15 = c; break; }
            case 16: { BtChordColorBackgroundColor16 = c; break; }
            case 17: { BtChordColorBackgroundColor17 = c; break; }
            case 18: { BtChordColorBackgroundColor18 = c; break; }
            case 19: { BtChordColorBackgroundColor19 = c; break; }
            case 20: { BtChordColorBackgroundColor20 = c; break; }
            case 21: { BtChordColorBackgroundColor21 = c; break; }
            case 22: { BtChordColorBackgroundColor22 = c; break; }
            case 23: { BtChordColorBackgroundColor23 = c; break; }
            case 24: { BtChordColorBackgroundColor24 = c; break; }
            default: break;
        }
    }
    private void RefreshBtChordColorBorderColor(int num, Color c)
    {
        switch (num)
        {
            case 0: { BtChordColorBorderColor00 = c; break; }
            case 1: { BtChordColorBorderColor01 = c; break; }
            case 2: { BtChordColorBorderColor02 = c; break; }
            case 3: { BtChordColorBorderColor03 = c; break; }
            case 4: { BtChordColorBorderColor04 = c; break; }
            case 5: { BtChordColorBorderColor05 = c; break; }
            case 6: { BtChordColorBorderColor06 = c; break; }
            case 7: { BtChordColorBorderColor07 = c; break; }
            case 8: { BtChordColorBorderColor08 = c; break; }
            case 9: { BtChordColorBorderColor09 = c; break; }
            case 10: { BtChordColorBorderColor10 = c; break; }
            case 11: { BtChordColorBorderColor11 = c; break; }
            case 12: { BtChordColorBorderColor12 = c; break; }
            case 13: { BtChordColorBorderColor13 = c; break; }
            case 14: { BtChordColorBorderColor14 = c; break; }
            case 15: { BtChordColorBorderColor15 = c; break; }
            case 16: { BtChordColorBorderColor16 = c; break; }
            case 17: { BtChordColorBorderColor17 = c; break; }
            case 18: { BtChordColorBorderColor18 = c; break; }
            case 19: { BtChordColorBorderColor19 = c; break; }
            case 20: { BtChordColorBorderColor20 = c; break; }
            case 21: { BtChordColorBorderColor21 = c; break; }
            case 22: { BtChordColorBorderColor22 = c; break; }
            case 23: { BtChordColorBorderColor23 = c; break; }
            case 24: { BtChordColorBorderColor24 = c; break; }
            default: break;
        }
    }
    private void RefreshBtChordColorIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 0: { BtChordColorIsVisible00 = b; break; }
            case 1: { BtChordColorIsVisible01 = b; break; }
            case 2: { BtChordColorIsVisible02 = b; break; }
            case 3: { BtChordColorIsVisible03 = b; break; }
            case 4: { BtChordColorIsVisible04 = b; break; }
            case 5: { BtChordColorIsVisible05 = b; break; }
            case 6: { BtChordColorIsVisible06 = b; break; }
            case 7: { BtChordColorIsVisible07 = b; break; }
            case 8: { BtChordColorIsVisible08 = b; break; }
            case 9: { BtChordColorIsVisible09 = b; break; }
            case 10: { BtChordColorIsVisible10 = b; break; }
            case 11: { BtChordColorIsVisible11 = b; break; }
            case 12: { BtChordColorIsVisible12 = b; break; }
            case 13: { BtChordColorIsVisible13 = b; break; }
            case 14: { BtChordColorIsVisible14 = b; break; }
            case 15: { BtChordColorIsVisible15 = b; break; }
            case 16: { BtChordColorIsVisible16 = b; break; }
            case 17: { BtChordColorIsVisible17 = b; break; }
            case 18: { BtChordColorIsVisible18 = b; break; }
            case 19: { BtChordColorIsVisible19 = b; break; }
            case 20: { BtChordColorIsVisible20 = b; break; }
            case 21: { BtChordColorIsVisible21 = b; break; }
            case 22: { BtChordColorIsVisible22 = b; break; }
            case 23: { BtChordColorIsVisible23 = b; break; }
            case 24: { BtChordColorIsVisible24 = b; break; }
            default: break;
        }
    }
    private void RefreshBtTonicBackgroundColor(int num, Color c)
    {
        switch (num)
        {
            case 0: { BtTonicBackgroundColor00 = c; break; }
            case 1: { BtTonicBackgroundColor01 = c; break; }
            case 2: { BtTonicBackgroundColor02 = c; break; }
            case 3: { BtTonicBackgroundColor03 = c; break; }
            case 4: { BtTonicBackgroundColor04 = c; break; }
            case 5: { BtTonicBackgroundColor05 = c; break; }
            case 6: { BtTonicBackgroundColor06 = c; break; }
            case 7: { BtTonicBackgroundColor07 = c; break; }
            case 8: { BtTonicBackgroundColor08 = c; break; }
            case 9: { BtTonicBackgroundColor09 = c; break; }
            case 10: { BtTonicBackgroundColor10 = c; break; }
            case 11: { BtTonicBackgroundColor11 = c; break; }
            default: break;
        }
    }
    private void RefreshBtTonicTextColor(int num, Color c)
    {
        switch (num)
        {
            case 0: { BtTonicTextColor00 = c; break; }
            case 1: { BtTonicTextColor01 = c; break; }
            case 2: { BtTonicTextColor02 = c; break; }
            case 3: { BtTonicTextColor03 = c; break; }
            case 4: { BtTonicTextColor04 = c; break; }
            case 5: { BtTonicTextColor05 = c; break; }
            case 6: { BtTonicTextColor06 = c; break; }
            case 7: { BtTonicTextColor07 = c; break; }
            case 8: { BtTonicTextColor08 = c; break; }
            case 9: { BtTonicTextColor09 = c; break; }
            case 10: { BtTonicTextColor10 = c; break; }
            case 11: { BtTonicTextColor11 = c; break; }
            default: break;
        }
    }
    private void RefreshBtTonicBorderColor(int num, Color c)
    {
        switch (num)
        {
            case 0: { BtTonicBorderColor00 = c; break; }
            case 1: { BtTonicBorderColor01 = c; break; }
            case 2: { BtTonicBorderColor02 = c; break; }
            case 3: { BtTonicBorderColor03 = c; break; }
            case 4: { BtTonicBorderColor04 = c; break; }
            case 5: { BtTonicBorderColor05 = c; break; }
            case 6: { BtTonicBorderColor06 = c; break; }
            case 7: { BtTonicBorderColor07 = c; break; }
            case 8: { BtTonicBorderColor08 = c; break; }
            case 9: { BtTonicBorderColor09 = c; break; }
            case 10: { BtTonicBorderColor10 = c; break; }
            case 11: { BtTonicBorderColor11 = c; break; }
            default: break;
        }
    }
    private void RefreshBtTonicBorderWidth(int num, double d)
    {
        switch (num)
        {
            case 0: { BtTonicBorderWidth00 = d; break; }
            case 1: { BtTonicBorderWidth01 = d; break; }
            case 2: { BtTonicBorderWidth02 = d; break; }
            case 3: { BtTonicBorderWidth03 = d; break; }
            case 4: { BtTonicBorderWidth04 = d; break; }
            case 5: { BtTonicBorderWidth05 = d; break; }
            case 6: { BtTonicBorderWidth06 = d; break; }
            case 7: { BtTonicBorderWidth07 = d; break; }
            case 8: { BtTonicBorderWidth08 = d; break; }
            case 9: { BtTonicBorderWidth09 = d; break; }
            case 10: { BtTonicBorderWidth10 = d; break; }
            case 11: { BtTonicBorderWidth11 = d; break; }
            default: break;
        }
    }
    private void RefreshBtTonicIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 0: { BtTonicIsVisible00 = b; break; }
            case 1: { BtTonicIsVisible01 = b; break; }
            case 2: { BtTonicIsVisible02 = b; break; }
            case 3: { BtTonicIsVisible03 = b; break; }
            case 4: { BtTonicIsVisible04 = b; break; }
            case 5: { BtTonicIsVisible05 = b; break; }
            case 6: { BtTonicIsVisible06 = b; break; }
            case 7: { BtTonicIsVisible07 = b; break; }
            case 8: { BtTonicIsVisible08 = b; break; }
            case 9: { BtTonicIsVisible09 = b; break; }
            case 10: { BtTonicIsVisible10 = b; break; }
            case 11: { BtTonicIsVisible11 = b; break; }
            default: break;
        }
    }
    private void RefreshBtInvBGColor(int num, Color c)
    {
        switch (num)
        {
            case 0: { BtInvBGColor00 = c; break; }
            case 1: { BtInvBGColor01 = c; break; }
            case 2: { BtInvBGColor02 = c; break; }
            case 3: { BtInvBGColor03 = c; break; }
            case 4: { BtInvBGColor04 = c; break; }
            case 5: { BtInvBGColor05 = c; break; }
            case 6: { BtInvBGColor06 = c; break; }
            default: break;
        }
    }
    private void RefreshBtInvOpacity(int num, double d)
    {
        switch (num)
        {
            case 0: { BtInvOpacity00 = d; break; }
            case 1: { BtInvOpacity01 = d; break; }
            case 2: { BtInvOpacity02 = d; break; }
            case 3: { BtInvOpacity03 = d; break; }
            case 4: { BtInvOpacity04 = d; break; }
            case 5: { BtInvOpacity05 = d; break; }
            case 6: { BtInvOpacity06 = d; break; }
            default: break;
        }
    }
    private void RefreshCapoChordPageColor(int num, double opacity)
    {
        switch (num)
        {
            case 0: { CapoChordPageColor00 = opacity; break; }
            case 1: { CapoChordPageColor01 = opacity; break; }
            case 2: { CapoChordPageColor02 = opacity; break; }
            case 3: { CapoChordPageColor03 = opacity; break; }
            case 4: { CapoChordPageColor04 = opacity; break; }
            case 5: { CapoChordPageColor05 = opacity; break; }
            case 6: { CapoChordPageColor06 = opacity; break; }
            case 7: { CapoChordPageColor07 = opacity; break; }
            case 8: { CapoChordPageColor08 = opacity; break; }
            case 9: { CapoChordPageColor09 = opacity; break; }
            default: break;
        }
    }
    #endregion

    /// <summary>
    /// Basic: everything available except buttons 17, 21 and 23. "5" or "Dim": every button
    /// disabled except its own, which is lit. Otherwise each token of the full name is lit, tokens
    /// Transvers allows are available, and the rest disabled.
    /// </summary>
    private void RefreshButtonsChordColor()
    {
        AllNotSelectedButtonsChordColorTextInDarkSlateGray();
        if (chordsColorWanted == "Basic" || chordsColorWanted == "")
        {
            AllButtonsChordColorTextInAqua();
            AllButtonsChordColorBackgroundInBlack();
            DisableChordColorBt(17);
            DisableChordColorBt(21);
            DisableChordColorBt(23);
        }
        else if (chordsColorWanted == "5" || chordsColorWanted == "Dim")
        {
            for (int i = 0; i <= 24; i++)
            {
                DisableChordColorBt(i);
            }

            int cCBN = Transvers.ConvertChordColorElementToNumBt(chordsColorWanted);
            LightOnChordColorBt(cCBN);
        }
        else
        {
            foreach (var item in App.staticBtChordsColorText)
            {
                int i = Transvers.ConvertChordColorElementToNumBt(item);
                if (Transvers.GetFullChordName_Maj_Dim(chordsColorWanted).Split(' ').Contains(item))
                {
                    LightOnChordColorBt(i);
                }
                else if (Transvers.ShouldEnableButtonChordsColor(item, chordsColorWanted))
                {
                    LightOffOneChordColorBt(i);
                }
                else
                {
                    DisableChordColorBt(i);
                }
            }
        }
    }
    private void DisableChordColorBt(int num)
    {
        RefreshBtChordColorTextColor(num, Colors.DarkSlateGray);
        RefreshBtChordColorBackgroundColor(num, Colors.Transparent);
    }
    /// <summary>
    /// Lights a button only if its background is Transparent, so a button already White is left as
    /// it is.
    /// </summary>
    private void LightOnChordColorBt(int num)
    {
        if (BtChordColorBackgroundColor(num) == Colors.Transparent)
        {
            RefreshBtChordColorBackgroundColor(num, Colors.White);
            RefreshBtChordColorTextColor(num, Colors.Black);
        }
    }
    private void LightOffOneChordColorBt(int num)
    {
        RefreshBtChordColorBackgroundColor(num, Colors.Transparent);
        RefreshBtChordColorTextColor(num, Colors.Aqua);
    }
    /// <summary>
    /// Does nothing without a tonic. Otherwise the tonic's Note value is used as the button index.
    /// </summary>
    private void LightOnTonicBt()
    {
        if (tonicWanted == "")
        {
            return;
        }

        int num = (int)Transvers.ConvertStrNoteToNote(tonicWanted);
        RefreshBtTonicBackgroundColor(num, Colors.White);
        RefreshBtTonicTextColor(num, Colors.Black);
    }

    /// <summary>
    /// Sets all chord-color buttons back to Transparent backgrounds and Aqua text without checking
    /// chordsColorWanted.
    /// </summary>
    private void ClearAllChordColorsButtons()
    {
        AllButtonsChordColorBackgroundInBlack();
        AllButtonsChordColorTextInAqua();
    }
    /// <summary>
    /// Deletes only after confirmation, then reloads tags, since the chord may have held the last
    /// use of a tag, and searches again.
    /// </summary>
    private async Task DeleteChordAsyncCmd(Chord item)
    {
        if (item == null)
        {
            return;
        }

        if (await Transvers.AlertDeleteChordAsync() == false)
        {
            return;
        }

        Transvers.DeleteChord(item);
        ResultsSize = DisplayChords.Count.ToString();
        UpdateTags_And_SearchTagsIsVIsible();
        await UpdateListOfChordsAsync();
    }

    private async Task SeeTagsAsyncCmd(Chord item)
    {
        if (item == null)
        {
            return;
        }

        await RunActInd();
        await TransversNavigation.NavigateToOneChordAsync(item);
        await StopActInd();
    }
    /// <summary>
    /// App.byPassGetDisplayToast is true only while the share runs.
    /// </summary>
    private async Task ShareAsyncCmd(Chord item)
    {
        if (item == null)
        {
            return;
        }

        App.byPassGetDisplayToast = true;
        await ShareFrom_OneChord_Or_ChordsList_Async(item, "ChordsList");
        App.byPassGetDisplayToast = false;
    }

    /// <summary>
    /// The current criteria are saved to the memo before leaving, so coming back restores this
    /// search.
    /// </summary>
    private async Task OpenChordAsyncCmd(Chord item)
    {
        if (item == null)
        {
            return;
        }

        Transvers.memoChordsPage = [tonicWanted, chordsColorWanted, TagWanted, TuningWanted, CapoWanted, FretWanted, InversionWanted, TuningNameWanted];
        await OpenChordFromChordsListAsync(item);
    }
    #endregion
}
