/*
 * Builds a chord view in code: an inner grid with a zero-width column on each side of six note
 * columns, twelve rows whose heights come from bindings plus a final star row, note cells on
 * string rows 2 to 4, and two copies of a chord picture laid over rows 3 to 8. Sizes, margins and
 * the picture source are read once from the binding context, while styles and fills come from
 * application resources. InitializeComponent puts the pieces together in order, names the two
 * pictures and stores them in fields.
 */
#nullable disable
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Path = Microsoft.Maui.Controls.Shapes.Path;

namespace DorveMex.MVVMView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("MVVMView\\GuideExpressNotesPage03View.xaml")]
    public partial class GuideExpressNotesPage03View : Grid
    {
        private Image PicUnder;
        private Image PicOver;

        /// <summary>
        /// Child order sets stacking: the first picture's holder is added before the rows 3 and 4
        /// cells and the second holder after them, so those cells draw above the first picture and
        /// below the 0.8-opacity second one. The name scope already on this view is reused if there
        /// is one.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(PicUnder))]
        [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(PicOver))]
        private void InitializeComponent()
        {
            var layout = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                HorizontalOptions = LayoutOptions.Center
            };

            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
            for (int i = 0; i < 6; i++)
            {
                var column = new ColumnDefinition();
                column.SetBinding(ColumnDefinition.WidthProperty, OneTime("NotesWidth"));
                layout.ColumnDefinitions.Add(column);
            }
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });

            string[] rowHeights =
            {
                "HighBannerHeight",
                "TuningBannerHeight",
                "HeightRowHautManche",
                "RowHeightFret01",
                "RowHeightFret02",
                "RowHeightFret03",
                "RowHeightFret04",
                "RowHeightFret05",
                "RowHeightFret06",
                "RowHeightFret07",
                "RowHeightFret08",
                "RowHeightFret09"
            };
            foreach (string rowHeight in rowHeights)
            {
                var row = new RowDefinition();
                row.SetBinding(RowDefinition.HeightProperty, OneTime(rowHeight));
                layout.RowDefinitions.Add(row);
            }
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            // Open strings
            Grid openStrings = CreateStringRow(2);
            openStrings.Children.Add(CreateNoteCell(0, "MarginSelectedFret00", "color_E", "RootSymbole", "E_path"));
            Grid dCell = CreateNoteCell(2, "MarginSelectedFret00", "color_D", "AutresSymbole", "D_path");
            dCell.Children.Add(new Image { Source = ImageSource.FromFile("j7.png") });
            openStrings.Children.Add(dCell);
            openStrings.Children.Add(CreateNoteCell(4, "MarginSelectedFret00", "color_B", "QuinteSymbole", "B_path"));
            openStrings.Children.Add(CreateNoteCell(5, "MarginSelectedFret00", "color_E", "RootSymbole", "E_path"));
            layout.Children.Add(openStrings);

            Image picUnder = CreateChordPicture();
            layout.Children.Add(CreateChordPictureHolder(picUnder));

            Grid firstFret = CreateStringRow(3);
            firstFret.Children.Add(CreateNoteCell(3, "MarginSelectedFret02", "color_Gd", "TierceSymbole", "Gd_path"));
            layout.Children.Add(firstFret);

            Grid secondFret = CreateStringRow(4);
            secondFret.Children.Add(CreateNoteCell(1, "MarginSelectedFret02", "color_B", "QuinteSymbole", "B_path"));
            layout.Children.Add(secondFret);

            Image picOver = CreateChordPicture();
            ContentView overHolder = CreateChordPictureHolder(picOver);
            overHolder.Opacity = 0.8;
            layout.Children.Add(overHolder);

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("PicUnder", picUnder);
            picUnder.StyleId = "PicUnder";
            nameScope.RegisterName("PicOver", picOver);
            picOver.StyleId = "PicOver";

            PicUnder = picUnder;
            PicOver = picOver;

            Children.Add(layout);
        }

        /// <summary>
        /// A one-time binding reads its value only once the binding context is set, so later
        /// changes to these properties do not resize or move anything.
        /// </summary>
        private static Binding OneTime(string path) => new Binding(path, BindingMode.OneTime);

        /// <summary>
        /// Only application-level resources are searched, and Application.Current must already
        /// exist.
        /// </summary>
        private static object FindResource(string key) => Application.Current.Resources[key];

        private static Grid CreateStringRow(int row)
        {
            var grid = new Grid { ColumnSpacing = 0 };
            grid.SetValue(Grid.RowProperty, row);
            // A span of 8 covers both zero-width edge columns as well as the six note columns, so
            // this grid's six star columns line up with the outer NotesWidth columns.
            grid.SetValue(Grid.ColumnSpanProperty, 8);
            grid.ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star));
            // This uses the default binding mode, not OneTime, so the row shows or hides whenever
            // the property changes.
            grid.SetBinding(VisualElement.IsVisibleProperty, new Binding("ExpressGuidePageIsVisible04"));
            return grid;
        }

        /// <summary>
        /// Children are added in the order disk, symbol, selection ring, note name, and each later
        /// one draws on top. The column argument, 0 to 5, picks one of the string row's six
        /// columns.
        /// </summary>
        private static Grid CreateNoteCell(int column, string marginPath, string fillKey, string symbolKey, string notePathKey)
        {
            var cell = new Grid();
            cell.SetValue(Grid.ColumnProperty, column);
            cell.SetBinding(View.MarginProperty, OneTime(marginPath));

            var disk = new Path();
            disk.SetValue(VisualElement.StyleProperty, FindResource("DiskNote"));
            disk.SetValue(Shape.FillProperty, FindResource(fillKey));
            disk.SetBinding(VisualElement.WidthRequestProperty, OneTime("NotesWidth"));
            cell.Children.Add(disk);

            var symbol = new Path();
            symbol.SetValue(VisualElement.StyleProperty, FindResource(symbolKey));
            symbol.SetBinding(VisualElement.WidthRequestProperty, OneTime("NotesWidth"));
            cell.Children.Add(symbol);

            var selected = new Path();
            selected.SetValue(VisualElement.StyleProperty, FindResource("SelectedDisk"));
            cell.Children.Add(selected);

            var notePath = new Path();
            notePath.SetValue(VisualElement.StyleProperty, FindResource(notePathKey));
            var noteName = new ContentView { Content = notePath };
            noteName.SetBinding(View.MarginProperty, OneTime("XSsize"));
            cell.Children.Add(noteName);

            return cell;
        }

        private static Image CreateChordPicture()
        {
            var picture = new Image
            {
                Aspect = Aspect.AspectFill,
                AnchorX = 0.5,
                AnchorY = 0,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start
            };
            picture.SetBinding(Image.SourceProperty, OneTime("ChordPicSourceGuideExpressPage03"));
            // AnchorX 0.5 keeps the bound ScaleX centred horizontally, and AnchorY 0 pins the
            // picture to its top edge.
            picture.SetBinding(VisualElement.WidthRequestProperty, OneTime("LargeurPics"));
            // Unlike the source and width, scale stays bound, so it follows later property
            // updates.
            picture.SetBinding(VisualElement.ScaleXProperty, new Binding("ScaleImageMANCHEforLorRhand"));
            return picture;
        }

        private static ContentView CreateChordPictureHolder(Image picture)
        {
            // The -2000 horizontal margin lets the picture grow wider than the grid's columns
            // without being squeezed, and InputTransparent lets touches pass through to the cells
            // below.
            var holder = new ContentView
            {
                Margin = new Thickness(-2000, 0),
                InputTransparent = true,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start
            };
            holder.SetValue(Grid.RowProperty, 3);
            holder.SetValue(Grid.ColumnSpanProperty, 8);
            // Starting at row 3 and spanning 6 rows places the picture over rows 3 to 8.
            holder.SetValue(Grid.RowSpanProperty, 6);
            holder.SetBinding(VisualElement.IsVisibleProperty, new Binding("ExpressGuidePageIsVisible04"));
            holder.Content = picture;
            return holder;
        }
    }
}
