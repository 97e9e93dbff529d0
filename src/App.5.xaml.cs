/*
 * Sets up the app at startup by mapping the injected model's theme setting to the app-wide theme,
 * then showing the tabbed page as the main page.
 */
using DorveMex.Models;
using System.Text.Json;

namespace DorveMex
{
    public partial class App : Application
    {
        public App(ModelData modelData)
        {
            InitializeComponent();

            // Any theme value other than the dark or light constants falls back to Unspecified,
            // which follows the system theme.
            if (modelData.Theme == ModelData.DarkTheme)
                Current.UserAppTheme = AppTheme.Dark;
            else if (modelData.Theme == ModelData.LightTheme)
                Current.UserAppTheme = AppTheme.Light;
            else
                Current.UserAppTheme = AppTheme.Unspecified;

            MainPage = new TabbedTemplate();
        }
    }
}
