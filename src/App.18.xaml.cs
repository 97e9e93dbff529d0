/*
 * Starts the app: loads its XAML, then shows a ChordPage as the main page.
 */
using DorveMex.Views;

namespace DorveMex;

public partial class App : Application
{
    public App()
    {
        InitializeComponent();

        Application.Current.MainPage = new ChordPage();
    }
}
