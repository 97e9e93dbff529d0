/*
 * Builds, in code, the view for one chord item of ChordsCollectionView: a black ContentView
 * holding a single-row grid whose children all sit in the same cell and stack in the order added.
 * The stack is two colored halves, then a white panel with the chord drawing, then a top-right
 * "position / total" label. Sizes are read once from the page's view model through
 * ChordsCollectionView's BindingContext, while colors and scale come from the chord item itself.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DorveMex.MVVMView
{
    public partial class ChordsPage
    {
        /// <summary>
        /// Builds the view shown for one chord of the chords collection.
        /// </summary>
        private object LoadDataTemplate()
        {
            // Looks in the page's Resources first and falls back to the application's. If
            // Application.Current is null it yields null, so the casts below give a null
            // converter.
            object FindResource(string key) =>
                Resources.TryGetValue(key, out var value) ? value : Application.Current?.Resources[key];

            Microsoft.Maui.Controls.ContentView __contentView1 = default;
            Microsoft.Maui.Controls.Grid __grid1 = default;
            Microsoft.Maui.Controls.Grid __grid2 = default;
            Microsoft.Maui.Controls.Grid __grid3 = default;
            Microsoft.Maui.Controls.Grid __grid4 = default;
            Microsoft.Maui.Controls.Grid __grid5 = default;
            Microsoft.Maui.Controls.RowDefinition __rowDefinition1 = default;
            OneChordView __oneChordView1 = default;
            Microsoft.Maui.Controls.Label __label1 = default;
            Microsoft.Maui.Controls.FormattedString __formattedString1 = default;
            Microsoft.Maui.Controls.Span __span1 = default;
            Microsoft.Maui.Controls.Span __span2 = default;
            Microsoft.Maui.Controls.Span __span3 = default;

            __contentView1 = new ContentView();
            __contentView1.SetValue(VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Black);
            __contentView1.SetValue(View.VerticalOptionsProperty, LayoutOptions.Fill);

            __grid1 = new Grid();
            __rowDefinition1 = new RowDefinition();
            // The path starts at BindingContext of ChordsCollectionView, so it reads the
            // page-level model, not the item. OneTime means a cell keeps the height it was built
            // with even if the scaled value changes later.
            __rowDefinition1.SetBinding(RowDefinition.HeightProperty, new Binding("BindingContext.RowOneChordHeightScaled", BindingMode.OneTime, source: ChordsCollectionView));
            __grid1.RowDefinitions.Add(__rowDefinition1);

            // Two equal star columns with zero spacing make the halves meet with no gap. Neither
            // this grid nor the later children set a row, so all share row 0 and overlap.
            __grid2 = new Grid();
            __grid2.ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star));
            __grid2.ColumnSpacing = (double)0.0;
            __grid3 = new Grid();
            // Binding to "." passes the chord item to TonicToBgColorConv. Each half sends its own
            // parameter ("G" here, "D" on the right), so the two halves can differ in color.
            __grid3.SetBinding(VisualElement.BackgroundColorProperty, new Binding(".", converter: (IValueConverter)FindResource("TonicToBgColorConv"), converterParameter: "G"));
            __grid2.Children.Add(__grid3);
            __grid4 = new Grid();
            // Right half; the left half stays in the default column 0.
            __grid4.SetValue(Grid.ColumnProperty, 1);
            __grid4.SetBinding(VisualElement.BackgroundColorProperty, new Binding(".", converter: (IValueConverter)FindResource("TonicToBgColorConv"), converterParameter: "D"));
            __grid2.Children.Add(__grid4);
            __grid1.Children.Add(__grid2);

            __grid5 = new Grid();
            __grid5.SetValue(VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.White);
            // The margin insets the white panel, so the colored halves show only as a frame around
            // it.
            __grid5.SetBinding(View.MarginProperty, new Binding("BindingContext.LsizeScaled", BindingMode.OneTime, source: ChordsCollectionView));
            __grid5.RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star));
            __oneChordView1 = new OneChordView();
            // No source is given, so this reads OneChordViewScale from the chord item, unlike the
            // page-level sizes.
            __oneChordView1.SetBinding(VisualElement.ScaleProperty, new Binding("OneChordViewScale", BindingMode.OneTime));
            __oneChordView1.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Fill);
            __grid5.Children.Add(__oneChordView1);
            __grid1.Children.Add(__grid5);

            __label1 = new Label();
            // Anchored top-right above the panel; margin and font size both come from the page
            // model.
            __label1.SetBinding(View.MarginProperty, new Binding("BindingContext.X4LsizeScaled", BindingMode.OneTime, source: ChordsCollectionView));
            __label1.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
            __label1.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);
            __label1.SetValue(VisualElement.BackgroundProperty, Microsoft.Maui.Controls.Brush.White);
            __label1.SetValue(Label.TextColorProperty, Microsoft.Maui.Graphics.Colors.Gray);
            __label1.SetBinding(Label.FontSizeProperty, new Binding("BindingContext.X3LsizeScaled", BindingMode.OneTime, source: ChordsCollectionView));
            __formattedString1 = new FormattedString();
            __span1 = new Span();
            // IndexConverter receives the ancestor CollectionView's ItemsSource and the item, and
            // its result becomes the first number in "n / total".
            __span1.SetBinding(Span.TextProperty, new MultiBinding { Converter = (IMultiValueConverter)FindResource("IndexConverter"), Bindings = { new Binding("ItemsSource", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(CollectionView))), new Binding(".") } });
            __formattedString1.Spans.Add(__span1);
            __span2 = new Span();
            __span2.SetValue(Span.TextProperty, " / ");
            __formattedString1.Spans.Add(__span2);
            __span3 = new Span();
            // Total shown after the separator: the item count of the same ancestor ItemsSource.
            __span3.SetBinding(Span.TextProperty, new Binding("ItemsSource.Count", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(CollectionView))));
            __formattedString1.Spans.Add(__span3);
            __label1.SetValue(Label.FormattedTextProperty, __formattedString1);
            __grid1.Children.Add(__label1);

            __contentView1.Content = __grid1;
            return __contentView1;
        }
    }
}
