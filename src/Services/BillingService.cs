/*
 * Fetches the purchase token of a one-time in-app purchase through the billing plugin. It
 * connects, shows an alert on the app's current main page, reads the in-app purchases and returns
 * the first one's token. A failed connection, no purchases or any exception each yield an empty
 * string, so callers cannot tell these cases apart. The finally block disconnects on every path,
 * including the early return after a failed connect.
 */
using Plugin.InAppBilling;
using System.Linq;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Text.Json;

namespace DorveMex.Services
{
    public class BillingService
    {
        public static async Task<string> GetPurchaseToken()
        {
            try
            {
                var billing = CrossInAppBilling.Current;

                // Connexion au service de facturation
                var connected = await billing.ConnectAsync();
                if (!connected)
                    return string.Empty;

                string message = "We have detected that you have the lifetime offer. We will restore it now.";
                await App.currentAppMainPage.DisplayAlert(DorveMex.Resources.Lang.LangResource.Alert, message, "OK");

                // Récupérer les achats existants
                var purchases = await billing.GetPurchasesAsync(Plugin.InAppBilling.ItemType.InAppPurchase);

                // Sélectionner le token d'achat valide
                var purchase = purchases?.FirstOrDefault();
                // Only the first purchase in the list is used; any others are ignored.
                if (purchase != null)
                {
                    string purchaseToken = purchase.PurchaseToken;
                    return purchaseToken;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception e)
            {
                return string.Empty;
            }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
        }
    }
}
