using DorveMex.Resources.Lang;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;

namespace DorveMex
{
    public partial class App : Application
    {
        // Another app's start (AppShell): kept out of the build; App.StartupAndBbNoteTemplate.cs holds this app's constructor.
#if false
        public App()
        {
            InitializeComponent();
            
            // Set responsive ListView row height globally
            if (Resources.TryGetValue("ResponsiveListViewItemHeight", out var value))
            {
                var device = DeviceInfo.Idiom;
                // Overwrites the placeholder from the merged resources only when the key already
                // exists, so XAML using it as a static resource sees the per-device value; values
                // are device-independent units, with unknown idioms falling back to 32.
                Resources["ResponsiveListViewItemHeight"] = device switch
                {
                    _ when device == DeviceIdiom.Phone => 48,
                    _ when device == DeviceIdiom.Tablet => 56,
                    _ when device == DeviceIdiom.Desktop => 32,
                    _ => 32
                };
            }
        }

        protected override Window CreateWindow(IActivationState activationState)
        {
            return new Window(new AppShell());
        }
#endif

        private DataTemplate CreateNoteTemplateB()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid { Margin = new Thickness(1) };

                // The "2" command parameter is passed to OnTapped to identify this tile.
                var tap = new TapGestureRecognizer { CommandParameter = "2" };
                tap.Tapped += OnTapped;
                grid.GestureRecognizers.Add(tap);

                var rectangle = new Rectangle();
                // Indexer lookup throws if "color_B" is missing from app resources.
                rectangle.SetValue(Shape.FillProperty, Resources["color_B"]);
                grid.Children.Add(rectangle);

                grid.Children.Add(new Ellipse());

                // Later children draw on top, so the label overlays the ellipse and rectangle.
                grid.Children.Add(new Label { Text = LangResource.B });

                return grid;
            });
        }
    }
}
