namespace DorveMex;

// Keys of what the app keeps on the device, and the user-status values.
public static class StorageConstants
{
	// Keys of the version before subscriptions. UserStatusInPreferenceService.IsUserBeforeSubsFromPreferenceKEYS
	// gives the lifetime status when one of them is on the device, so this version saves no
	// setting under them; only the user-status services write UserStatus.
	public const string UserStatus = "UserStatus";
	public const string Language = "Language";
	public const string SilentOrSonoreMode = "SilentOrSonoreMode";
	public const string LeftOrRightHanded = "LeftOrRightHanded";
	public const string ExpressOrNotExpressSearch = "ExpressOrNotExpressSearch";
	public const string AlertChordNameOnOrOff = "AlertChordNameOnOrOff";
	public const string AlertSilentModeOnOrOff = "AlertSilentModeOnOrOff";

	// User statuses (AccountPage compares memoUserStatus with "LifeTimeUserBeforeMaJSub").
	public const string MaybeUserBeforeSub = "MaybeUserBeforeSub";
	public const string LifeTimeUserBeforeMaJSub = "LifeTimeUserBeforeMaJSub";

	// Preferences keys of this version, one per App.userPref... / mode value, read at start by
	// App.InitializeStaticState and written by the Transvers.SaveUserPref...InDevice methods.
	// "LanguageCode" is the key the App constructor reads to apply the language.
	public const string UserPrefLanguage = "LanguageCode";
	public const string UserPrefExpressSearch = "UserPrefExpressSearch";
	public const string UserPrefLeftOrRightHanded = "UserPrefLeftOrRightHanded";
	public const string UserPrefSilentOrSonoreMode = "UserPrefSilentOrSonoreMode";
	public const string UserPrefNotesOrIntervalsMode = "UserPrefNotesOrIntervalsMode";
	public const string UserPrefDisplayPics = "UserPrefDisplayPics";
	public const string UserPrefAlertTag = "UserPrefAlertTag";
	public const string UserPrefAlertRating = "UserPrefAlertRating";
	public const string UserPrefStopToastNImode = "UserPrefStopToastNImode";
	public const string UserPrefStopToastMainPage = "UserPrefStopToastMainPage";
	public const string UserPrefStopToastExpressMode = "UserPrefStopToastExpressMode";
	public const string UserPrefStopToastFullMode = "UserPrefStopToastFullMode";
	public const string UserPrefStopNumberOfChordNames = "UserPrefStopNumberOfChordNames";

	// Saved lists, each as System.Text.Json text (default options): App.userChords (List<Chord>)
	// and App.tuningPresets (ObservableCollection<TuningPreset>). Tags live in the chords.
	public const string UserChords = "UserChords";
	public const string TuningPresets = "TuningPresets";
}
