using Microsoft.Maui.Controls;

namespace DorveMex
{
    public partial class App : Application
    {
        /// <summary>
        /// Constructor must stay cheap: it only loads resources, registers routes and sets the
        /// splash page.
        /// </summary>
        public App()
        {
            // Loads App.xaml resources first, so pages built below can resolve shared styles.
            InitializeComponent();

            // Register route early so the command works immediately
            Routing.RegisterRoute("srd", typeof(SongRateView));

            // Erst den Splash anzeigen, danach initialisieren
            MainPage = new SplashView();

        }
    }
}
