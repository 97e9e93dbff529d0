using System.Diagnostics;
using System.Globalization;
using Microsoft.Maui.Controls.Internals;

namespace DorveMex
{
    public partial class App : Application
    {
        /// <summary>
        /// Startup order matters: services first, then resources, then culture, so anything the
        /// later steps resolve is already registered.
        /// </summary>
        [Preserve(Conditional = true)]
        public App()
        {
            // 1. Noyau MAUI (injection disponible partout)
            MauiProgram.InitializeServices();

            // 2. Resources et Styles
            InitializeResources();

            // 3. Languge culture
            var userCulture = Preferences.Default.Get("UserCulture", CultureInfo.CurrentCulture.Name);
            // The saved "UserCulture" preference wins; without one, the device's current culture
            // name is used.
            AppLanguage.SetLanguageCulture(userCulture);

            // 4. Abonnement à isolation globale des crashes WHEN APP IS WORKING
            AppDomain.CurrentDomain.UnhandledException += (_, e) =>
            {
                // Only logs; it neither recovers nor keeps the app alive.
                Debug.WriteLine(e.IsTerminating
                    ? "Unhandled exception – application is terminating."
                    : "Unhandled exception – application continues.");
            };
        }


        private void InitializeResources()
        {
            // Chargement ressources partagées (optionnel mais conseillé)
            Resources ??= new ResourceDictionary();
            // Colors is merged before Styles so style lookups can resolve colour keys already
            // loaded.
            Resources.MergedDictionaries.Add(new Resources.Styles.Colors());
            Resources.MergedDictionaries.Add(new Resources.Styles.Styles());
        }

    }
}
