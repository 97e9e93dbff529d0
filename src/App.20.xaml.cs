/*
 * Starts the app by configuring font and culture, loading the XAML component, setting the main
 * page, and then initializing the media and purchase services, which receive the font result.
 */
using System.Runtime.Versioning;
using Microsoft.Maui.Controls.Xaml;
using DorveMex.Services; // Ajouté pour accéder aux Services

namespace DorveMex {
[XamlFilePathAttribute("App.xaml")]
public partial class App : Application
{
	public App()
	{
        // The result may be null, and it is passed as is to MediaService.Initialize.
        GMlib.Font.Services? fontServices = Startup.ConfigureFont();
        Startup.ConfigureCulture();
		InitializeComponent();
        Startup.ConfigureMainPage();

        // Initialiser les services statiques
        MediaService.Initialize(fontServices);
        PurchaseService.Instance.Initialize();

        System.Diagnostics.Debug.WriteLine("App: Application lancée, services initialisés");
    }
}
}
