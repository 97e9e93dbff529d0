using Microsoft.Maui.Controls.Shapes;
using DorveMex.MVVMModel;
using DorveMex.Resources.Lang;
using static DorveMex.MVVMModel.Chord;

namespace DorveMex;

// App's fixed data: note colours and shapes read from App.xaml, chord colours, scales, notes,
// tunings and languages.
public partial class App
{
	public static Color color_A, color_B, color_C, color_D, color_E, color_F, color_G;
	public static Color colorBb, colorCd, colorEb, colorFd, colorGd;
	public static Color CreaIdMancheColor;
	// The app's background.
	public static Color fabulusFond;
	// Default background of the fret labels of the chord search (black in ChordsVM).
	public static Color valrotraFond = Colors.Black;
	// Quiz: border and toast colours of a right and of a wrong answer.
	public static Color ColorValidation = Colors.Green;
	public static Color ColorUnValidation = Colors.Red;
	public static LinearGradientBrush staticMetalCapoColor = new LinearGradientBrush(new GradientStopCollection
	{
		new GradientStop(Colors.DimGray, 0f),
		new GradientStop(Colors.Silver, 0.5f),
		new GradientStop(Colors.DimGray, 1f)
	});

	// Draws nothing.
	public static Geometry NoShapeGeom = new PathGeometry();
	// Muted string.
	public static Geometry blackCrossGeom = (Geometry)new PathGeometryConverter().ConvertFromInvariantString("M0,0 L10,10 M10,0 L0,10");
	// Open string: a ring.
	public static Geometry blackCircleGeom = (Geometry)new PathGeometryConverter().ConvertFromInvariantString(
		"F0 M0,5 A5,5 0 1 1 10,5 A5,5 0 1 1 0,5 Z M1,5 A4,4 0 1 1 9,5 A4,4 0 1 1 1,5 Z");

	// Chord-colour buttons: the index is the button number. The element names are the words of the
	// chord names (AllPossibleChords); chord names are rebuilt in this order.
	public static string[] AllChordColors =
	{
		"Sus2", "m", "Sus4", "Dim", "b5", "5", "Aug", "b6", "6", "Dim7", "7", "1/2Dim7", "Maj7",
		"b9", "9", "Add9", "#9", "b11", "11", "Add11", "#11", "b13", "13", "Add13", "Basic"
	};
	public static string[] staticBtChordsColorText = AllChordColors;
	// Buttons of the colours found in the basic chords (BasicChords.allBasicChordNames), the only
	// ones of the express search; the other buttons; and, per button, the buttons it makes a basic
	// chord with ("m" with "7" for m7). Set by InitializeUsualChordColors.
	public static List<int> usualChordcolorsList;
	public static List<int> unUsualChordcolorsList;
	public static List<int>[] usualChordcolorPairsList;

	// The scales; each mode shares its scale's sign list (TransversGamme.ConvertGammeModeToGamme
	// compares the lists by reference).
	public static List<Gamme> staticAllScales = new List<Gamme>
	{
		NewGamme("Pentatonic", [0, 2, 4, 7, 9], ("Major", 0), ("Dorian", 2), ("Phrygian", 4), ("Mixolydian", 7), ("Minor", 9)),
		NewGamme("Blues", [0, 2, 3, 4, 7, 9], ("Major", 0), ("Dorian", 2), ("Phrygian", 4), ("Mixolydian", 7), ("Minor", 9)),
		NewGamme("Major", [0, 2, 4, 5, 7, 9, 11], ("Major", 0), ("Dorian", 2), ("Phrygian", 4), ("Lydian", 5), ("Mixolydian", 7),
			("Natural Minor", 9), ("Locrian", 11)),
		NewGamme("Melodic minor", [0, 2, 3, 5, 7, 9, 11], ("Ionian", 0), ("Dorian b2", 2), ("Lydian augmented", 3),
			("Lydian dominant", 5), ("Mixolydian b6", 7), ("Aeolian b5", 9), ("Super locrian", 11)),
		NewGamme("Harmonic minor", [0, 2, 3, 5, 7, 8, 11], ("Ionian", 0), ("Locrian 6", 2), ("Lonian augmented", 3),
			("Dorian #11", 5), ("Phrygian dominant", 7), ("Lydian #2", 8), ("Super locrian bb7", 11)),
		NewGamme("Harmonic Major", [0, 2, 4, 5, 7, 8, 11], ("Ionian", 0), ("Dorian", 2), ("Phrygian", 4), ("Lydian", 5),
			("Mixolydian", 7), ("Aeolian", 8), ("Locrian", 11)),
		NewGamme("Diminished", [0, 2, 3, 5, 6, 8, 9, 11], ("Whole-half", 0), ("Half-whole", 2)),
		NewGamme("Whole tone", [0, 2, 4, 6, 8, 10], ("Whole tone", 0)),
		NewGamme("Augmented", [0, 3, 4, 7, 8, 11], ("Augmented", 0), ("Inverted augmented", 3))
	};

	// Every note that can be played, by its sound file name.
	public static string[] staticAllNotesAndOctaves = Enum.GetNames(typeof(NoteAndOct));
	// Circle of fifths, spelled as QuinteNotesDataTemplateSelector expects.
	public static string[] staticAllQuinteNotes = { "C", "G", "D", "A", "E", "B", "F#", "C#", "G#", "Eb", "Bb", "F" };
	// Guide sections, in the order of GuideVM's guideNamesArray.
	public static string[] listOfGuidePageName = { "TuningGuidePage", "IdGuidePage", "CreaGuidePage", "ExpressGuidePage", "FullGuidePage", "TransposerGuidePage" };

	public static readonly Tuning STANDARDTUNING = new Tuning(NoteAndOct.E2, NoteAndOct.A2, NoteAndOct.D3, NoteAndOct.G3, NoteAndOct.B3, NoteAndOct.E4);
	// Names of the factory presets, which can't be given to a preset of the user.
	public static List<string> tuningPresetsUsineNames;

	// The languages offered in the settings, named in the current language.
	public static List<LanguageMapping> languageMapping;

	static Gamme NewGamme(string name, List<int> signs, params (string name, int firstSign)[] modes)
	{
		return new Gamme(signs, name, modes.Select(mode => new GammeMode(signs, mode.name, mode.firstSign)).ToList());
	}

	static void InitializeColors()
	{
		var resources = currentApp.Resources;
		color_A = (Color)resources["color_A"];
		color_B = (Color)resources["color_B"];
		color_C = (Color)resources["color_C"];
		color_D = (Color)resources["color_D"];
		color_E = (Color)resources["color_E"];
		color_F = (Color)resources["color_F"];
		color_G = (Color)resources["color_G"];
		colorBb = (Color)resources["color_Bb"];
		colorCd = (Color)resources["color_Cd"];
		colorEb = (Color)resources["color_Eb"];
		colorFd = (Color)resources["color_Fd"];
		colorGd = (Color)resources["color_Gd"];
		CreaIdMancheColor = (Color)resources["CreaIdMancheColor"];
		fabulusFond = (Color)resources["appBackDarkColor"];
	}

	static void InitializeUsualChordColors()
	{
		var usual = new SortedSet<int>();
		usualChordcolorPairsList = new List<int>[AllChordColors.Length];
		for (int bt = 0; bt < AllChordColors.Length; bt++)
		{
			usualChordcolorPairsList[bt] = new List<int>();
		}
		// "m7->A" is the colour "m7" on A; the major chords ("A") have no colour.
		foreach (string colour in BasicChords.allBasicChordNames.Where(n => n.Contains("->")).Select(n => n.Split("->")[0]).Distinct())
		{
			// Splits "mMaj7" into the buttons of "m" and "Maj7", the longest element first ("Dim7", not "Dim").
			var buttons = new List<int>();
			for (string rest = colour; rest != ""; rest = rest.Substring(AllChordColors[buttons[^1]].Length))
			{
				string element = AllChordColors.Where(c => rest.StartsWith(c, StringComparison.Ordinal)).MaxBy(c => c.Length);
				buttons.Add(Array.IndexOf(AllChordColors, element));
			}
			foreach (int bt in buttons)
			{
				usual.Add(bt);
				foreach (int other in buttons)
				{
					if (other != bt && !usualChordcolorPairsList[bt].Contains(other)) usualChordcolorPairsList[bt].Add(other);
				}
			}
		}
		usualChordcolorsList = usual.ToList();
		unUsualChordcolorsList = Enumerable.Range(0, AllChordColors.Length).Where(bt => !usual.Contains(bt)).ToList();
	}

	// The presets there are before the user saves any: the standard tuning, named and written as
	// the presets the user saves (TuningPresetsVM).
	static List<TuningPreset> UsineTuningPresets()
	{
		return new List<TuningPreset>
		{
			new TuningPreset(STANDARDTUNING, STANDARDTUNING.Name(), Transvers.ConvertTuningToTuningStr(STANDARDTUNING))
		};
	}

	// Rebuilt before each use so the names follow the current language.
	public static void InitializelanguageMapping()
	{
		languageMapping = new List<LanguageMapping>
		{
			new LanguageMapping(() => LangResource.English, "en"),
			new LanguageMapping(() => LangResource.French, "fr"),
			new LanguageMapping(() => LangResource.Portuguese, "pt-PT"),
			new LanguageMapping(() => LangResource.Brazilian, "pt"),
			new LanguageMapping(() => LangResource.Spanish, "es"),
			new LanguageMapping(() => LangResource.German, "de"),
			new LanguageMapping(() => LangResource.Chinese, "zh-CN"),
			new LanguageMapping(() => LangResource.Russian, "ru"),
			new LanguageMapping(() => LangResource.Japanese, "ja"),
			new LanguageMapping(() => LangResource.Korean, "ko"),
			new LanguageMapping(() => LangResource.Italian, "it")
		};
	}
}

// One language of the settings: its name, read in the current language, and its culture code.
public class LanguageMapping
{
	public Func<string> LanguageNameFunc { get; }
	public string CultureCode { get; }

	public LanguageMapping(Func<string> languageNameFunc, string cultureCode)
	{
		LanguageNameFunc = languageNameFunc;
		CultureCode = cultureCode;
	}
}
