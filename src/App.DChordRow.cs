using DorveMex.Resources.Lang;
using Microsoft.Maui.Controls.Shapes;

namespace DorveMex {
    public partial class App : Application {
        // Another app's start (NavPage): kept out of the build; App.StartupAndBbNoteTemplate.cs holds this app's constructor.
#if false
        public App() {
            InitializeComponent();
        }

        protected override Window CreateWindow(IActivationState activationState) {
            return new Window(new NavPage());
        }
#endif

        // chord buttons of the D tonality: D, Bm, C#°
        private Grid LoadDChordsQButtons() {
            // Column widths follow a 3:2:1 star ratio, so the tonic chord button gets half the
            // row, the relative minor a third, the diminished a sixth.
            var grid = new Grid {
                ColumnDefinitions = {
                    new ColumnDefinition(new GridLength(3, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(2, GridUnitType.Star)),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            var gridStyle = new Style(typeof(Grid));
            // An implicit style in the grid's resources gives every child Grid a 1-unit margin,
            // spacing the chord cells apart.
            gridStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(1) });
            grid.Resources.Add(gridStyle);

            grid.Add(qButtonCell("color_D", new Label { Text = LangResource.D }, "D"), 0);
            grid.Add(qButtonCell("color_B", new Label {
                FormattedText = new FormattedString {
                    Spans = { new Span { Text = LangResource.B }, new Span { Text = "m" } }
                }
            }, "Bm"), 1);
            grid.Add(qButtonCell("color_Cd", new Label {
                FormattedText = new FormattedString {
                    Spans = { new Span { Text = LangResource.Cd }, new Span { Text = "°" } }
                }
            }, "Cd°"), 2);
            return grid;
        }

        /// <summary>
        /// Layers are added in order, so the button sits on top and receives taps over the colored
        /// rectangle, ellipse and label.
        /// </summary>
        private Grid qButtonCell(string colorKey, Label label, string chord) {
            var cell = new Grid();
            var rectangle = new Rectangle();
            // Looks up the color by key in the application resources; the key must exist there or
            // the indexer throws.
            rectangle.SetValue(Shape.FillProperty, Resources[colorKey]);
            cell.Add(rectangle);
            cell.Add(new Ellipse());
            cell.Add(label);
            var button = new Button();
            button.Clicked += QButton_clicked;
            // The chord name travels as CommandParameter so one shared click handler can tell
            // which chord was pressed.
            button.CommandParameter = chord;
            cell.Add(button);
            return cell;
        }
    }
}
