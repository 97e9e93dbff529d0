using System.Collections.ObjectModel;
using System.Globalization;
using System.Text.Json;
using DorveMex.MVVMModel;

namespace DorveMex;

// App's static state, read across the app.
public partial class App
{
	public static App currentApp;
	public static Page currentAppMainPage;

	// Modes and page memory.
	public static string ExpressOrNotExpressSearch;
	public static string ExpressCreaOrNotExpressCrea = "NotExpressCrea";
	public static bool onVerifyQuizz;
	public static bool onQuizz;
	public static bool onAccount;
	// False while the code itself scrolls the neck.
	public static bool userScroll = true;
	public static string scrollUpOrDown = "";
	public static bool byPassAvoidDoublon;
	public static bool byPassChordListScroll;
	public static bool byPassGetDisplayToast;
	public static bool byPassShowAllGuitNotesAndTextChordColor;
	public static string OpenMainPageFromOnBoarding = "";
	public static string staticPageName = "";
	public static string staticPreviousPageNameForOneChordPage = "";
	public static bool IsAppInBackground;
	public static string memoUserStatus = StorageConstants.MaybeUserBeforeSub;
	// Only its name is used, as the Preferences key of the circle-of-fifths position.
	public static int QuintePosition;

	public static string staticInstalledVersionNumber;
	// Set when the latest version is looked up.
	public static string staticLatestVersionNumber = "";
	public static bool staticIsLatestVersionNumber = true;
	// The rating is asked once the guitar neck has been opened more times than this.
	public static int seuilAskForRate = 4;

	// User preferences, saved on the device under the StorageConstants.UserPref... keys.
	public static string leftOrRightHanded;
	public static string silentOrSonoreMode;
	public static string notesOrIntervalsMode;
	public static string displayPicsOrDontDisplayPics;
	public static string userPrefLanguage;
	public static string userPrefAlertTag;
	public static string userPrefAlertRating;
	public static string userPrefStopToastNImode;
	public static string userPrefStopToastMainPage;
	public static string userPrefStopToastExpressMode;
	public static string userPrefStopToastFullMode;
	public static string userPrefStopNumberOfChordNames;

	// The user's chords, their tags, the last list of found chords and the tuning presets.
	public static List<Chord> userChords;
	public static List<string> allTags;
	public static List<Chord> memoDisplayChords = new List<Chord>();
	public static ObservableCollection<TuningPreset> tuningPresets;

	// Run by the App constructor once App.xaml is loaded and before any page or view model exists:
	// their field initialisers read these values.
	static void InitializeStaticState()
	{
		InitializeSizes();
		InitializeColors();
		InitializeUsualChordColors();
		staticInstalledVersionNumber = ((string)currentApp.Resources["appversion"]).Trim();

		LoadUserPrefExpressSearch();
		leftOrRightHanded = Preferences.Get(StorageConstants.UserPrefLeftOrRightHanded, "RightHanded");
		silentOrSonoreMode = Preferences.Get(StorageConstants.UserPrefSilentOrSonoreMode, "SonoreMode");
		notesOrIntervalsMode = Preferences.Get(StorageConstants.UserPrefNotesOrIntervalsMode, "NotesMode");
		displayPicsOrDontDisplayPics = Preferences.Get(StorageConstants.UserPrefDisplayPics, "DisplayPics");
		userPrefLanguage = Preferences.Get(StorageConstants.UserPrefLanguage, CultureInfo.CurrentCulture.Name);
		userPrefAlertTag = Preferences.Get(StorageConstants.UserPrefAlertTag, "On");
		userPrefAlertRating = Preferences.Get(StorageConstants.UserPrefAlertRating, "");
		userPrefStopToastNImode = Preferences.Get(StorageConstants.UserPrefStopToastNImode, "");
		userPrefStopToastMainPage = Preferences.Get(StorageConstants.UserPrefStopToastMainPage, "");
		userPrefStopToastExpressMode = Preferences.Get(StorageConstants.UserPrefStopToastExpressMode, "");
		userPrefStopToastFullMode = Preferences.Get(StorageConstants.UserPrefStopToastFullMode, "");
		userPrefStopNumberOfChordNames = Preferences.Get(StorageConstants.UserPrefStopNumberOfChordNames, "");
		// The user's status: lifetime when keys of the version before subscriptions are on the device
		// (this version writes none of them), unless a restore has saved one.
		memoUserStatus = Services.UserStatusInPreferenceService.IsUserBeforeSubsFromPreferenceKEYS();
		Services.UserStatusInPreferenceService.LoadPreferencesUserStatusKEY();

		string userChordsJson = Preferences.Get(StorageConstants.UserChords, "");
		// Each chord is kept as its 7 constructor strings (Transvers.UpdateUserChordsInDevice).
		userChords = userChordsJson == "" ? new List<Chord>() : JsonSerializer.Deserialize<List<string[]>>(userChordsJson)
			.Select(a => new Chord(a[0], a[1], a[2], a[3], a[4], a[5], a[6])).ToList();
		allTags = userChords.SelectMany(Chord.GetAllTagsForOneChord).Distinct().ToList();

		List<TuningPreset> usineTuningPresets = UsineTuningPresets();
		tuningPresetsUsineNames = usineTuningPresets.Select(p => p.TuningName).ToList();
		string tuningPresetsJson = Preferences.Get(StorageConstants.TuningPresets, "");
		tuningPresets = tuningPresetsJson == "" ? new ObservableCollection<TuningPreset>(usineTuningPresets)
			// Each preset is kept as the NoteAndOct of its 6 strings, its name and its notes
			// (Transvers.SaveTuningPresetInDevice).
			: new ObservableCollection<TuningPreset>(JsonSerializer.Deserialize<List<string[]>>(tuningPresetsJson)
				.Select(a => new TuningPreset(new Tuning(Enum.Parse<Chord.NoteAndOct>(a[0]), Enum.Parse<Chord.NoteAndOct>(a[1]), Enum.Parse<Chord.NoteAndOct>(a[2]),
					Enum.Parse<Chord.NoteAndOct>(a[3]), Enum.Parse<Chord.NoteAndOct>(a[4]), Enum.Parse<Chord.NoteAndOct>(a[5])), a[6], a[7])));

		InitializelanguageMapping();
	}

	// "ExpressSearch" unless the user left it: the neck starts in the express-search colour.
	public static void LoadUserPrefExpressSearch()
	{
		ExpressOrNotExpressSearch = Preferences.Get(StorageConstants.UserPrefExpressSearch, "ExpressSearch");
	}

	// Tapped on one of App's note templates; the parameter is the note's index (Chord.Note): the
	// note sounds.
	async void OnTapped(object sender, TappedEventArgs e)
	{
		string note = ((Chord.Note)int.Parse((string)e.Parameter)).ToString();
		await TransversPlay.PlayAllNotesAsync(new[] { TransversGamme.GetGammeStrNoteAndOctaveFromOneSign(0, note) });
	}
}
