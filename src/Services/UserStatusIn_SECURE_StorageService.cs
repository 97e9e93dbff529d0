using System;
using System.Threading.Tasks;
using static DorveMex.App;

namespace DorveMex.Services
{
    public class UserStatusIn_SECURE_StorageService
    {
        //Encryption Android (on the Android file system file) and iOS (in Keychain) for relative Security and Privacy 
        //Save UserStatus in SecureStorage
        public static async Task SaveUserStatusIn_SECURE_Storage()
        {
            // Overwrites any stored status with the current memoUserStatus.
            await SecureStorage.SetAsync(StorageConstants.UserStatus, memoUserStatus);
        }

        public static async Task Load_SECURE_StorageUserStatusKEY()
        {
            try
            {
                memoUserStatus = await SecureStorage.GetAsync(StorageConstants.UserStatus);  // Retrieve UserStatus from SecureStorage
                // GetAsync returns null when the key has never been stored.
                if (memoUserStatus == null)
                    memoUserStatus = StorageConstants.MaybeUserBeforeSub;  // Default value if not set
            }
            catch (Exception e)
            {
                // A storage read failure falls back to the same default as a missing key.
                memoUserStatus = StorageConstants.MaybeUserBeforeSub;  // Default value if not set
            }
        }
    }
}
