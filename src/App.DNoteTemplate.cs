using DorveMex.Resources.Lang;
using Microsoft.Maui.Controls.Shapes;

namespace DorveMex
{
    public partial class App : Application
    {
        // Another app's start (LangResource.Load, AppShell): kept out of the build; App.StartupAndBbNoteTemplate.cs holds this app's constructor.
#if false
        public App()
        {
            // LangResource must be loaded and its Culture set before InitializeComponent, so XAML
            // that reads localized strings resolves them in the saved language.
            LangResource.Load();
            // Without a saved "Language" preference, the interface falls back to "en-US".
            LangResource.Culture =
                new System.Globalization.CultureInfo(Preferences.Default.Get("Language", "en-US"));

            InitializeComponent();

            MainPage = new AppShell();
        }
#endif

        private DataTemplate CreateNoteDTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid { Margin = new Thickness(1) };

                // Every tile from this template reports "5" as its position to OnTapped.
                var tap = new TapGestureRecognizer { CommandParameter = "5" };
                tap.Tapped += OnTapped;
                grid.GestureRecognizers.Add(tap);

                var rectangle = new Rectangle();
                rectangle.SetValue(Shape.FillProperty, Resources["color_D"]);
                grid.Children.Add(rectangle);

                grid.Children.Add(new Ellipse());

                grid.Children.Add(new Label { Text = LangResource.D });

                return grid;
            });
        }
    }
}
