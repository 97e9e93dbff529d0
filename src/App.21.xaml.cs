/*
 * Application startup: loads its XAML, sets AppShell as main page, then gives TunerApi an
 * HttpClient.
 */
using Microsoft.Maui.Controls;

namespace DorveMex
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

	    MainPage = new AppShell();

	    DorveMex.Services.TunerApi.Http = new System.Net.Http.HttpClient();
        }
    }
}
