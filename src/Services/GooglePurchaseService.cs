/*
 * Asks the Google Play Developer API's product-purchase endpoint whether a purchase token belongs
 * to a one-time product bought before a fixed cutoff. The package name and token go into the
 * request path, and a bearer token header authorizes the call. A non-success status, a missing
 * purchaseTimeMillis field or a later purchase time all yield false, so false means either "after
 * the cutoff" or "could not verify".
 */
using DorveMex.Services;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Text.Json;

namespace DorveMex.Services
{
    public class GooglePurchaseService
    {
        private readonly string packageName = "com.votreapp.nom";
        private readonly string googleApiKey = "YOUR_ACCESS_TOKEN";

        //Avant paiement de l'offre à vie en 15 - 02 - 2025
        public async Task<bool> IsGoogleUserBefore_2025_02_15(string purchaseToken)
        {
            string url = $"https://www.googleapis.com/androidpublisher/v3/applications/{packageName}/purchases/products/{purchaseToken}";

            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", googleApiKey);

                var response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    var jsonResponse = await response.Content.ReadAsStringAsync();
                    using var details = JsonDocument.Parse(jsonResponse);

                    if (details.RootElement.TryGetProperty("purchaseTimeMillis", out var purchaseTimeElement))
                    {
                        // The field holds Unix-epoch milliseconds, which are turned into a UTC
                        // DateTime so they can be compared with the cutoff.
                        var purchaseTime = DateTimeOffset.FromUnixTimeMilliseconds(purchaseTimeElement.GetInt64()).UtcDateTime;
                        var referenceDate = new DateTime(2025, 2, 15);

                        if (purchaseTime < referenceDate)
                        {
                            // Achat avant le 15 février 2025
                            return true;
                        }
                    }
                }

                // Achat après ou impossible à vérifier
                return false;
            }
        }
    }
}
