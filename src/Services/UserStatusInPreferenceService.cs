using static DorveMex.App;

namespace DorveMex.Services
{
    public class UserStatusInPreferenceService
    {
        //Just before publication in stores in july 2025 in production mode
        //Phase 2 of the process : Earlier users who used this app before the paid subscription without an account (each item is test in different ios and android versions if needed)
        public static string IsUserBeforeSubsFromPreferenceKEYS()
        {
            // The presence of any one key marks an earlier user. Only the key's existence is
            // tested, never its stored value.
            if (Preferences.ContainsKey(StorageConstants.ExpressOrNotExpressSearch) ||
                Preferences.ContainsKey(StorageConstants.LeftOrRightHanded) ||
                Preferences.ContainsKey("False") ||
                Preferences.ContainsKey("False") ||
                Preferences.ContainsKey("False") ||
                Preferences.ContainsKey("False") ||
                Preferences.ContainsKey("False") ||
                Preferences.ContainsKey("False") ||
                Preferences.ContainsKey(StorageConstants.Language) ||
                Preferences.ContainsKey(StorageConstants.SilentOrSonoreMode) ||
                Preferences.ContainsKey(StorageConstants.AlertChordNameOnOrOff) ||
                Preferences.ContainsKey(StorageConstants.AlertSilentModeOnOrOff) ||
                Preferences.ContainsKey(StorageConstants.UserStatus))
                return StorageConstants.LifeTimeUserBeforeMaJSub;
            else //Vergers clef
                return StorageConstants.MaybeUserBeforeSub;
        }

        //Save UserStatus in Storage
        public static void SaveUserStatusInPreferences()
        {
            // Persists the in-memory memoUserStatus, so it must be set before this call.
            Preferences.Set(StorageConstants.UserStatus, memoUserStatus);
        }

        //Load UserStatus from Preferences
        public static void LoadPreferencesUserStatusKEY()
        {
            // When the key is absent, memoUserStatus keeps its current value rather than being
            // reset to MaybeUserBeforeSub.
            if (Preferences.ContainsKey(StorageConstants.UserStatus))
            {
                memoUserStatus = Preferences.Get(StorageConstants.UserStatus, StorageConstants.MaybeUserBeforeSub);
            }
        }
    }
}
