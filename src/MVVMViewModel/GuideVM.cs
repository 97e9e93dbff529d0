/*
 * Drives the multi-guide help screen of a MAUI page: six collapsible guides (Tuning, Id, Crea,
 * Express, Full, Transposer), each a stack of numbered pages whose visible parts come from
 * per-page boolean tables. ExpanderCmd opens or closes one guide through ExpanderIsExpanded. Next,
 * previous and go-to commands move a per-guide page index. All of these funnel into
 * GetGuidePageConfig, which copies one table row into the bound visibility properties, loads lazy
 * views on demand, picks the active ScrollView and re-arms scrolling through
 * OnScrollViewAppearing. Scrolling to the end of the active view can make the next/previous button
 * blink. The shared state is currentGuideIndex, CurrentPageNumber, CurrentNumberOfPages and
 * CurrentGuideScrollView, and each command must set them before GetGuidePageConfig reads them.
 */
using DorveMex.MVVMView;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Maui;
using CommunityToolkit.Mvvm.DependencyInjection;
using System.Threading.Tasks;
using static DorveMex.MVVMView.GuidePage;
using System;
using System.Collections.Generic;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Graphics;
using CommunityToolkit.Maui.Views;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace DorveMex.MVVMViewModel;

/// <summary>
/// View model for the guide page. It holds references to the page's ScrollViews, expander Grids and
/// LazyViews passed in by the constructor, and exposes bindable flags and sizes for the XAML to
/// read.
/// </summary>
public class GuideVM: BaseVM
{
    /// <summary>
    /// Starts true, so the capo button shows until GetGuidePageConfig decides otherwise for Express
    /// pages 2 to 4 and Crea page 4.
    /// </summary>
    private bool btCapoGuideIsVisible = true;
    /// <summary>
    /// These six properties use the backing fields declared at the end of the class. They start
    /// false, so no next/previous button shows until ExpanderCmd opens a guide.
    /// </summary>
    public bool BtGuideNextPreviousIsVisible00 { get => btGuideNextPreviousIsVisible00; set => SetPropertyValue(ref btGuideNextPreviousIsVisible00, value); }
    public bool BtGuideNextPreviousIsVisible01 { get => btGuideNextPreviousIsVisible01; set => SetPropertyValue(ref btGuideNextPreviousIsVisible01, value); }
    public bool BtGuideNextPreviousIsVisible02 { get => btGuideNextPreviousIsVisible02; set => SetPropertyValue(ref btGuideNextPreviousIsVisible02, value); }
    public bool BtGuideNextPreviousIsVisible03 { get => btGuideNextPreviousIsVisible03; set => SetPropertyValue(ref btGuideNextPreviousIsVisible03, value); }
    public bool BtGuideNextPreviousIsVisible04 { get => btGuideNextPreviousIsVisible04; set => SetPropertyValue(ref btGuideNextPreviousIsVisible04, value); }
    public bool BtGuideNextPreviousIsVisible05 { get => btGuideNextPreviousIsVisible05; set => SetPropertyValue(ref btGuideNextPreviousIsVisible05, value); }

    //Variables liées à Aug_Color_isVisible
    private bool aug_Color_isVisible;
    /// <summary>
    /// Set together with Tonic_E_isVisible and J7_Color_isVisible in GetGuidePageConfig, but only
    /// on Crea pages 3 and 5 and Full pages 3 and 4, not on Express pages.
    /// </summary>
    public bool Aug_Color_isVisible { get => aug_Color_isVisible; set => SetPropertyValue(ref aug_Color_isVisible, value); }

    //Variables liées à J7_Color_isVisible
    private bool j7_Color_isVisible;
    public bool J7_Color_isVisible { get => j7_Color_isVisible; set => SetPropertyValue(ref j7_Color_isVisible, value); }

    //Variables liées à Tonic_E_isVisible
    private bool tonic_E_isVisible;
    public bool Tonic_E_isVisible { get => tonic_E_isVisible; set => SetPropertyValue(ref tonic_E_isVisible, value); }

    //Variables liées à BtVoirDuGuideIsVisible
    private bool btVoirDuGuideIsVisible;
    public bool BtVoirDuGuideIsVisible { get => btVoirDuGuideIsVisible; set => SetPropertyValue(ref btVoirDuGuideIsVisible, value); }

    //Variables liées à BtInvShareRefreshAreVisible
    private bool btInvShareRefreshAreVisible;
    public bool BtInvShareRefreshAreVisible { get => btInvShareRefreshAreVisible; set => SetPropertyValue(ref btInvShareRefreshAreVisible, value); }

    //Variables liées à BtCapoGuideIsVisible
    public bool BtCapoGuideIsVisible { get => btCapoGuideIsVisible; set => SetPropertyValue(ref btCapoGuideIsVisible, value); }

    //Variables AvoidScrollTransposerGetD
    private bool avoidScrollTransposerGetD;
    /// <summary>
    /// True only on Transposer pages 2 and 3, which are the pages where OnScrollViewAppearing
    /// scrolls the two transposer columns itself.
    /// </summary>
    public bool AvoidScrollTransposerGetD { get => avoidScrollTransposerGetD; set => SetPropertyValue(ref avoidScrollTransposerGetD, value); }

    //Variables liées à ExpressTuningViewIsVisible
    private bool expressTuningViewIsVisible = false;
    public bool ExpressTuningViewIsVisible { get => expressTuningViewIsVisible; set => SetPropertyValue(ref expressTuningViewIsVisible, value); }

    //Variables liées à TuningViewNonStandardIsVisible
    private bool tuningViewNonStandardIsVisible = false;
    public bool TuningViewNonStandardIsVisible { get => tuningViewNonStandardIsVisible; set => SetPropertyValue(ref tuningViewNonStandardIsVisible, value); }

    //Variables liées au refresh des pages du guide
    private int currentNumberOfPages;
    /// <summary>
    /// One-based page number within the open guide. It is always
    /// currentGuidePageIndexArray[currentGuideIndex] + 1 after a command runs, and
    /// GetGuidePageConfig subtracts 1 to pick the table row.
    /// </summary>
    private int currentPageNumber = 1;
    /// <summary>
    /// Holds the page count of the last guide opened or jumped to, and is used as the modulus when
    /// paging. For example, 4 for Tuning or 8 for Crea.
    /// </summary>
    public int CurrentNumberOfPages { get => currentNumberOfPages; set => SetPropertyValue(ref currentNumberOfPages, value); }
    public int CurrentPageNumber { get => currentPageNumber; set => SetPropertyValue(ref currentPageNumber, value); }

    //Variables liées à Guide Page 3
    private double rowToCloseOnPage3 = App.static7XLsizeScaled;
    /// <summary>
    /// Starts at 7XL and is set to 0 on Full page 3 and back to 7XL on Full page 4, so one row is
    /// collapsed only on page 3.
    /// </summary>
    public double RowToCloseOnPage3 { get => rowToCloseOnPage3; set => SetPropertyValue(ref rowToCloseOnPage3, value); }

    /// <summary>
    /// Adds the heights of rows 1 through 6 of rowHeightFret; entry 0 is left out of the sum. The
    /// value is computed on every read, so it follows changes made to that array.
    /// </summary>
    public double HeightMancheGuideExpressPage03
    {
        get
        {
            double sumHeight = 0;
            for (int i = 1; i <= 6; i++)
            {
                sumHeight += rowHeightFret[i];
            }
            return sumHeight;
        }
    }

    private bool quinteGuideNavIsVisible = false;
    public bool QuinteGuideNavIsVisible { get => quinteGuideNavIsVisible; set => SetPropertyValue(ref quinteGuideNavIsVisible, value); }
    public bool doBlinkQuinteGuideNav = false;

    private bool headerGuideTransposerIsVisible = false;
    public bool HeaderGuideTransposerIsVisible { get => headerGuideTransposerIsVisible; set => SetPropertyValue(ref headerGuideTransposerIsVisible, value); }
    private bool headerGuideCycleQIsVisible = false;
    public bool HeaderGuideCycleQIsVisible { get => headerGuideCycleQIsVisible; set => SetPropertyValue(ref headerGuideCycleQIsVisible, value); }
    private bool headerGuideQuizIsVisible = false;
    public bool HeaderGuideQuizIsVisible { get => headerGuideQuizIsVisible; set => SetPropertyValue(ref headerGuideQuizIsVisible, value); }
    private bool headerGuideGammeIsVisible = false;
    public bool HeaderGuideGammeIsVisible { get => headerGuideGammeIsVisible; set => SetPropertyValue(ref headerGuideGammeIsVisible, value); }
    private bool headerGuideCreaIsVisible = false;
    public bool HeaderGuideCreaQIsVisible { get => headerGuideCreaIsVisible; set => SetPropertyValue(ref headerGuideCreaIsVisible, value); }
    public bool doBlinkGuideHeaders = false;

    /// <summary>
    /// Builds the image file name by appending the lower-cased size text and ".png" to a fixed
    /// prefix, so a size text of "High" would give "picmi7high.png".
    /// </summary>
    public string ChordPicSourceGuideExpressPage03 => "picmi7" + App.staticHighOrLightpicSize.ToLower() + ".png";

    //Cette approximation n'était pas nécessaire avant car la durée d'affichage d'une fenêtre était > 1 sec. Mais avec un scroll immédiat de 400ms elle introduit une petite rupture visible.
    public double AquaLineGuideHeight => App.staticHeigthFrets[15] / 2;

    /// <summary>
    /// An expression-bodied property, so every read allocates a new eight-element array. Both ends
    /// repeat the E geometry and the middle six read E, B, G, D, A, E from index 1 to 6.
    /// </summary>
    public Microsoft.Maui.Controls.Shapes.Geometry[] TuneButtonTextPathStandard =>
        new Microsoft.Maui.Controls.Shapes.Geometry[] { TransversNotePath.pathStrEGeom,
                                                        TransversNotePath.pathStrEGeom,
                                                        TransversNotePath.pathStrBGeom,
                                                        TransversNotePath.pathStrGGeom,
                                                        TransversNotePath.pathStrDGeom,
                                                        TransversNotePath.pathStrAGeom,
                                                        TransversNotePath.pathStrEGeom,
                                                        TransversNotePath.pathStrEGeom };

    /// <summary>
    /// Eight colors with white at both ends. The middle six run E, A, D, G, B, E, which is the
    /// reverse of the middle of TuneButtonTextPathStandard. Each read builds a new array.
    /// </summary>
    public Microsoft.Maui.Graphics.Color[] TuneUpButtonColorStandard =>
        new Microsoft.Maui.Graphics.Color[] { Microsoft.Maui.Graphics.Colors.White, App.color_E, App.color_A, App.color_D, App.color_G, App.color_B, App.color_E, Microsoft.Maui.Graphics.Colors.White };
    /// <summary>
    /// Same content as TuneUpButtonColorStandard, rebuilt on each read.
    /// </summary>
    public Microsoft.Maui.Graphics.Color[] TuneDownButtonColorStandard =>
        new Microsoft.Maui.Graphics.Color[] { Microsoft.Maui.Graphics.Colors.White, App.color_E, App.color_A, App.color_D, App.color_G, App.color_B, App.color_E, Microsoft.Maui.Graphics.Colors.White };
        
    //Variable liées à Guide Header
    private double titreGuideFontSize = App.static4XLsizeScaled;
    /// <summary>
    /// Switched between 4XL (header big, no guide open) and 3XL (guide open) by ExpanderCmd.
    /// </summary>
    public double TitreGuideFontSize { get => titreGuideFontSize; set => SetPropertyValue(ref titreGuideFontSize, value); }
    //Variable liées à GuideTuning
    private double guideTuningHeightRow0 = App.staticHauteurHautManche;
    /// <summary>
    /// GetGuidePageConfig keeps this at the neck-top height only on Tuning page 1 and sets it to 0
    /// on every other Tuning page, collapsing that row.
    /// </summary>
    public double GuideTuningHeightRow0 { get => guideTuningHeightRow0; set => SetPropertyValue(ref guideTuningHeightRow0, value); }

    //Variable liées à l'affichage' de compute selected fret, für GuidePage
    public Microsoft.Maui.Thickness MarginSelectedFret00 => App.staticMarginSelectedFret[0];
    /// <summary>
    /// Each of these ten getters reads App.staticMarginSelectedFret at a fixed index, 0 to 9, on
    /// every access. They have no setter, so this class never raises a change for them.
    /// </summary>
    public Microsoft.Maui.Thickness MarginSelectedFret01 => App.staticMarginSelectedFret[1];
    public Microsoft.Maui.Thickness MarginSelectedFret02 => App.staticMarginSelectedFret[2];
    public Microsoft.Maui.Thickness MarginSelectedFret03 => App.staticMarginSelectedFret[3];
    public Microsoft.Maui.Thickness MarginSelectedFret04 => App.staticMarginSelectedFret[4];
    public Microsoft.Maui.Thickness MarginSelectedFret05 => App.staticMarginSelectedFret[5];
    public Microsoft.Maui.Thickness MarginSelectedFret06 => App.staticMarginSelectedFret[6];
    public Microsoft.Maui.Thickness MarginSelectedFret07 => App.staticMarginSelectedFret[7];
    public Microsoft.Maui.Thickness MarginSelectedFret08 => App.staticMarginSelectedFret[8];
    public Microsoft.Maui.Thickness MarginSelectedFret09 => App.staticMarginSelectedFret[9];

    //Variables liées à Guide Expander
    public double ExpanderHeight => App.staticExpanderHeight;
    /// <summary>
    /// Read-only pass-through of the cumulative fret height up to fret 6.
    /// </summary>
    public double CumulHeigthFrets6 => App.staticCumulHeigthFrets[6]; //Permet de centrer la fenêtre guide seléctionnée dans les 2/3 hautes des accordeurs

    /// <summary>
    /// Same pass-through for fret 2. The property below adds the top banner height to it.
    /// </summary>
    public double CumulHeigthFrets2 => App.staticCumulHeigthFrets[2]; //Permet de centrer la fenêtre guide seléctionnée dans les 2/3 hautes des accordeurs
    public double CumulHeigthFrets2etDemi => App.staticCumulHeigthFrets[2] + App.staticHighBannerHeight; //Permet de centrer la fenêtre guide seléctionnée dans les 2/3 hautes des accordeurs
    /// <summary>
    /// Each ScrollGuideHeightFretUntil_NN value adds the top banner, the tuning banner and the neck
    /// top to the cumulative height up to fret NN. For example, with banners 50 and 40, neck top 30
    /// and cumul[03] 300, the value is 420.
    /// </summary>
    public double ScrollGuideHeightFretUntil_03 => (App.staticHighBannerHeight + App.staticTuningBannerHeight + App.staticHauteurHautManche + App.staticCumulHeigthFrets[03]); //Permet de centrer la fenêtre guide seléctionnée dans les 2/3 hautes des accordeurs
    public double ScrollGuideHeightFretUntil_04 => (App.staticHighBannerHeight + App.staticTuningBannerHeight + App.staticHauteurHautManche + App.staticCumulHeigthFrets[04]); //Permet de centrer la fenêtre guide seléctionnée dans les 2/3 hautes des accordeurs
    public double ScrollGuideHeightFretUntil_05 => (App.staticHighBannerHeight + App.staticTuningBannerHeight + App.staticHauteurHautManche + App.staticCumulHeigthFrets[05]); //Permet de centrer la fenêtre guide seléctionnée dans les 2/3 hautes des accordeurs
    /// <summary>
    /// Unlike its neighbours, this sum is multiplied by App.coeffForTablette, so it grows or
    /// shrinks with that factor.
    /// </summary>
    public double ScrollGuideHeightFretUntil_06 => (App.coeffForTablette*(App.staticHighBannerHeight + App.staticTuningBannerHeight + App.staticHauteurHautManche + App.staticCumulHeigthFrets[06])); //Permet de centrer la fenêtre guide seléctionnée dans les 2/3 hautes des accordeurs
    public double ScrollGuideHeightFretUntil_08 => (App.staticHighBannerHeight + App.staticTuningBannerHeight + App.staticHauteurHautManche + App.staticCumulHeigthFrets[08]); //Permet de centrer la fenêtre guide seléctionnée dans les 2/3 hautes des accordeurs
    public double ScrollGuideHeightFretUntil_09 => (App.staticHighBannerHeight + App.staticTuningBannerHeight + App.staticHauteurHautManche + App.staticCumulHeigthFrets[09]); //Permet de centrer la fenêtre guide seléctionnée dans les 2/3 hautes des accordeurs
    public double ScrollGuideHeightFretUntil_10 => (App.staticHighBannerHeight + App.staticTuningBannerHeight + App.staticHauteurHautManche + App.staticCumulHeigthFrets[10]); //Permet de centrer la fenêtre guide seléctionnée dans les 2/3 hautes des accordeurs
    /// <summary>
    /// Uses the cumulative height to fret 15 and then adds six more fret-1 heights below it, so it
    /// reaches past the last fret row.
    /// </summary>
    public double ScrollGuideHeightInfosChords => (App.staticHighBannerHeight + App.staticTuningBannerHeight + App.staticHauteurHautManche + App.staticCumulHeigthFrets[15] + 6 * App.staticHeigthFrets[1]); //Permet de centrer la fenêtre guide seléctionnée dans les 2/3 hautes des accordeurs

    //Variables liées à expander Header
    private Microsoft.Maui.Graphics.Color bckGgrdColorTitle00 = App.fabulusFond;
    /// <summary>
    /// The six title background colors start at App.fabulusFond. ExpanderIsExpanded and ExpanderCmd
    /// switch the open guide's title to black and reset the others.
    /// </summary>
    public Microsoft.Maui.Graphics.Color BckGgrdColorTitle00 { get => bckGgrdColorTitle00; set => SetPropertyValue(ref bckGgrdColorTitle00, value); }
    private Microsoft.Maui.Graphics.Color bckGgrdColorTitle01 = App.fabulusFond;
    public Microsoft.Maui.Graphics.Color BckGgrdColorTitle01 { get => bckGgrdColorTitle01; set => SetPropertyValue(ref bckGgrdColorTitle01, value); }
    private Microsoft.Maui.Graphics.Color bckGgrdColorTitle02 = App.fabulusFond;
    public Microsoft.Maui.Graphics.Color BckGgrdColorTitle02 { get => bckGgrdColorTitle02; set => SetPropertyValue(ref bckGgrdColorTitle02, value); }
    private Microsoft.Maui.Graphics.Color bckGgrdColorTitle03 = App.fabulusFond;
    public Microsoft.Maui.Graphics.Color BckGgrdColorTitle03 { get => bckGgrdColorTitle03; set => SetPropertyValue(ref bckGgrdColorTitle03, value); }
    private Microsoft.Maui.Graphics.Color bckGgrdColorTitle04 = App.fabulusFond;
    public Microsoft.Maui.Graphics.Color BckGgrdColorTitle04 { get => bckGgrdColorTitle04; set => SetPropertyValue(ref bckGgrdColorTitle04, value); }
    private Microsoft.Maui.Graphics.Color bckGgrdColorTitle05 = App.fabulusFond;
    public Microsoft.Maui.Graphics.Color BckGgrdColorTitle05 { get => bckGgrdColorTitle05; set => SetPropertyValue(ref bckGgrdColorTitle05, value); }

    /// <summary>
    /// Zero-based current page of each of the six guides, kept across expander switches. Reopening
    /// a guide returns to the page it was left on.
    /// </summary>
    private int[] currentGuidePageIndexArray = new int[6] { 0, 0, 0, 0, 0, 0 };

    /// <summary>
    /// Each row is one Tuning page and each column one element, 0 to 6, matching the cases of
    /// RefreshTuningGuidePageIsVisible. Column 6 drives the hexagon per the field comment below.
    /// Four rows give four Tuning pages.
    /// </summary>
    private bool[] tuningGuidePageIsVisibleConfig01 = new bool[] { true, false, false, false, false, false, true };
    private bool[] tuningGuidePageIsVisibleConfig02 = new bool[] { false, true, true, true, false, false, true };
    private bool[] tuningGuidePageIsVisibleConfig03 = new bool[] { false, true, true, false, true, false, true };
    private bool[] tuningGuidePageIsVisibleConfig04 = new bool[] { false, false, false, false, false, true, false };
    /// <summary>
    /// Filled by InitializePageIsVisibleListofArray in the constructor, in row order 01 to 04. Its
    /// Count is the page count used by CurrentNumberOfPages.
    /// </summary>
    private List<bool[]> tuningGuidePageIsVisibleConfig = new List<bool[]>();
    private bool tuningGuidePageIsVisible00 = true;
    private bool tuningGuidePageIsVisible01;
    private bool tuningGuidePageIsVisible02;
    private bool tuningGuidePageIsVisible03;
    private bool tuningGuidePageIsVisible04;
    private bool tuningGuidePageIsVisible05;
    public bool TuningGuidePageIsVisible00 { get => tuningGuidePageIsVisible00; set => SetPropertyValue(ref tuningGuidePageIsVisible00, value); }
    public bool TuningGuidePageIsVisible01 { get => tuningGuidePageIsVisible01; set => SetPropertyValue(ref tuningGuidePageIsVisible01, value); }
    public bool TuningGuidePageIsVisible02 { get => tuningGuidePageIsVisible02; set => SetPropertyValue(ref tuningGuidePageIsVisible02, value); }
    public bool TuningGuidePageIsVisible03 { get => tuningGuidePageIsVisible03; set => SetPropertyValue(ref tuningGuidePageIsVisible03, value); }
    public bool TuningGuidePageIsVisible04 { get => tuningGuidePageIsVisible04; set => SetPropertyValue(ref tuningGuidePageIsVisible04, value); }
    public bool TuningGuidePageIsVisible05 { get => tuningGuidePageIsVisible05; set => SetPropertyValue(ref tuningGuidePageIsVisible05, value); }
    private bool tuningGuidePageIsVisible06 = true;  //utilisé pour afficher ou cacher l'hexagone
    public bool TuningGuidePageIsVisible06 { get => tuningGuidePageIsVisible06; set => SetPropertyValue(ref tuningGuidePageIsVisible06, value); }

    /// <summary>
    /// Id rows have five columns, 0 to 4, matching RefreshIdGuidePageIsVisible. Column 4 is on for
    /// pages 1 to 3 and off on page 4.
    /// </summary>
    private bool[] idGuidePageIsVisibleConfig01 = new bool[] { true, false, false, false, true };
    private bool[] idGuidePageIsVisibleConfig02 = new bool[] { false, true, false, false, true };
    private bool[] idGuidePageIsVisibleConfig03 = new bool[] { false, false, true, false, true };
    private bool[] idGuidePageIsVisibleConfig04 = new bool[] { false, false, false, true, false };
    private List<bool[]> idGuidePageIsVisibleConfig = new List<bool[]>();
    private bool idGuidePageIsVisible00 = true;
    private bool idGuidePageIsVisible01;
    private bool idGuidePageIsVisible02;
    private bool idGuidePageIsVisible03;
    public bool IdGuidePageIsVisible00 { get => idGuidePageIsVisible00; set => SetPropertyValue(ref idGuidePageIsVisible00, value); }
    public bool IdGuidePageIsVisible01 { get => idGuidePageIsVisible01; set => SetPropertyValue(ref idGuidePageIsVisible01, value); }
    public bool IdGuidePageIsVisible02 { get => idGuidePageIsVisible02; set => SetPropertyValue(ref idGuidePageIsVisible02, value); }
    public bool IdGuidePageIsVisible03 { get => idGuidePageIsVisible03; set => SetPropertyValue(ref idGuidePageIsVisible03, value); }
    private bool idGuidePageIsVisible04 = true;  //utilisé pour afficher ou cacher l'hexagone
    public bool IdGuidePageIsVisible04 { get => idGuidePageIsVisible04; set => SetPropertyValue(ref idGuidePageIsVisible04, value); }

    /// <summary>
    /// Crea has eight pages of twelve flags each, matching the twelve cases of
    /// RefreshCreaGuidePageIsVisible. Pages 6 and 7 switch on only columns 8 and 9.
    /// </summary>
    private bool[] creaGuidePageIsVisibleConfig01 = new bool[] { true, true, false, false, false, false, false, false, false, false, false, false };
    private bool[] creaGuidePageIsVisibleConfig02 = new bool[] { true, false, true, true, false, false, false, false, false, false, false, true };
    private bool[] creaGuidePageIsVisibleConfig03 = new bool[] { true, false, true, false, true, false, true, false, false, false, false, true };
    private bool[] creaGuidePageIsVisibleConfig04 = new bool[] { true, false, false, false, false, true, false, false, false, false, false, false };
    private bool[] creaGuidePageIsVisibleConfig05 = new bool[] { true, false, true, false, false, false, true, true, false, false, false, true };
    private bool[] creaGuidePageIsVisibleConfig06 = new bool[] { false, false, false, false, false, false, false, false, true, false, false, false };
    private bool[] creaGuidePageIsVisibleConfig07 = new bool[] { false, false, false, false, false, false, false, false, false, true, false, false };
    private bool[] creaGuidePageIsVisibleConfig08 = new bool[] { true, false, true, false, false, false, false, false, false, false, true, false };
    private List<bool[]> creaGuidePageIsVisibleConfig = new List<bool[]>();
    private bool creaGuidePageIsVisible00 = true;
    public bool CreaGuidePageIsVisible00 { get => creaGuidePageIsVisible00; set => SetPropertyValue(ref creaGuidePageIsVisible00, value); }
    private bool creaGuidePageIsVisible01 = true;
    public bool CreaGuidePageIsVisible01 { get => creaGuidePageIsVisible01; set => SetPropertyValue(ref creaGuidePageIsVisible01, value); }
    private bool creaGuidePageIsVisible02;
    private bool creaGuidePageIsVisible03;
    private bool creaGuidePageIsVisible04;
    private bool creaGuidePageIsVisible05;
    private bool creaGuidePageIsVisible06;
    private bool creaGuidePageIsVisible07;
    private bool creaGuidePageIsVisible08;
    private bool creaGuidePageIsVisible09;
    private bool creaGuidePageIsVisible10;
    private bool creaGuidePageIsVisible11;
    public bool CreaGuidePageIsVisible02 { get => creaGuidePageIsVisible02; set => SetPropertyValue(ref creaGuidePageIsVisible02, value); }
    public bool CreaGuidePageIsVisible03 { get => creaGuidePageIsVisible03; set => SetPropertyValue(ref creaGuidePageIsVisible03, value); }
    public bool CreaGuidePageIsVisible04 { get => creaGuidePageIsVisible04; set => SetPropertyValue(ref creaGuidePageIsVisible04, value); }
    public bool CreaGuidePageIsVisible05 { get => creaGuidePageIsVisible05; set => SetPropertyValue(ref creaGuidePageIsVisible05, value); }
    public bool CreaGuidePageIsVisible06 { get => creaGuidePageIsVisible06; set => SetPropertyValue(ref creaGuidePageIsVisible06, value); }
    public bool CreaGuidePageIsVisible07 { get => creaGuidePageIsVisible07; set => SetPropertyValue(ref creaGuidePageIsVisible07, value); }
    public bool CreaGuidePageIsVisible08 { get => creaGuidePageIsVisible08; set => SetPropertyValue(ref creaGuidePageIsVisible08, value); }
    public bool CreaGuidePageIsVisible09 { get => creaGuidePageIsVisible09; set => SetPropertyValue(ref creaGuidePageIsVisible09, value); }
    public bool CreaGuidePageIsVisible10 { get => creaGuidePageIsVisible10; set => SetPropertyValue(ref creaGuidePageIsVisible10, value); }
    public bool CreaGuidePageIsVisible11 { get => creaGuidePageIsVisible11; set => SetPropertyValue(ref creaGuidePageIsVisible11, value); }

    /// <summary>
    /// Express has four pages of six flags. Column 1 stays on for pages 2 to 4.
    /// </summary>
    private bool[] expressGuidePageIsVisibleConfig01 = new bool[] { true, false, false, false, false, false };
    private bool[] expressGuidePageIsVisibleConfig02 = new bool[] { false, true, true, false, false, false };
    private bool[] expressGuidePageIsVisibleConfig03 = new bool[] { false, true, false, true, true, false };
    private bool[] expressGuidePageIsVisibleConfig04 = new bool[] { false, true, false, false, true, true };
    private List<bool[]> expressGuidePageIsVisibleConfig = new List<bool[]>();
    private bool expressGuidePageIsVisible00 = true;
    private bool expressGuidePageIsVisible01;
    private bool expressGuidePageIsVisible02;
    private bool expressGuidePageIsVisible03;
    private bool expressGuidePageIsVisible04;
    private bool expressGuidePageIsVisible05;
    public bool ExpressGuidePageIsVisible00 { get => expressGuidePageIsVisible00; set => SetPropertyValue(ref expressGuidePageIsVisible00, value); }
    public bool ExpressGuidePageIsVisible01 { get => expressGuidePageIsVisible01; set => SetPropertyValue(ref expressGuidePageIsVisible01, value); }
    public bool ExpressGuidePageIsVisible02 { get => expressGuidePageIsVisible02; set => SetPropertyValue(ref expressGuidePageIsVisible02, value); }
    public bool ExpressGuidePageIsVisible03 { get => expressGuidePageIsVisible03; set => SetPropertyValue(ref expressGuidePageIsVisible03, value); }
    public bool ExpressGuidePageIsVisible04 { get => expressGuidePageIsVisible04; set => SetPropertyValue(ref expressGuidePageIsVisible04, value); }
    public bool ExpressGuidePageIsVisible05 { get => expressGuidePageIsVisible05; set => SetPropertyValue(ref expressGuidePageIsVisible05, value); }

    /// <summary>
    /// Full has four pages of five flags. Pages 3 and 4 share column 2 and differ in columns 3 and
    /// 4.
    /// </summary>
    private bool[] fullGuidePageIsVisibleConfig01 = new bool[] { true, false, false, false, false };
    private bool[] fullGuidePageIsVisibleConfig02 = new bool[] { false, true, false, false, false };
    private bool[] fullGuidePageIsVisibleConfig03 = new bool[] { false, false, true, true, false };
    private bool[] fullGuidePageIsVisibleConfig04 = new bool[] { false, false, true, false, true };
    private List<bool[]> fullGuidePageIsVisibleConfig = new List<bool[]>();
    private bool fullGuidePageIsVisible00 = true;
    private bool fullGuidePageIsVisible01;
    private bool fullGuidePageIsVisible02;
    private bool fullGuidePageIsVisible03;
    private bool fullGuidePageIsVisible04;
    public bool FullGuidePageIsVisible00 { get => fullGuidePageIsVisible00; set => SetPropertyValue(ref fullGuidePageIsVisible00, value); }
    public bool FullGuidePageIsVisible01 { get => fullGuidePageIsVisible01; set => SetPropertyValue(ref fullGuidePageIsVisible01, value); }
    public bool FullGuidePageIsVisible02 { get => fullGuidePageIsVisible02; set => SetPropertyValue(ref fullGuidePageIsVisible02, value); }
    public bool FullGuidePageIsVisible03 { get => fullGuidePageIsVisible03; set => SetPropertyValue(ref fullGuidePageIsVisible03, value); }
    public bool FullGuidePageIsVisible04 { get => fullGuidePageIsVisible04; set => SetPropertyValue(ref fullGuidePageIsVisible04, value); }

    /// <summary>
    /// Transposer has four pages of five flags. Pages 2 and 3 share column 1.
    /// </summary>
    private bool[] transposerGuidePageIsVisibleConfig01 = new bool[] { true, false, false, false, false };
    private bool[] transposerGuidePageIsVisibleConfig02 = new bool[] { false, true, true, false, false };
    private bool[] transposerGuidePageIsVisibleConfig03 = new bool[] { false, true, false, true, false };
    private bool[] transposerGuidePageIsVisibleConfig04 = new bool[] { false, false, false, false, true };
    private List<bool[]> transposerGuidePageIsVisibleConfig = new List<bool[]>();
    private bool transposerGuidePageIsVisible00 = true;
    private bool transposerGuidePageIsVisible01;
    private bool transposerGuidePageIsVisible02;
    private bool transposerGuidePageIsVisible03;
    private bool transposerGuidePageIsVisible04;
    public bool TransposerGuidePageIsVisible00 { get => transposerGuidePageIsVisible00; set => SetPropertyValue(ref transposerGuidePageIsVisible00, value); }
    public bool TransposerGuidePageIsVisible01 { get => transposerGuidePageIsVisible01; set => SetPropertyValue(ref transposerGuidePageIsVisible01, value); }
    public bool TransposerGuidePageIsVisible02 { get => transposerGuidePageIsVisible02; set => SetPropertyValue(ref transposerGuidePageIsVisible02, value); }
    public bool TransposerGuidePageIsVisible03 { get => transposerGuidePageIsVisible03; set => SetPropertyValue(ref transposerGuidePageIsVisible03, value); }
    public bool TransposerGuidePageIsVisible04 { get => transposerGuidePageIsVisible04; set => SetPropertyValue(ref transposerGuidePageIsVisible04, value); }
    //Variables liées à IsExpanded
    private bool isExpanded00;
    public bool IsExpanded00 { get => isExpanded00; set => SetPropertyValue(ref isExpanded00, value); }
    private bool isExpanded01;
    public bool IsExpanded01 { get => isExpanded01; set => SetPropertyValue(ref isExpanded01, value); }
    private bool isExpanded02;
    public bool IsExpanded02 { get => isExpanded02; set => SetPropertyValue(ref isExpanded02, value); }
    private bool isExpanded03;
    public bool IsExpanded03 { get => isExpanded03; set => SetPropertyValue(ref isExpanded03, value); }
    private bool isExpanded04;
    public bool IsExpanded04 { get => isExpanded04; set => SetPropertyValue(ref isExpanded04, value); }
    private bool isExpanded05;
    public bool IsExpanded05 { get => isExpanded05; set => SetPropertyValue(ref isExpanded05, value); }

    //Variables liées au visibilité de Version
    private bool versionIsVisible = true;
    public bool VersionIsVisible { get => versionIsVisible; set => SetPropertyValue(ref versionIsVisible, value); }

    //Variables liées à la hauteur de chaque expanders des onglets de guides
    private double guideHeaderHeight = App.staticBigGuideHeaderHeight;
    /// <summary>
    /// ExpanderCmd swaps this between the big and small header heights.
    /// </summary>
    public double GuideHeaderHeight { get => guideHeaderHeight; set => SetPropertyValue(ref guideHeaderHeight, value); }

    /// <summary>
    /// Written through RefreshHeightGuideExpander, which ExpanderCmd calls with
    /// App.staticExpanderHeight for the guide being toggled.
    /// </summary>
    private double heightGuideExpander00;
    public double HeightGuideExpander00 { get => heightGuideExpander00; set => SetPropertyValue(ref heightGuideExpander00, value); }
    private double heightGuideExpander01;
    public double HeightGuideExpander01 { get => heightGuideExpander01; set => SetPropertyValue(ref heightGuideExpander01, value); }
    private double heightGuideExpander02;
    public double HeightGuideExpander02 { get => heightGuideExpander02; set => SetPropertyValue(ref heightGuideExpander02, value); }
    private double heightGuideExpander03;
    public double HeightGuideExpander03 { get => heightGuideExpander03; set => SetPropertyValue(ref heightGuideExpander03, value); }
    private double heightGuideExpander04;
    public double HeightGuideExpander04 { get => heightGuideExpander04; set => SetPropertyValue(ref heightGuideExpander04, value); }
    private double heightGuideExpander05;
    public double HeightGuideExpander05 { get => heightGuideExpander05; set => SetPropertyValue(ref heightGuideExpander05, value); }

    //Apparition du accordeurOneChord dans les guides
    public double GuideOneChordViewScale => App.coeffForTablette * App.staticOneChordViewScale;

    //Commandes
    public AsyncRelayCommand<string> GuidePageNextCommand => new AsyncRelayCommand<string>(GuidePageNextCmd);
    /// <summary>
    /// Each command property builds a new command object on every read, so a binding gets a fresh
    /// instance each time it reads the property.
    /// </summary>
    public AsyncRelayCommand<string> GuidePagePreviousCommand => new AsyncRelayCommand<string>(GuidePagePreviousCmd);
    public AsyncRelayCommand<string> GuidePageGoToCommand => new AsyncRelayCommand<string>(GuidePageGoToCmd);
    public RelayCommand PressLogoCommand => new RelayCommand(PressLogoCmd);
    public RelayCommand ReleaseLogoCommand => new RelayCommand(ReleaseLogoCmd);
    public AsyncRelayCommand<string> ExpanderCommand => new AsyncRelayCommand<string>(ExpanderCmd);
    public RelayCommand<string> RopeTapedCommand => new RelayCommand<string>(RopeTapedCmd);

    /// <summary>
    /// The order matches the expander index 0 to 5. Command parameters are looked up here with
    /// Array.IndexOf, so a parameter must match one of these strings exactly.
    /// </summary>
    private string[] guideNamesArray = new string[] { "Tuning", "Id", "Crea", "Express", "Full", "Transposer" };

    /// <summary>
    /// Index 0 to 5 in guideNamesArray order, filled in the constructor. ExpanderIsExpanded reads
    /// it by guide index.
    /// </summary>
    private List<Grid> expanderList = new();
    /// <summary>
    /// Starts as an empty Grid so its Height can be read before any guide has been opened.
    /// </summary>
    private Grid CurrentGuideExpander = new();
    /// <summary>
    /// Holds ten views: the Legend view at index 0, then Tuning through Full01 to Full03, then
    /// Transposer01 and 02. TransposerGuideScrollView03 is not in it, which is why
    /// UnsubscribeAllScrollViews detaches that one separately.
    /// </summary>
    private List<ScrollView> scrollViewList = new();
    /// <summary>
    /// Starts as an empty ScrollView and is replaced by ExpanderIsExpanded and GetGuidePageConfig
    /// with the view that the Scrolled handler and page scrolls target.
    /// </summary>
    private ScrollView CurrentGuideScrollView = new();
    /// <summary>
    /// One list of page tables per guide, in guideNamesArray order. [guide].Count is the page count
    /// and [guide][page] is one flag row.
    /// </summary>
    private List<List<bool[]>> GuidePageIsVisibleConfigList = new();
    /// <summary>
    /// Set at construction and again each time a blink starts. GetNextPreviousBlink returns early
    /// while less than 1000 ms have passed since this time.
    /// </summary>
    private DateTime startTime = DateTime.Now;

    /// <summary>
    /// Index of the guide whose pages are shown. It is read by GetGuidePageConfig,
    /// OnScrollViewAppearing and GetNextPreviousBlink.
    /// </summary>
    private int currentGuideIndex;
    private double guideExpanderOpeningHeight;
    /// <summary>
    /// Scroll offset beyond which the user counts as at the end of the page. It is recomputed in
    /// OnScrollViewAppearing.
    /// </summary>
    private double guideScrollViewScrollMax;
    private bool byPassScrollMax;
    /// <summary>
    /// Set true when a blink run starts, so further Scrolled events that reach the end return at
    /// the first check instead of starting another run.
    /// </summary>
    private bool byPassNextPrevious;
    /// <summary>
    /// Kept so the same delegate can be removed later. A new lambda would not match the one
    /// attached to the view.
    /// </summary>
    private EventHandler<ScrolledEventArgs> scrolledHandler;

    /// <summary>
    /// These views come from the page through the constructor. They are stored read-only and are
    /// never reassigned.
    /// </summary>
    private readonly ScrollView LegendGuideScrollView;
    private readonly ScrollView TuningGuideScrollView;
    private readonly ScrollView IdGuideScrollView;
    private readonly ScrollView CreaGuideScrollView;
    private readonly ScrollView ExpressSearchGuideScrollView;
    private readonly ScrollView FullSearchGuideScrollView01;
    private readonly ScrollView FullSearchGuideScrollView02;
    private readonly ScrollView FullSearchGuideScrollView03;
    private readonly ScrollView TransposerGuideScrollView01;
    private readonly ScrollView TransposerGuideScrollView02;
    private readonly ScrollView TransposerGuideScrollView03;
    private readonly ScrollView TransposerSVG;
    private readonly ScrollView TransposerSVD;

    /// <summary>
    /// The lazy views are loaded with LoadViewAsync only when their guide or page is first shown.
    /// Each load is guarded by HasLazyViewLoaded so it runs at most once.
    /// </summary>
    private readonly LazyView<GuideMainPageView> Full01lazyView;
    private readonly LazyView<GuideFullPageView> Full02lazyView;
    private readonly LazyView<GuideFullPageBisView> Full03lazyView;
    private readonly LazyView<ThreeChordEAug7View> Full04lazyView;
    private readonly LazyView<GuideMainPageView> Transposer01lazyView;
    private LazyView<GuideMainPageView> Legend01lazyView;
    private LazyView<LegendColorView> Legend02lazyView;
    private LazyView<GuideTonicsView> Crea06lazyView;
    private LazyView<GuideChordsColorView> Crea07lazyView;
    private LazyView<GuideMainPageView> Tuning01lazyView;
    private LazyView<GuideNavigationView> Tuning02lazyView;
    private LazyView<GuideTuningsPage04View> Tuning03lazyView;
    private LazyView<GuideMainPageView> Id01lazyView;
    private LazyView<GuideIdNotesPage01et02> Id02lazyView;
    private LazyView<GuideIdNotesPage03> Id03lazyView;
    private LazyView<GuideMainPageView> Crea01lazyView;
    private LazyView<GuideTonicsView> Crea02lazyView;
    private LazyView<GuideChordsColorView> Crea03lazyView;
    private LazyView<GuideCreaNotesPage03View> Crea04lazyView;
    private LazyView<GuideCreaNotesPage04View> Crea05lazyView;
    private LazyView<GuideMainPageView> Express01lazyView;
    private LazyView<GuideTonicsView> Express02lazyView;
    private LazyView<GuideExpressChordsColorView> Express03lazyView;
    private LazyView<GuideExpressNotesPage03View> Express04lazyView;

    /// <summary>
    /// Expander Grids in guide order. They are copied into expanderList by
    /// InitializeScrollViewAndExpanderList.
    /// </summary>
    private Grid TuningGuideExpander;
    private Grid IdGuideExpander;
    private Grid CreaGuideExpander;
    private Grid ExpressSearchGuideExpander;
    private Grid FullSearchGuideExpander;
    private Grid TransposerGuideExpander;

    /// <summary>
    /// The constructor stores every view reference first, because the list-building calls below
    /// read these fields. A call made before the assignments would put nulls into scrollViewList
    /// and expanderList.
    /// </summary>
    public GuideVM(
        ScrollView LegendGuideScrollView, ScrollView TuningGuideScrollView, ScrollView IdGuideScrollView, ScrollView CreaGuideScrollView,
        ScrollView ExpressSearchGuideScrollView, ScrollView FullSearchGuideScrollView01, ScrollView FullSearchGuideScrollView02, ScrollView FullSearchGuideScrollView03,
        ScrollView TransposerGuideScrollView01, ScrollView TransposerGuideScrollView02, ScrollView TransposerGuideScrollView03,
        ScrollView TransposerSVG, ScrollView TransposerSVD,
        Grid TuningGuideExpander, Grid IdGuideExpander, Grid CreaGuideExpander, Grid ExpressGuideExpander, Grid FullGuideExpander, Grid TransposerGuideExpander,
        LazyView<GuideMainPageView> Legend01lazyView,
        LazyView<LegendColorView> Legend02lazyView,
        LazyView<GuideTonicsView> Crea06lazyView, LazyView<GuideChordsColorView> Crea07lazyView,
        LazyView<GuideMainPageView> Tuning01lazyView, LazyView<GuideNavigationView> Tuning02lazyView, LazyView<GuideTuningsPage04View> Tuning03lazyView,
        LazyView<GuideMainPageView> Id01lazyView, LazyView<GuideIdNotesPage01et02> Id02lazyView, LazyView<GuideIdNotesPage03> Id03lazyView,
        LazyView<GuideMainPageView> Crea01lazyView, LazyView<GuideTonicsView> Crea02lazyView, LazyView<GuideChordsColorView> Crea03lazyView, LazyView<GuideCreaNotesPage03View> Crea04lazyView, LazyView<GuideCreaNotesPage04View> Crea05lazyView,
        LazyView<GuideMainPageView> Express01lazyView, LazyView<GuideTonicsView> Express02lazyView, LazyView<GuideExpressChordsColorView> Express03lazyView, LazyView<GuideExpressNotesPage03View> Express04lazyView,
        LazyView<GuideMainPageView> Full01lazyView, LazyView<GuideFullPageView> Full02lazyView, LazyView<GuideFullPageBisView> Full03lazyView, LazyView<ThreeChordEAug7View> Full04lazyView,
        LazyView<GuideMainPageView> Transposer01lazyView
    )
    {
        this.Legend01lazyView = Legend01lazyView;
        this.Legend02lazyView = Legend02lazyView;

        this.Tuning01lazyView = Tuning01lazyView;
        this.Tuning02lazyView = Tuning02lazyView;
        this.Tuning03lazyView = Tuning03lazyView;

        this.Id01lazyView = Id01lazyView;
        this.Id02lazyView = Id02lazyView;
        this.Id03lazyView = Id03lazyView;

        this.Crea01lazyView = Crea01lazyView;
        this.Crea02lazyView = Crea02lazyView;
        this.Crea03lazyView = Crea03lazyView;
        this.Crea04lazyView = Crea04lazyView;
        this.Crea05lazyView = Crea05lazyView;
        this.Crea06lazyView = Crea06lazyView;
        this.Crea07lazyView = Crea07lazyView;

        this.Express01lazyView = Express01lazyView;
        this.Express02lazyView = Express02lazyView;
        this.Express03lazyView = Express03lazyView;
        this.Express04lazyView = Express04lazyView;

        this.Full01lazyView = Full01lazyView;
        this.Full02lazyView = Full02lazyView;
        this.Full03lazyView = Full03lazyView;
        this.Full04lazyView = Full04lazyView;

        this.Transposer01lazyView = Transposer01lazyView;

        this.LegendGuideScrollView = LegendGuideScrollView;
        this.TuningGuideScrollView = TuningGuideScrollView;
        this.IdGuideScrollView = IdGuideScrollView;
        this.CreaGuideScrollView = CreaGuideScrollView;
        this.ExpressSearchGuideScrollView = ExpressSearchGuideScrollView;
        this.FullSearchGuideScrollView01 = FullSearchGuideScrollView01;
        this.FullSearchGuideScrollView02 = FullSearchGuideScrollView02;
        this.FullSearchGuideScrollView03 = FullSearchGuideScrollView03;
        this.TransposerGuideScrollView01 = TransposerGuideScrollView01;
        this.TransposerGuideScrollView02 = TransposerGuideScrollView02;
        this.TransposerGuideScrollView03 = TransposerGuideScrollView03;

        this.TransposerSVG = TransposerSVG;
        this.TransposerSVD = TransposerSVD;

        this.TuningGuideExpander = TuningGuideExpander;
        this.IdGuideExpander = IdGuideExpander;
        this.CreaGuideExpander = CreaGuideExpander;
        this.ExpressSearchGuideExpander = ExpressGuideExpander;
        this.FullSearchGuideExpander = FullGuideExpander;
        this.TransposerGuideExpander = TransposerGuideExpander;

        // Records in the shared App state that the guide page is the current page.
        App.staticPageName = "GuidePage";

        // The page tables must be built before any command runs, since ExpanderIsExpanded and
        // GetGuidePageConfig index GuidePageIsVisibleConfigList.
        InitializePageIsVisibleListofArray();
        InitializeScrollViewAndExpanderList();
        SetHauteurCasesEtCVPeakAreaInsets(true);

        // Copies the installed version number into the inherited Version property shown in the
        // header. ExpanderCmd hides it while a guide is open.
        Version = App.staticInstalledVersionNumber;
    }

    //Méthodes appelées par GetGuidePageConfig
    public void RefreshTuningGuidePageIsVisible(int num, bool b)
    {
        // Maps a column index from a Tuning table row to its property, so each change goes through
        // SetPropertyValue. Any num outside 0 to 6 matches no case and changes nothing.
        switch (num)
        {
            case 0: TuningGuidePageIsVisible00 = b; break;
            case 1: TuningGuidePageIsVisible01 = b; break;
            case 2: TuningGuidePageIsVisible02 = b; break;
            case 3: TuningGuidePageIsVisible03 = b; break;
            case 4: TuningGuidePageIsVisible04 = b; break;
            case 5: TuningGuidePageIsVisible05 = b; break;
            case 6: TuningGuidePageIsVisible06 = b; break;
        }
    }

    /// <summary>
    /// Same mapping for the five Id columns. Any num outside 0 to 4 is ignored.
    /// </summary>
    public void RefreshIdGuidePageIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 0: IdGuidePageIsVisible00 = b; break;
            case 1: IdGuidePageIsVisible01 = b; break;
            case 2: IdGuidePageIsVisible02 = b; break;
            case 3: IdGuidePageIsVisible03 = b; break;
            case 4: IdGuidePageIsVisible04 = b; break;
        }
    }

    /// <summary>
    /// Same mapping for the twelve Crea columns, 0 to 11.
    /// </summary>
    public void RefreshCreaGuidePageIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 0: CreaGuidePageIsVisible00 = b; break;
            case 1: CreaGuidePageIsVisible01 = b; break;
            case 2: CreaGuidePageIsVisible02 = b; break;
            case 3: CreaGuidePageIsVisible03 = b; break;
            case 4: CreaGuidePageIsVisible04 = b; break;
            case 5: CreaGuidePageIsVisible05 = b; break;
            case 6: CreaGuidePageIsVisible06 = b; break;
            case 7: CreaGuidePageIsVisible07 = b; break;
            case 8: CreaGuidePageIsVisible08 = b; break;
            case 9: CreaGuidePageIsVisible09 = b; break;
            case 10: CreaGuidePageIsVisible10 = b; break;
            case 11: CreaGuidePageIsVisible11 = b; break;
        }
    }

    /// <summary>
    /// Same mapping for the six Express columns, 0 to 5.
    /// </summary>
    public void RefreshExpressGuidePageIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 0: ExpressGuidePageIsVisible00 = b; break;
            case 1: ExpressGuidePageIsVisible01 = b; break;
            case 2: ExpressGuidePageIsVisible02 = b; break;
            case 3: ExpressGuidePageIsVisible03 = b; break;
            case 4: ExpressGuidePageIsVisible04 = b; break;
            case 5: ExpressGuidePageIsVisible05 = b; break;
        }
    }

    /// <summary>
    /// Same mapping for the five Full columns, 0 to 4.
    /// </summary>
    public void RefreshFullGuidePageIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 0: FullGuidePageIsVisible00 = b; break;
            case 1: FullGuidePageIsVisible01 = b; break;
            case 2: FullGuidePageIsVisible02 = b; break;
            case 3: FullGuidePageIsVisible03 = b; break;
            case 4: FullGuidePageIsVisible04 = b; break;
        }
    }

    /// <summary>
    /// Same mapping for the five Transposer columns, 0 to 4. This one is private, while the other
    /// five are public.
    /// </summary>
    private void RefreshTransposerGuidePageIsVisible(int num, bool b)
    {
        switch (num)
        {
            case 0: TransposerGuidePageIsVisible00 = b; break;
            case 1: TransposerGuidePageIsVisible01 = b; break;
            case 2: TransposerGuidePageIsVisible02 = b; break;
            case 3: TransposerGuidePageIsVisible03 = b; break;
            case 4: TransposerGuidePageIsVisible04 = b; break;
        }
    }

    //Méthodes appelées dans ExpanderCmd
    private void RefreshHeightGuideExpander(int num, double d)
    {
        // Sets the height of guide num's expander. Any index outside 0 to 5 is ignored.
        switch (num)
        {
            case 0: HeightGuideExpander00 = d; break;
            case 1: HeightGuideExpander01 = d; break;
            case 2: HeightGuideExpander02 = d; break;
            case 3: HeightGuideExpander03 = d; break;
            case 4: HeightGuideExpander04 = d; break;
            case 5: HeightGuideExpander05 = d; break;
        }
    }

    //Méthodes appelées dans GetNextPreviousBlink
    private void RefreshBtGuideNextPreviousIsVisible(int num, bool b)
    {
        // Shows or hides the next/previous button of guide num. GetNextPreviousBlink and
        // ExpanderCmd call this with currentGuideIndex or the toggled index.
        switch (num)
        {
            case 0: BtGuideNextPreviousIsVisible00 = b; break;
            case 1: BtGuideNextPreviousIsVisible01 = b; break;
            case 2: BtGuideNextPreviousIsVisible02 = b; break;
            case 3: BtGuideNextPreviousIsVisible03 = b; break;
            case 4: BtGuideNextPreviousIsVisible04 = b; break;
            case 5: BtGuideNextPreviousIsVisible05 = b; break;
        }
    }

    //Méthodes appelées dans ExpanderCmd
    private void RefreshIsExpanded(int num, bool b)
    {
        // Writes the open state of expander num. ExpanderCmd calls it for every index to close the
        // others.
        switch (num)
        {
            case 0: IsExpanded00 = b; break;
            case 1: IsExpanded01 = b; break;
            case 2: IsExpanded02 = b; break;
            case 3: IsExpanded03 = b; break;
            case 4: IsExpanded04 = b; break;
            case 5: IsExpanded05 = b; break;
        }
    }

    /// <summary>
    /// Writes the title background of guide num. Indexes outside 0 to 5 are ignored.
    /// </summary>
    private void RefreshBckGgrdColorTitle(int num, Microsoft.Maui.Graphics.Color c)
    {
        switch (num)
        {
            case 0: BckGgrdColorTitle00 = c; break;
            case 1: BckGgrdColorTitle01 = c; break;
            case 2: BckGgrdColorTitle02 = c; break;
            case 3: BckGgrdColorTitle03 = c; break;
            case 4: BckGgrdColorTitle04 = c; break;
            case 5: BckGgrdColorTitle05 = c; break;
        }
    }

    /// <summary>
    /// Rebuilds both lists from the stored fields, so the constructor must call it after the
    /// assignments.
    /// </summary>
    private void InitializeScrollViewAndExpanderList()
    {
        scrollViewList = new List<ScrollView>
        {
            LegendGuideScrollView, TuningGuideScrollView, IdGuideScrollView, CreaGuideScrollView, ExpressSearchGuideScrollView,
            FullSearchGuideScrollView01, FullSearchGuideScrollView02, FullSearchGuideScrollView03,
            TransposerGuideScrollView01, TransposerGuideScrollView02
        };

        expanderList = new List<Grid>
        {
            TuningGuideExpander, IdGuideExpander, CreaGuideExpander, ExpressSearchGuideExpander, FullSearchGuideExpander, TransposerGuideExpander
        };
    }

    /// <summary>
    /// Called from the Scrolled handler after OnReachedScrollMax. It clears byPassScrollMax
    /// whenever the offset is back above the end threshold.
    /// </summary>
    public async Task OnQuitScrollMax(ScrolledEventArgs e, double scrollMax)
    {
        if (e.ScrollY < scrollMax)
            byPassScrollMax = false;
    }

    /// <summary>
    /// A threshold of 0 means the content fits, or is shorter than the header plus expander height,
    /// so nothing is done. Otherwise reaching or passing the threshold triggers
    /// GetNextPreviousBlink.
    /// </summary>
    public async Task OnReachedScrollMax(ScrolledEventArgs e, double scrollMax)
    {
        if (scrollMax == 0)
            return;

        if (e.ScrollY >= scrollMax)
            await GetNextPreviousBlink();
    }

    /// <summary>
    /// Toggles the quinte navigation flag every second while doBlinkQuinteGuideNav stays true. The
    /// flag is only checked at the top of each cycle, so clearing it ends the loop after the
    /// current two seconds, leaving the view hidden. Exceptions are swallowed.
    /// </summary>
    public async Task MakeBlinkQuinteGuideNavAsync()
    {
        try
        {
            while (doBlinkQuinteGuideNav)
            {
                QuinteGuideNavIsVisible = true;
                await Task.Delay(1000);
                QuinteGuideNavIsVisible = false;
                await Task.Delay(1000);
            }
        }
        catch { }
    }

    /// <summary>
    /// One cycle lasts 700 + 350 + 350 + 700 = 2100 ms. Quiz shows first, then Crea, then the
    /// cycle/transposer pair swaps to cycle, then Gamme shows, and finally transposer replaces
    /// cycle. The loop stops at the next cycle start once doBlinkGuideHeaders is false, and any
    /// exception ends it silently.
    /// </summary>
    public async Task MakeBlinkGuideHeaderstAsync()
    {
        try
        {
            while (doBlinkGuideHeaders)
            {
                HeaderGuideQuizIsVisible = true;
                HeaderGuideCreaQIsVisible = false;
                HeaderGuideGammeIsVisible = false;
                await Task.Delay(700);
                HeaderGuideQuizIsVisible = false;
                HeaderGuideCreaQIsVisible = true;
                HeaderGuideGammeIsVisible = false;
                await Task.Delay(350);
                HeaderGuideCycleQIsVisible = true;
                HeaderGuideTransposerIsVisible = false;
                await Task.Delay(350);
                HeaderGuideQuizIsVisible = false;
                HeaderGuideCreaQIsVisible = false;
                HeaderGuideGammeIsVisible = true;
                await Task.Delay(700);
                HeaderGuideCycleQIsVisible = false;
                HeaderGuideTransposerIsVisible = true;
            }
        }
        catch { }
    }

    /// <summary>
    /// Exits while a blink run has already started or within a second of startTime. That includes
    /// the first second after construction.
    /// </summary>
    private async Task GetNextPreviousBlink()
    {
        if (byPassNextPrevious || (DateTime.Now - startTime).TotalMilliseconds < 1000)
            return;

        // Toggling every 400 / 4 = 100 ms for 400 ms gives about four visibility flips before the
        // button is forced visible.
        int duree = 400;
        int NbreDeClignotements = 4;
        // Set before the awaited scroll, so Scrolled events raised by that scroll return at the
        // first check.
        byPassNextPrevious = true;

        // Snaps the active view to its bottom without animation, by scrolling to the full content
        // height.
        await CurrentGuideScrollView.ScrollToAsync(0, CurrentGuideScrollView.ContentSize.Height, false);

        // On the last page there is no next page to point to, so no blink is shown.
        if (CurrentPageNumber == CurrentNumberOfPages)
            return;

        startTime = DateTime.Now;
        while ((DateTime.Now - startTime).TotalMilliseconds < duree)
        {
            // Inverts the current guide's button on each step, reading its present state through
            // BtGuideNextPreviousIsVisible(int).
            RefreshBtGuideNextPreviousIsVisible(currentGuideIndex, !BtGuideNextPreviousIsVisible(currentGuideIndex));
            await Task.Delay(duree / NbreDeClignotements);
        }
        // Ends visible whatever the parity of the flips was.
        RefreshBtGuideNextPreviousIsVisible(currentGuideIndex, true);
    }

    /// <summary>
    /// Reads the button state of guide num. Any index outside 0 to 5 returns false.
    /// </summary>
    private bool BtGuideNextPreviousIsVisible(int num)
    {
        switch (num)
        {
            case 0: return BtGuideNextPreviousIsVisible00;
            case 1: return BtGuideNextPreviousIsVisible01;
            case 2: return BtGuideNextPreviousIsVisible02;
            case 3: return BtGuideNextPreviousIsVisible03;
            case 4: return BtGuideNextPreviousIsVisible04;
            case 5: return BtGuideNextPreviousIsVisible05;
            default: return false;
        }
    }

    /// <summary>
    /// Reads the open state of expander num. Any index outside 0 to 5 returns false.
    /// </summary>
    private bool IsExpanded(int num)
    {
        switch (num)
        {
            case 0: return IsExpanded00;
            case 1: return IsExpanded01;
            case 2: return IsExpanded02;
            case 3: return IsExpanded03;
            case 4: return IsExpanded04;
            case 5: return IsExpanded05;
            default: return false;
        }
    }

    /// <summary>
    /// Handles a tap on a guide title with its index passed as text. A null or empty parameter is
    /// ignored before the busy indicator starts.
    /// </summary>
    private async Task ExpanderCmd(string indexStr)
    {
        if (string.IsNullOrEmpty(indexStr))
            return;

        await RunActInd();

        // int.Parse throws on text that is not a number. An index above 5 fails later when
        // expanderList is indexed in ExpanderIsExpanded.
        int index = int.Parse(indexStr);
        // This selects the guide, loads its views and applies its current page before any
        // toggling. So the page is ready even when the call ends by closing the guide.
        await ExpanderIsExpanded(index);
        // Read after ExpanderIsExpanded, which does not touch IsExpanded. So this is still the
        // state before the tap.
        bool wasExpanded = IsExpanded(index);

        for (int i = 0; i < 6; i++)
            RefreshBtGuideNextPreviousIsVisible(i, false);
        // After hiding all six buttons, only the toggled guide shows its button, and only when it
        // is being opened.
        RefreshBtGuideNextPreviousIsVisible(index, !wasExpanded);

        for (int i = 0; i < 6; i++)
            RefreshIsExpanded(i, i == index);
        // The loop briefly marks index as open, and this line then settles it to the inverse of
        // wasExpanded. The net result is that every other guide is closed and the tapped guide
        // flips.
        RefreshIsExpanded(index, !wasExpanded);

        // ExpanderIsExpanded already painted this title black, so closing needs this reset to the
        // default background.
        Color titleColor = IsExpanded(index) ? Colors.Black : App.fabulusFond;
        RefreshBckGgrdColorTitle(index, titleColor);
        RefreshHeightGuideExpander(index, App.staticExpanderHeight);

        // Closing restores the big header with the version visible. Opening shrinks the header and
        // hides the version.
        if (wasExpanded)
        {
            TitreGuideFontSize = App.static4XLsizeScaled;
            GuideHeaderHeight = App.staticBigGuideHeaderHeight;
            VersionIsVisible = true;
        }
        else
        {
            TitreGuideFontSize = App.static3XLsizeScaled;
            GuideHeaderHeight = App.staticSmallGuideHeaderHeight;
            VersionIsVisible = false;
        }

        await StopActInd();
        // Runs after the header size changes, so the end threshold is recomputed with the expander
        // height at this point.
        await OnScrollViewAppearing();
    }

    /// <summary>
    /// Makes index the current guide. It paints only its title black, restores its remembered page
    /// and page count, picks a default scroll view and loads the first views that guide needs.
    /// </summary>
    private async Task ExpanderIsExpanded(int index)
    {
        RefreshBckGgrdColorTitle(index, Colors.Black);
        for (int i = 0; i <= 5; i++)
        {
            if (i != index)
                RefreshBckGgrdColorTitle(i, App.fabulusFond);
        }

        currentGuideIndex = index;
        CurrentGuideExpander = expanderList[index];
        // currentGuidePageIndexArray is zero-based, so a stored 2 reopens the guide on page 3.
        CurrentPageNumber = currentGuidePageIndexArray[index] + 1;
        CurrentNumberOfPages = GuidePageIsVisibleConfigList[index].Count;
        // scrollViewList[0] is the Legend view, hence the +1 for guides 0 to 4. For example, 3
        // maps to ExpressSearchGuideScrollView and 4 to FullSearchGuideScrollView01. Guide 5 uses
        // entry 8, TransposerGuideScrollView01. GetGuidePageConfig may replace this choice for the
        // page.
        CurrentGuideScrollView = index < 5 ? scrollViewList[index + 1] : scrollViewList[8];

        // The cast assumes the resource under this key holds a Color.
        Color creaIdNeckColor = (Color)App.currentApp.Resources["CreaIdMancheColor"];

        // Each branch loads only the views needed when the guide opens. Views for later pages,
        // such as Tuning 02 and 03, Crea 05 to 07 and Express 04, are loaded by GetGuidePageConfig
        // when those pages are reached.
        if (index == 0)
        {
            if (!Tuning01lazyView.HasLazyViewLoaded) await Tuning01lazyView.LoadViewAsync();
            NeckColor = creaIdNeckColor;
        }
        if (index == 1)
        {
            if (!Id01lazyView.HasLazyViewLoaded) await Id01lazyView.LoadViewAsync();
            if (!Id02lazyView.HasLazyViewLoaded) await Id02lazyView.LoadViewAsync();
            if (!Id03lazyView.HasLazyViewLoaded) await Id03lazyView.LoadViewAsync();
            NeckColor = creaIdNeckColor;
        }
        if (index == 2)
        {
            if (!Crea01lazyView.HasLazyViewLoaded) await Crea01lazyView.LoadViewAsync();
            if (!Crea02lazyView.HasLazyViewLoaded) await Crea02lazyView.LoadViewAsync();
            if (!Crea03lazyView.HasLazyViewLoaded) await Crea03lazyView.LoadViewAsync();
            if (!Crea04lazyView.HasLazyViewLoaded) await Crea04lazyView.LoadViewAsync();
            NeckColor = creaIdNeckColor;
        }
        if (index == 3)
        {
            if (!Express01lazyView.HasLazyViewLoaded) await Express01lazyView.LoadViewAsync();
            if (!Express02lazyView.HasLazyViewLoaded) await Express02lazyView.LoadViewAsync();
            if (!Express03lazyView.HasLazyViewLoaded) await Express03lazyView.LoadViewAsync();
            // Express page 1 uses the same neck color as the other guides, and its later pages use
            // the Express color. GetGuidePageConfig applies the same rule when paging.
            NeckColor = CurrentPageNumber == 1 ? creaIdNeckColor : (Color)App.currentApp.Resources["ExpressMancheColor"];
        }
        if (index == 4)
        {
            if (!Full01lazyView.HasLazyViewLoaded) await Full01lazyView.LoadViewAsync();
            NeckColor = creaIdNeckColor;
        }
        if (index == 5)
        {
            if (!Transposer01lazyView.HasLazyViewLoaded) await Transposer01lazyView.LoadViewAsync();
            NeckColor = creaIdNeckColor;
        }

        // Applies the restored page's visibility table and scroll view. This also runs
        // OnScrollViewAppearing.
        await GetGuidePageConfig();
    }

    /// <summary>
    /// Recomputes the end-of-page threshold for the current view and moves the Scrolled handler
    /// onto it. On Transposer pages 2 and 3 it also positions the two transposer columns.
    /// </summary>
    private async Task OnScrollViewAppearing()
    {
        byPassScrollMax = false;
        guideExpanderOpeningHeight = CurrentGuideExpander.Height;
        // The threshold is the content height minus the 4XL size and the expander height, floored
        // at 0 and truncated. For example, 2000 − 40 − 800 = 1160. Content shorter than 840 gives
        // 0, which disables the end check.
        guideScrollViewScrollMax = Math.Truncate(Math.Max(0, CurrentGuideScrollView.ContentSize.Height - App.static4XLsize - guideExpanderOpeningHeight));

        // The old delegate must be removed before scrolledHandler is overwritten, or it would stay
        // attached to a view with no reference left to detach it.
        await UnsubscribeAllScrollViews();
        // The lambda captures the field, not its current value, so later recomputations of
        // guideScrollViewScrollMax take effect without rebuilding the handler.
        scrolledHandler = async (sender, e) =>
        {
            await OnReachedScrollMax(e, guideScrollViewScrollMax);
            await OnQuitScrollMax(e, guideScrollViewScrollMax);
        };
        CurrentGuideScrollView.Scrolled += scrolledHandler;

        if (currentGuideIndex == 5)
        {
            if (CurrentPageNumber == 2)
            {
                // The left column scrolls to 14 rows and then back to 10 with animation. The right
                // column's scrolls are not awaited, so they run alongside, ending at 5 rows less 2
                // units.
                await TransposerSVG.ScrollToAsync(0, 14 * HauteurTransposerCases, true);
                _ = TransposerSVD.ScrollToAsync(0, 10 * HauteurTransposerCases, true);
                await TransposerSVG.ScrollToAsync(0, 10 * HauteurTransposerCases, true);
                _ = TransposerSVD.ScrollToAsync(0, 5 * HauteurTransposerCases - 2, true);
            }
            else if (CurrentPageNumber == 3)
            {
                // On page 3 ADEtoCFG_Ropes runs first. The columns are scrolled only when the left
                // one is not already at 12 rows, and the rounding keeps a fractional offset from
                // causing a repeat scroll.
                ADEtoCFG_Ropes();
                if (Math.Round(TransposerSVG.ScrollY) != Math.Round(12 * HauteurTransposerCases))
                {
                    await TransposerSVG.ScrollToAsync(0, 12 * HauteurTransposerCases, true);
                    await TransposerSVD.ScrollToAsync(0, 8 * HauteurTransposerCases - 2, true);
                }
            }
        }
    }

    /// <summary>
    /// Nothing is attached before the first call, so a null handler returns at once.
    /// </summary>
    private async Task UnsubscribeAllScrollViews()
    {
        if (scrolledHandler == null)
            return;

        foreach (ScrollView scrollView in scrollViewList)
            scrollView.Scrolled -= scrolledHandler;
        // TransposerGuideScrollView03 is not in scrollViewList but can become the current view on
        // Transposer page 4, so it is detached here too.
        TransposerGuideScrollView03.Scrolled -= scrolledHandler;
    }

    /// <summary>
    /// Builds the per-guide page lists in row order and then the outer list in guideNamesArray
    /// order. Calling it twice would append duplicate pages and double every page count.
    /// </summary>
    private void InitializePageIsVisibleListofArray()
    {
        tuningGuidePageIsVisibleConfig.AddRange(new[] { tuningGuidePageIsVisibleConfig01, tuningGuidePageIsVisibleConfig02, tuningGuidePageIsVisibleConfig03, tuningGuidePageIsVisibleConfig04 });
        idGuidePageIsVisibleConfig.AddRange(new[] { idGuidePageIsVisibleConfig01, idGuidePageIsVisibleConfig02, idGuidePageIsVisibleConfig03, idGuidePageIsVisibleConfig04 });
        creaGuidePageIsVisibleConfig.AddRange(new[] { creaGuidePageIsVisibleConfig01, creaGuidePageIsVisibleConfig02, creaGuidePageIsVisibleConfig03, creaGuidePageIsVisibleConfig04,
                                                      creaGuidePageIsVisibleConfig05, creaGuidePageIsVisibleConfig06, creaGuidePageIsVisibleConfig07, creaGuidePageIsVisibleConfig08 });
        expressGuidePageIsVisibleConfig.AddRange(new[] { expressGuidePageIsVisibleConfig01, expressGuidePageIsVisibleConfig02, expressGuidePageIsVisibleConfig03, expressGuidePageIsVisibleConfig04 });
        fullGuidePageIsVisibleConfig.AddRange(new[] { fullGuidePageIsVisibleConfig01, fullGuidePageIsVisibleConfig02, fullGuidePageIsVisibleConfig03, fullGuidePageIsVisibleConfig04 });
        transposerGuidePageIsVisibleConfig.AddRange(new[] { transposerGuidePageIsVisibleConfig01, transposerGuidePageIsVisibleConfig02, transposerGuidePageIsVisibleConfig03, transposerGuidePageIsVisibleConfig04 });

        // The outer index must line up with guideNamesArray and expanderList, because
        // currentGuideIndex indexes all three.
        GuidePageIsVisibleConfigList.AddRange(new[] { tuningGuidePageIsVisibleConfig, idGuidePageIsVisibleConfig, creaGuidePageIsVisibleConfig,
                                                      expressGuidePageIsVisibleConfig, fullGuidePageIsVisibleConfig, transposerGuidePageIsVisibleConfig });
    }

    /// <summary>
    /// Applies page CurrentPageNumber of guide currentGuideIndex. It pushes each flag of the page's
    /// row through the matching Refresh method, loads views the page needs, picks the page's scroll
    /// view, sets the shared toolbar flags, then fades the view, returns it to the top and re-arms
    /// scrolling.
    /// </summary>
    private async Task GetGuidePageConfig()
    {
        // The guide's page name comes from App.listOfGuidePageName. A name matching no case below
        // refreshes no flags.
        string guidePageName = App.listOfGuidePageName[currentGuideIndex];
        // CurrentPageNumber must lie between 1 and the guide's page count. Otherwise the list
        // index throws.
        bool[] pageConfig = GuidePageIsVisibleConfigList[currentGuideIndex][CurrentPageNumber - 1];

        for (int i = 0; i < pageConfig.Length; i++)
        {
            bool isVisible = pageConfig[i];
            switch (guidePageName)
            {
                case "TuningGuidePage": RefreshTuningGuidePageIsVisible(i, isVisible); break;
                case "IdGuidePage": RefreshIdGuidePageIsVisible(i, isVisible); break;
                case "CreaGuidePage": RefreshCreaGuidePageIsVisible(i, isVisible); break;
                case "ExpressGuidePage": RefreshExpressGuidePageIsVisible(i, isVisible); break;
                case "FullGuidePage": RefreshFullGuidePageIsVisible(i, isVisible); break;
                case "TransposerGuidePage": RefreshTransposerGuidePageIsVisible(i, isVisible); break;
            }
        }

        // Tuning, Crea and Express do not assign CurrentGuideScrollView here, so they keep the
        // view already chosen, normally the one set by ExpanderIsExpanded.
        if (currentGuideIndex == 0)
        {
            if (CurrentPageNumber == 4)
            {
                if (!Tuning02lazyView.HasLazyViewLoaded) await Tuning02lazyView.LoadViewAsync();
                if (!Tuning03lazyView.HasLazyViewLoaded) await Tuning03lazyView.LoadViewAsync();
            }
            GuideTuningHeightRow0 = CurrentPageNumber == 1 ? App.staticHauteurHautManche : 0;
        }
        else if (currentGuideIndex == 1)
        {
            if (CurrentPageNumber == 4)
            {
                if (!Legend01lazyView.HasLazyViewLoaded) await Legend01lazyView.LoadViewAsync();
                if (!Legend02lazyView.HasLazyViewLoaded) await Legend02lazyView.LoadViewAsync();
                // Id page 4 shows the legend, so scrolling and the end check move to
                // LegendGuideScrollView. The other Id pages use IdGuideScrollView.
                CurrentGuideScrollView = LegendGuideScrollView;
            }
            else
                CurrentGuideScrollView = IdGuideScrollView;
        }
        else if (currentGuideIndex == 2)
        {
            if (CurrentPageNumber == 4 && !Crea05lazyView.HasLazyViewLoaded)
                await Crea05lazyView.LoadViewAsync();
            if (CurrentPageNumber == 6)
            {
                if (!Crea06lazyView.HasLazyViewLoaded) await Crea06lazyView.LoadViewAsync();
                if (!Crea07lazyView.HasLazyViewLoaded) await Crea07lazyView.LoadViewAsync();
            }
        }
        else if (currentGuideIndex == 3)
        {
            // Express04 is needed on both pages 3 and 4 and loads on whichever of the two is
            // reached first.
            if ((CurrentPageNumber == 3 || CurrentPageNumber == 4) && !Express04lazyView.HasLazyViewLoaded)
                await Express04lazyView.LoadViewAsync();

            NeckColor = CurrentPageNumber == 1
                ? (Color)App.currentApp.Resources["CreaIdMancheColor"]
                : (Color)App.currentApp.Resources["ExpressMancheColor"];
        }
        else if (currentGuideIndex == 4)
        {
            if (CurrentPageNumber == 1)
            {
                CurrentGuideScrollView = FullSearchGuideScrollView01;
            }
            else if (CurrentPageNumber == 2)
            {
                if (!Full02lazyView.HasLazyViewLoaded) await Full02lazyView.LoadViewAsync();
                CurrentGuideScrollView = FullSearchGuideScrollView02;
            }
            else if (CurrentPageNumber == 3 || CurrentPageNumber == 4)
            {
                if (!Full03lazyView.HasLazyViewLoaded) await Full03lazyView.LoadViewAsync();
                if (!Full04lazyView.HasLazyViewLoaded) await Full04lazyView.LoadViewAsync();
                // Pages 3 and 4 share FullSearchGuideScrollView03 and differ only in this row
                // height: 0 on page 3 and 7XL on page 4.
                RowToCloseOnPage3 = CurrentPageNumber == 3 ? 0 : App.static7XLsizeScaled;
                CurrentGuideScrollView = FullSearchGuideScrollView03;
            }
        }
        else if (currentGuideIndex == 5)
        {
            // Transposer pages 2 and 3 share one scroll view, while pages 1 and 4 each have their
            // own.
            if (CurrentPageNumber == 1)
                CurrentGuideScrollView = TransposerGuideScrollView01;
            else if (CurrentPageNumber == 2 || CurrentPageNumber == 3)
                CurrentGuideScrollView = TransposerGuideScrollView02;
            else if (CurrentPageNumber == 4)
                CurrentGuideScrollView = TransposerGuideScrollView03;
        }
        else
        {
            // Reached only for a guide index outside 0 to 5.
            CurrentGuideScrollView = scrollViewList[currentGuideIndex];
        }

        bool creaPage3ou5 = currentGuideIndex == 2 && (CurrentPageNumber == 3 || CurrentPageNumber == 5);
        bool fullPage3ou4 = currentGuideIndex == 4 && (CurrentPageNumber == 3 || CurrentPageNumber == 4);

        AvoidScrollTransposerGetD = currentGuideIndex == 5 && (CurrentPageNumber == 2 || CurrentPageNumber == 3);
        BtInvShareRefreshAreVisible = creaPage3ou5 || currentGuideIndex == 1;
        BtVoirDuGuideIsVisible = (currentGuideIndex == 2 && (CurrentPageNumber == 3 || CurrentPageNumber == 5 || CurrentPageNumber == 4)) || currentGuideIndex == 1;
        // The capo button hides on Express pages other than 1 and on Crea page 4. For example,
        // Express page 2 fails the first test and Crea page 4 fails the second.
        BtCapoGuideIsVisible = (currentGuideIndex != 3 || CurrentPageNumber == 1) && (currentGuideIndex != 2 || CurrentPageNumber != 4);

        // Tonic and J7 colors show on Crea pages 3 and 5, Express pages 3 and 4, and Full pages 3
        // and 4.
        bool tonicEtJ7Visible = creaPage3ou5
                                || (currentGuideIndex == 3 && (CurrentPageNumber == 3 || CurrentPageNumber == 4))
                                || fullPage3ou4;
        Tonic_E_isVisible = tonicEtJ7Visible;
        J7_Color_isVisible = tonicEtJ7Visible;
        Aug_Color_isVisible = creaPage3ou5 || fullPage3ou4;

        // The non-standard tuning view shows on every Tuning page except page 1. The Express
        // tuning view and gray search buttons follow the same rule for their guides.
        TuningViewNonStandardIsVisible = currentGuideIndex == 0 && CurrentPageNumber != 1;
        ExpressTuningViewIsVisible = currentGuideIndex == 3 && CurrentPageNumber != 1;
        BtGrayExpressSearchIsVisible = currentGuideIndex == 3 && CurrentPageNumber != 1;
        BtGrayFullSearchIsVisible = currentGuideIndex == 4 && CurrentPageNumber != 1;

        // Fades out and back in over 100 ms each, then jumps to the top without animation, so the
        // new page starts at its beginning.
        await CurrentGuideScrollView.FadeTo(0, 100);
        await CurrentGuideScrollView.FadeTo(1, 100);
        await CurrentGuideScrollView.ScrollToAsync(0, 0, false);
        // Recomputes the end threshold for the page's view and moves the Scrolled handler onto it.
        await OnScrollViewAppearing();
    }

    /// <summary>
    /// Moves the named guide back one page, wrapping from the first page to the last. A null name
    /// is ignored.
    /// </summary>
    private async Task GuidePagePreviousCmd(string guideName)
    {
        if (guideName == null)
            return;

        await RunActInd();

        // An unknown name gives -1, and indexing currentGuidePageIndexArray with it throws.
        int guideIndex = Array.IndexOf(guideNamesArray, guideName);
        // Uses the page count held in CurrentNumberOfPages, which is set when a guide is opened or
        // jumped to. With 4 pages, index 0 becomes 3 (page 4) and index 2 becomes 1 (page 2).
        int pageIndex = currentGuidePageIndexArray[guideIndex] == 0
            ? CurrentNumberOfPages - 1
            : (currentGuidePageIndexArray[guideIndex] - 1) % CurrentNumberOfPages;

        // The page number and guide index are set before GetGuidePageConfig, which reads both. The
        // index is stored so the guide reopens on this page.
        CurrentPageNumber = pageIndex + 1;
        currentGuideIndex = guideIndex;
        currentGuidePageIndexArray[guideIndex] = pageIndex;

        await GetGuidePageConfig();
        await StopActInd();
    }

    /// <summary>
    /// Moves the named guide forward one page and wraps past the last. A null name is ignored.
    /// </summary>
    private async Task GuidePageNextCmd(string guideName)
    {
        if (guideName == null)
            return;

        await RunActInd();

        int guideIndex = Array.IndexOf(guideNamesArray, guideName);
        // With 4 pages, index 3 becomes (3 + 1) % 4 = 0, so page 4 goes back to page 1.
        int pageIndex = (currentGuidePageIndexArray[guideIndex] + 1) % CurrentNumberOfPages;

        CurrentPageNumber = pageIndex + 1;
        currentGuideIndex = guideIndex;
        currentGuidePageIndexArray[guideIndex] = pageIndex;

        await GetGuidePageConfig();
        await StopActInd();
    }

    /// <summary>
    /// Jumps to a guide by name. "Quinte", "Gamme" and "Quiz" are aliases that land on fixed pages,
    /// and any other name advances that guide by one page.
    /// </summary>
    private async Task GuidePageGoToCmd(string where)
    {
        if (where == null)
            return;

        await RunActInd();

        // "Quinte" becomes Transposer (index 5), and both "Gamme" and "Quiz" become Crea (index
        // 2). Other names are looked up as given.
        int guideIndex = Array.IndexOf(guideNamesArray, where.Replace("Quinte", "Transposer").Replace("Gamme", "Crea").Replace("Quiz", "Crea"));
        // Unlike Next and Previous, the page count is recomputed here for the target guide,
        // because the jump can switch guides.
        CurrentNumberOfPages = GuidePageIsVisibleConfigList[guideIndex].Count;
        int pageIndex;
        // Zero-based fixed targets: Quinte opens Transposer page 4, Gamme opens Crea page 8 and
        // Quiz opens Crea page 7.
        if (where == "Quinte")
            pageIndex = 3;
        else if (where == "Gamme")
            pageIndex = 7;
        else if (where == "Quiz")
            pageIndex = 6;
        else
            pageIndex = (currentGuidePageIndexArray[guideIndex] + 1) % CurrentNumberOfPages;

        CurrentPageNumber = pageIndex + 1;
        currentGuideIndex = guideIndex;
        currentGuidePageIndexArray[guideIndex] = pageIndex;

        await GetGuidePageConfig();
        await StopActInd();
    }

    /// <summary>
    /// Shows the legend symbols while the logo is held down. ReleaseLogoCmd hides them again.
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
    /// Backing fields for the BtGuideNextPreviousIsVisible properties near the top of the class.
    /// All start false.
    /// </summary>
    private bool btGuideNextPreviousIsVisible00 = false;
    private bool btGuideNextPreviousIsVisible01 = false;
    private bool btGuideNextPreviousIsVisible02 = false;
    private bool btGuideNextPreviousIsVisible03 = false;
    private bool btGuideNextPreviousIsVisible04 = false;
    private bool btGuideNextPreviousIsVisible05 = false;


}
