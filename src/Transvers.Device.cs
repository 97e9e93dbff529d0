using System.Text.Json;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using DorveMex.MVVMModel;
using DorveMex.Resources.Lang;

namespace DorveMex;

/// <summary>
/// What Transvers keeps on the device (user chords, tags, tuning presets, settings) and its
/// alerts, toasts, sharing and mail.
/// </summary>
public static partial class Transvers
{
    // Preferences keys. None of them is a key that UserStatusInPreferenceService tests, so saving
    // a setting never changes the user's status. "LanguageCode" is the key App reads at start.
    const string userChordsKey = "UserChords";
    const string tuningPresetsKey = "TuningPresets";
    const string languageCodeKey = "LanguageCode";
    const string silentOrSonoreModeKey = "UserPrefSilentOrSonoreMode";
    const string leftOrRightHandedKey = "UserPrefLeftOrRightHanded";
    const string expressSearchKey = "UserPrefExpressSearch";
    const string notesOrIntervalsModeKey = "UserPrefNotesOrIntervalsMode";
    const string displayPicsKey = "UserPrefDisplayPics";
    const string alertRatingKey = "UserPrefAlertRating";
    const string alertTagKey = "UserPrefAlertTag";
    const string stopToastNImodeKey = "UserPrefStopToastNImode";
    const string stopToastMainPageKey = "UserPrefStopToastMainPage";
    const string stopToastExpressModeKey = "UserPrefStopToastExpressMode";
    const string stopToastFullModeKey = "UserPrefStopToastFullMode";
    const string stopNumberOfChordNamesKey = "UserPrefStopNumberOfChordNames";

    #region User chords and tags
    /// <summary>
    /// Writes App.userChords as a JSON list, each chord as its 7 constructor strings: Id,
    /// ChordColor, Infos, FirstFret, LastFret, CapoAndScroll, Tags.
    /// </summary>
    public static void UpdateUserChordsInDevice()
    {
        var chords = App.userChords.Select(c => new[] { c.Id, c.ChordColor, c.Infos, c.FirstFret, c.LastFret, c.CapoAndScroll, c.Tags }).ToList();
        Preferences.Set(userChordsKey, JsonSerializer.Serialize(chords));
    }

    /// <summary>
    /// Rebuilds App.allTags from the tags of the user chords, so a tag whose last chord is gone
    /// leaves the list.
    /// </summary>
    public static void UpdateTags()
    {
        App.allTags.Clear();
        foreach (var chord in App.userChords)
        {
            foreach (string tag in Chord.GetAllTagsForOneChord(chord))
            {
                if (!App.allTags.Contains(tag))
                    App.allTags.Add(tag);
            }
        }
    }

    public static int GetNumberOfChordsForOneTag(string tag)
    {
        return App.userChords.Count(c => Chord.GetAllTagsForOneChord(c).Contains(tag));
    }

    /// <summary>
    /// True when the chord is one of the chords of BasicChords (same tonic, capo, tuning and notes).
    /// </summary>
    public static bool NativeBankChordContains(Chord chord)
    {
        return BasicChords.allBasic_Chords_list.SelectMany(t => t).SelectMany(r => r).Any(c => c.Equals(chord));
    }

    public static bool BankUserChordContains(Chord chord)
    {
        return App.userChords.Any(c => c.Equals(chord));
    }

    /// <summary>
    /// The saved user chord equal to a chord of this Id (null if none).
    /// </summary>
    public static Chord GetUserChordById(string id)
    {
        var chord = new Chord(id, "", "", "", "", "", "");
        return App.userChords.FirstOrDefault(c => c.Equals(chord));
    }

    public static void ChangeUserChordTags(Chord chord, string tags)
    {
        foreach (var c in App.userChords.Where(c => c.Equals(chord)))
        {
            c.Tags = tags;
        }
        UpdateUserChordsInDevice();
    }

    public static void AddToUserChordsAndUpdateTheChordInDevice(Chord chord)
    {
        App.userChords.Add(chord);
        UpdateUserChordsInDevice();
    }

    /// <summary>
    /// Removes the chord from the user chords and from the last list of results kept for the chords
    /// page, then saves the user chords and rebuilds the tags.
    /// </summary>
    public static void DeleteChord(Chord chord)
    {
        App.userChords.RemoveAll(c => c.Equals(chord));
        App.memoDisplayChords.RemoveAll(c => c.Equals(chord));
        UpdateUserChordsInDevice();
        UpdateTags();
    }

    public static async Task<bool> AlertDeleteChordAsync()
    {
        return await App.currentAppMainPage.DisplayAlert(LangResource.Confirmation, LangResource.ConfirmDeleteChord, LangResource.Yes, LangResource.No);
    }

    /// <summary>
    /// True when the user chooses to open the chord already saved.
    /// </summary>
    public static async Task<bool> AlertChordAlreadyExistAsync()
    {
        return await App.currentAppMainPage.DisplayAlert(LangResource.Information, LangResource.ChordAlreadyExist, LangResource.Open, LangResource.Cancel);
    }

    /// <summary>
    /// The alert is not awaited: the callers go on at once.
    /// </summary>
    public static void AlertTagAlreadyExist()
    {
        App.currentAppMainPage.DisplayAlert(LangResource.Information, LangResource.TagAlreadyExist, LangResource.Ok);
    }
    #endregion

    #region Tuning presets
    /// <summary>
    /// Writes App.tuningPresets as a JSON list, each preset as 8 strings: the NoteAndOct of strings
    /// 1 to 6 (so the octaves are kept), TuningName, TuningNotes.
    /// </summary>
    public static void SaveTuningPresetInDevice()
    {
        var presets = App.tuningPresets.Select(p => new[]
        {
            p.Tuning.Corde01.ToString(), p.Tuning.Corde02.ToString(), p.Tuning.Corde03.ToString(),
            p.Tuning.Corde04.ToString(), p.Tuning.Corde05.ToString(), p.Tuning.Corde06.ToString(),
            p.TuningName, p.TuningNotes
        }).ToList();
        Preferences.Set(tuningPresetsKey, JsonSerializer.Serialize(presets));
    }

    public static async Task AlertTuningAlreadyExistAsync()
    {
        await App.currentAppMainPage.DisplayAlert(LangResource.Information, LangResource.TuningAlreadyExist, LangResource.Ok);
    }
    #endregion

    #region Settings
    // Each one writes the App field its caller has just set.
    public static void SaveUserPrefLanguageInDevice()
    {
        Preferences.Set(languageCodeKey, App.userPrefLanguage);
    }
    public static void SaveUserPrefSilentOrSonoreModeInDevice()
    {
        Preferences.Set(silentOrSonoreModeKey, App.silentOrSonoreMode);
    }
    public static void SaveUserPrefleftOrRightHandedInDevice()
    {
        Preferences.Set(leftOrRightHandedKey, App.leftOrRightHanded);
    }
    public static void SaveUserPrefExpressSearchInDevice()
    {
        Preferences.Set(expressSearchKey, App.ExpressOrNotExpressSearch);
    }
    public static void SaveUserPrefNotesOrIntervalsModeInDevice()
    {
        Preferences.Set(notesOrIntervalsModeKey, App.notesOrIntervalsMode);
    }
    public static void SaveUserPrefDisplayPiscInDevice()
    {
        Preferences.Set(displayPicsKey, App.displayPicsOrDontDisplayPics);
    }
    public static void SaveUserPrefAlertRatingInDevice()
    {
        Preferences.Set(alertRatingKey, App.userPrefAlertRating);
    }
    public static void SaveUserPrefAlertTagInDevice()
    {
        Preferences.Set(alertTagKey, App.userPrefAlertTag);
    }
    public static void SaveUserPrefStopToastNImodeInDevice()
    {
        Preferences.Set(stopToastNImodeKey, App.userPrefStopToastNImode);
    }
    public static void SaveUserPrefStopToastMainPageInDevice()
    {
        Preferences.Set(stopToastMainPageKey, App.userPrefStopToastMainPage);
    }
    public static void SaveUserPrefStopToastExpressModeInDevice()
    {
        Preferences.Set(stopToastExpressModeKey, App.userPrefStopToastExpressMode);
    }
    public static void SaveUserPrefStopToastFullModeInDevice()
    {
        Preferences.Set(stopToastFullModeKey, App.userPrefStopToastFullMode);
    }
    public static void SaveUserPrefstopNumberOfChordNamesInDevice()
    {
        Preferences.Set(stopNumberOfChordNamesKey, App.userPrefStopNumberOfChordNames);
    }
    #endregion

    #region Toasts, internet, sharing, mail
    /// <summary>
    /// Shows the message for the given seconds, in the given size and colour. The snackbar has no
    /// padding option, so padding is not used.
    /// </summary>
    public static async Task Toast(string message, int seconds, Thickness padding, double fontSize, Color textColor)
    {
        await Toast(message, seconds, fontSize, textColor);
    }
    public static async Task Toast(string message, int seconds, double fontSize, Color textColor)
    {
        var visualOptions = new SnackbarOptions
        {
            TextColor = textColor,
            Font = Microsoft.Maui.Font.SystemFontOfSize(fontSize),
        };
        await Snackbar.Make(message, duration: TimeSpan.FromSeconds(seconds), visualOptions: visualOptions).Show();
    }

    public static bool IsInternetAvailable()
    {
        return Connectivity.Current.NetworkAccess == NetworkAccess.Internet;
    }

    /// <summary>
    /// Opens the app's site (LangResource.URL): the code holds no store address.
    /// </summary>
    public static async Task GetLatestVersion()
    {
        await Launcher.OpenAsync(LangResource.URL);
    }

    public static async Task ShareAppli()
    {
        await Share.Default.RequestAsync(new ShareTextRequest
        {
            Title = LangResource.Share,
            Uri = LangResource.URL,
        });
    }

    /// <summary>
    /// Opens a new mail with the app's subject. No recipient address exists in the code, so the
    /// user fills it in.
    /// </summary>
    public static async Task SendEmail()
    {
        await Email.Default.ComposeAsync(new EmailMessage
        {
            Subject = LangResource.Subject,
        });
    }
    #endregion
}
