using CommunityToolkit.Mvvm.Input;
using DorveMex.Resources.Lang;
using DorveMex.Services;

namespace DorveMex.MVVMViewModel;

/// <summary>
/// View model of My Account. AccountPage.OnAppearing chooses the sections from App.memoUserStatus;
/// SecureCommand restores the lifetime access.
/// </summary>
public class AccountVM : BaseVM
{
   private string pageFrom;
   public string PageFrom { get { return pageFrom; } set { SetPropertyValue(ref pageFrom, value); } }

   private bool restoreBtIsEnabled;
   public bool RestoreBtIsEnabled { get { return restoreBtIsEnabled; } set { SetPropertyValue(ref restoreBtIsEnabled, value); } }

   private bool restoreLifeTimeIsVisible;
   public bool RestoreLifeTimeIsVisible { get { return restoreLifeTimeIsVisible; } set { SetPropertyValue(ref restoreLifeTimeIsVisible, value); } }

   private bool lifeTimeIsVisible;
   public bool LifeTimeIsVisible { get { return lifeTimeIsVisible; } set { SetPropertyValue(ref lifeTimeIsVisible, value); } }

   private bool contactFromAccountIsVisible;
   public bool ContactFromAccountIsVisible { get { return contactFromAccountIsVisible; } set { SetPropertyValue(ref contactFromAccountIsVisible, value); } }

   public AsyncRelayCommand SecureCommand => new AsyncRelayCommand(SecureAsyncCmd);

   // The access is restored only when the store gives a purchase token and the store's check finds
   // that purchase made before the paid offer; otherwise the status stays as it was.
   private async Task SecureAsyncCmd()
   {
      RestoreBtIsEnabled = false;
      string purchaseToken = await BillingService.GetPurchaseToken();
      if (!string.IsNullOrEmpty(purchaseToken) && await new GooglePurchaseService().IsGoogleUserBefore_2025_02_15(purchaseToken))
      {
         App.memoUserStatus = "FreeLifeTime";
         UserStatusInPreferenceService.SaveUserStatusInPreferences();
         await UserStatusIn_SECURE_StorageService.SaveUserStatusIn_SECURE_Storage();
         LifeTimeIsVisible = true;
         RestoreLifeTimeIsVisible = false;
         await App.currentAppMainPage.DisplayAlert(LangResource.Information, LangResource.AccessIsHere, LangResource.Ok);
      }
      else
      {
         await App.currentAppMainPage.DisplayAlert(LangResource.Sorry, LocalizationResourceManager.Instance["RestoreLFText05"], LangResource.Ok);
         RestoreBtIsEnabled = true;
      }
   }
}
