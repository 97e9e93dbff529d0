using DorveMex.Resources.Lang;
using Microsoft.Maui.Controls.Shapes;

namespace DorveMex
{
    public partial class App : Application
    {
        // Another app's start (LangResource.Init, AppShell): kept out of the build; App.StartupAndBbNoteTemplate.cs holds this app's constructor.
#if false
        public App()
        {
            InitializeComponent();
            // Runs after InitializeComponent so App.xaml resources exist before localized strings
            // are loaded.
            LangResource.Init();
        }

        protected override Window CreateWindow(IActivationState? activationState)
            => new Window(new AppShell());
#endif

        private DataTemplate CreateNoteCTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid { Margin = new Thickness(1) };

                // The parameter is the string "3", not an int, so the tap handler receives the
                // note index as text.
                var tap = new TapGestureRecognizer { CommandParameter = "3" };
                tap.Tapped += OnTapped;
                grid.GestureRecognizers.Add(tap);

                var rectangle = new Rectangle();
                // Throws if App.xaml defines no "color_C" resource.
                rectangle.SetValue(Shape.FillProperty, Resources["color_C"]);
                grid.Children.Add(rectangle);

                // Added after the rectangle so the circle draws on top of it.
                grid.Children.Add(new Ellipse());

                grid.Children.Add(new Label { Text = LangResource.C });

                return grid;
            });
        }
    }
}
