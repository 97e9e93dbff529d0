namespace DorveMex;

// Screen, neck and layout sizes, in device-independent units, computed once at start from the
// main display (see InitializeSizes).
public partial class App
{
	public static double screenWidth;
	public static double screenHeight;
	// 1 on a phone; above 1 on a screen less than 1.5 times as high as wide (a tablet).
	public static double coeffForTablette;

	// Side columns left (G) and right (D) of the neck, and their tablet-reduced widths.
	public static double staticColumnLatGWidth;
	public static double staticColumnLatDWidth;
	public static double staticColumnLatGWidthRedTablette;
	public static double staticColumnLatDWidthRedTablette;
	public static double staticColumnBtCapoWidth;
	public static double staticColumnBtCapoWidthRedTablette;

	public static double largeurManche;
	public static double widthManche;
	public static double hauteurManche;
	public static double staticNotesWidth;
	public static double staticMarginLorRforeductionPourCentrerNotes;
	public static double staticHauteurHautManche;
	public static double staticMancheScrollViewHeight;

	// Index = fret: 0 is the head of the neck, 1..15 the frets, 16 the half row under fret 15.
	public static double[] staticHeigthFrets = new double[17];
	// Index = fret: bottom edge of that fret in the neck scroll (0 at the top of fret 1).
	public static double[] staticCumulHeigthFrets = new double[17];
	// Index = fret 0..15: margin of the selection disc, 1.32 times the note disc, around the note.
	public static Thickness[] staticMarginSelectedFret = new Thickness[16];

	public static double staticStatusBarHeight;
	public static double staticHighBannerHeight;
	public static double staticLogoHeight;
	public static double staticTuningBannerHeight;
	public static double staticLowBannerHeight;
	public static double staticChordColorAndTonicTitleHeight;
	public static double staticChordColorAndTonicButtonHeight;
	public static double staticLargeurListChords;
	public static double staticRowFretSearchHeight;
	public static double staticOneChordViewScale;
	public static double staticExpanderHeight;
	public static double staticBigGuideHeaderHeight;
	public static double staticSmallGuideHeaderHeight;
	public static double staticToCenter;
	public static double staticToastExpressModeAndMainPageTranslationX;
	// Size of the chord pictures to load: "High" on a tablet, "Light" on a phone.
	public static string staticHighOrLightpicSize;

	// Written by QuintePage and TransposePage.
	public static double quinteGridY;
	public static double transposerGridY;

	// Size ladder (fonts, margins, small heights), X5S the smallest to 12XL the largest, one step
	// apart; each "Scaled" one is multiplied by coeffForTablette.
	public static double staticX5Ssize, staticX4Ssize, staticX3Ssize, staticX2Ssize, staticXSsize, staticSsize, staticMsize, staticLsize, staticXLsize;
	public static double static2XLsize, static3XLsize, static4XLsize, static5XLsize, static6XLsize, static7XLsize, static8XLsize, static9XLsize, static10XLsize, static11XLsize, static12XLsize;
	public static double staticX5SsizeScaled, staticX4SsizeScaled, staticX3SsizeScaled, staticX2SsizeScaled, staticXSsizeScaled, staticSsizeScaled, staticMsizeScaled, staticLsizeScaled, staticXLsizeScaled;
	public static double static2XLsizeScaled, static3XLsizeScaled, static4XLsizeScaled, static5XLsizeScaled, static6XLsizeScaled, static7XLsizeScaled, static8XLsizeScaled, static9XLsizeScaled, static10XLsizeScaled, static11XLsizeScaled, static12XLsizeScaled;
	public static double static4XLsizeInvScaled;

	static void InitializeSizes()
	{
		var display = DeviceDisplay.Current.MainDisplayInfo;
		screenWidth = display.Width / display.Density;
		screenHeight = display.Height / display.Density;
		// Same test of a tall screen as GuidePage.
		coeffForTablette = screenHeight > 1.5 * screenWidth ? 1 : 1.5 * screenWidth / screenHeight;

		// One step of the size ladder.
		double u = screenWidth / 196;
		staticX5Ssize = 1 * u; staticX4Ssize = 2 * u; staticX3Ssize = 3 * u; staticX2Ssize = 4 * u; staticXSsize = 5 * u;
		staticSsize = 6 * u; staticMsize = 7 * u; staticLsize = 8 * u; staticXLsize = 9 * u;
		static2XLsize = 10 * u; static3XLsize = 11 * u; static4XLsize = 12 * u; static5XLsize = 13 * u; static6XLsize = 14 * u;
		static7XLsize = 15 * u; static8XLsize = 16 * u; static9XLsize = 17 * u; static10XLsize = 18 * u; static11XLsize = 19 * u; static12XLsize = 20 * u;
		double c = coeffForTablette;
		staticX5SsizeScaled = c * staticX5Ssize; staticX4SsizeScaled = c * staticX4Ssize; staticX3SsizeScaled = c * staticX3Ssize;
		staticX2SsizeScaled = c * staticX2Ssize; staticXSsizeScaled = c * staticXSsize; staticSsizeScaled = c * staticSsize;
		staticMsizeScaled = c * staticMsize; staticLsizeScaled = c * staticLsize; staticXLsizeScaled = c * staticXLsize;
		static2XLsizeScaled = c * static2XLsize; static3XLsizeScaled = c * static3XLsize; static4XLsizeScaled = c * static4XLsize;
		static5XLsizeScaled = c * static5XLsize; static6XLsizeScaled = c * static6XLsize; static7XLsizeScaled = c * static7XLsize;
		static8XLsizeScaled = c * static8XLsize; static9XLsizeScaled = c * static9XLsize; static10XLsizeScaled = c * static10XLsize;
		static11XLsizeScaled = c * static11XLsize; static12XLsizeScaled = c * static12XLsize;
		static4XLsizeInvScaled = static4XLsize / c;

		// Across the screen: left column, the neck (6 strings), right column.
		staticColumnLatGWidth = screenWidth / 5;
		staticColumnLatDWidth = screenWidth / 5;
		staticColumnLatGWidthRedTablette = staticColumnLatGWidth / c;
		staticColumnLatDWidthRedTablette = staticColumnLatDWidth / c;
		staticColumnBtCapoWidth = staticColumnLatGWidth;
		staticColumnBtCapoWidthRedTablette = staticColumnBtCapoWidth / c;
		largeurManche = screenWidth - staticColumnLatGWidth - staticColumnLatDWidth;
		widthManche = largeurManche;
		staticNotesWidth = largeurManche / 6;
		staticMarginLorRforeductionPourCentrerNotes = (largeurManche - 6 * staticNotesWidth) / 2;
		staticLargeurListChords = screenWidth - 2 * staticColumnLatDWidth;
		staticRowFretSearchHeight = staticLargeurListChords / 16;

		// The head row holds the open-string notes and their 1.32 times larger selection disc.
		staticHauteurHautManche = 1.32 * staticNotesWidth;
		// Frets shrink by the equal-tempered ratio 2^(-1/12): fret 13 is as high as a note is
		// wide, the frets below it are narrower than the notes.
		staticHeigthFrets[0] = staticHauteurHautManche;
		staticCumulHeigthFrets[0] = 0;
		for (int fret = 1; fret <= 15; fret++)
		{
			staticHeigthFrets[fret] = 2 * staticNotesWidth * Math.Pow(2, -(fret - 1) / 12d);
			staticCumulHeigthFrets[fret] = staticCumulHeigthFrets[fret - 1] + staticHeigthFrets[fret];
		}
		staticHeigthFrets[16] = staticHeigthFrets[15] / 2;
		staticCumulHeigthFrets[16] = staticCumulHeigthFrets[15] + staticHeigthFrets[16];
		hauteurManche = staticCumulHeigthFrets[16];
		for (int fret = 0; fret <= 15; fret++)
		{
			// Frets above 13 draw their note at the fret height instead of the note width.
			double noteSize = fret <= 13 ? staticNotesWidth : staticHeigthFrets[fret];
			staticMarginSelectedFret[fret] = new Thickness(-0.16 * noteSize);
		}

		// Down the screen: status bar, high banner (navigation), tuning banner, head of the neck,
		// neck scroll, low banner.
		staticStatusBarHeight = 0;
		staticHighBannerHeight = screenHeight / 16;
		staticLogoHeight = staticHighBannerHeight - 4;
		staticTuningBannerHeight = 1.32 * staticNotesWidth;
		staticLowBannerHeight = staticHighBannerHeight;
		staticMancheScrollViewHeight = screenHeight - staticStatusBarHeight - staticHighBannerHeight - staticTuningBannerHeight
			- staticHauteurHautManche - staticLowBannerHeight;

		// The tonic and chord-colour columns: a title level with the head of the neck, then the
		// 12 tonic buttons 2 apart in the height of the neck scroll.
		staticChordColorAndTonicTitleHeight = staticHauteurHautManche;
		staticChordColorAndTonicButtonHeight = (staticMancheScrollViewHeight - 11 * 2) / 12;

		staticOneChordViewScale = screenWidth / 500;
		staticBigGuideHeaderHeight = 2 * static4XLsizeScaled;
		staticSmallGuideHeaderHeight = 2 * static3XLsizeScaled;
		staticExpanderHeight = staticSmallGuideHeaderHeight;
		staticToCenter = 0;
		staticToastExpressModeAndMainPageTranslationX = 0;
		staticHighOrLightpicSize = coeffForTablette > 1 ? "H" : "L";
	}
}
