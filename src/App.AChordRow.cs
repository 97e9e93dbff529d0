using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using DorveMex.Resources.Lang;

namespace DorveMex
{
    public partial class App : Application
    {
        // Another app's start (SetCulture, AppShell): kept out of the build; App.StartupAndBbNoteTemplate.cs holds this app's constructor.
#if false
        /// <summary>
        /// SetCulture runs before InitializeComponent so that resources and LangResource strings
        /// built afterwards use the chosen culture.
        /// </summary>
        public App()
        {
            SetCulture();
            InitializeComponent();
            MainPage = new AppShell();
        }
#endif

        /// <summary>
        /// Baut die Tabelle mit den Q-Schaltflächen auf
        /// </summary>
        /// <returns>Grid QW</returns>
        private Grid CreateQW()
        {
            Grid QW = new Grid();
            // This implicit style has no key, so it gives every child Grid (Q0, Q1, Q2) a margin
            // of 1 on each side.
            QW.Resources.Add(new Style(typeof(Grid))
            {
                Setters =
                {
                    new Setter
                    {
                        Property = Grid.MarginProperty,
                        Value = new Thickness(1)
                    }
                }
            });
            // The star weights split the width 3:2:1. For example, 300 units gives columns of 150,
            // 100 and 50.
            QW.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) },
                new ColumnDefinition { Width = GridLength.Star },
            };

            // Setzt Farbe und Q-Symbol der Spalte 0
            Grid Q0 = new Grid();
            Rectangle R0 = new Rectangle();
            // The indexer throws KeyNotFoundException if the app resources have no "color_A"
            // entry. The same applies to "color_Fd" and "color_Gd".
            R0.SetValue(Shape.FillProperty, Resources["color_A"]);
            Q0.Add(R0);
            Q0.Add(new Ellipse());
            // LangResource is read once here, so a later culture change does not update this
            // label.
            Q0.Add(new Label { Text = LangResource.A });
            Button B0 = new Button { CommandParameter = "A" };
            B0.Clicked += QButton_clicked;
            // The button is added last so it is drawn on top of the shapes and label and takes the
            // taps for the whole cell.
            Q0.Add(B0);
            QW.Add(Q0, 0, 0);

            // Setzt Farbe und Q-Symbol der Spalte 1
            Grid Q1 = new Grid();
            Rectangle R1 = new Rectangle();
            R1.SetValue(Shape.FillProperty, Resources["color_Fd"]);
            Q1.Add(R1);
            Q1.Add(new Ellipse());
            Q1.Add(new Label
            {
                FormattedText = new FormattedString
                {
                    Spans = { new Span { Text = LangResource.Fd }, new Span { Text = "m" } }
                }
            });
            Button B1 = new Button { CommandParameter = "Fdm" };
            B1.Clicked += QButton_clicked;
            Q1.Add(B1);
            QW.Add(Q1, 1, 0);

            // Setzt Farbe und Q-Symbol der Spalte 2
            Grid Q2 = new Grid();
            Rectangle R2 = new Rectangle();
            R2.SetValue(Shape.FillProperty, Resources["color_Gd"]);
            Q2.Add(R2);
            Q2.Add(new Ellipse());
            Q2.Add(new Label
            {
                FormattedText = new FormattedString
                {
                    Spans = { new Span { Text = LangResource.Gd }, new Span { Text = "°" } }
                }
            });
            Button B2 = new Button { CommandParameter = "Gd°" };
            B2.Clicked += QButton_clicked;
            Q2.Add(B2);
            QW.Add(Q2, 2, 0);

            return QW;
        }
    }
}
