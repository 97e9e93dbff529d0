/*
 * Builds, in code, a data template for a search header: a coloured five-row grid whose three
 * middle rows hold white, centred labels. The first label shows the tonic and the search title.
 * The second shows the result count and the translated positions. The third shows the wanted fret,
 * inversion and capo, and its visibility is bound. Every binding path is a ChordsVM property name
 * and resolves against whatever binding context the instantiated grid receives.
 */
using DorveMex.MVVMViewModel;
using Microsoft.Maui.Controls.Shapes;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ChordsPage : ContentPage
{
	public ChordsPage()
	{
		// Loads the page's XAML-declared content, including the page-level Resources that
		// CreateSearchInfosTemplate reads later.
		InitializeComponent();
	}

	/// <summary>
	/// Reads the source value once, when the binding context is applied, so later changes to these
	/// size properties do not resize anything already built.
	/// </summary>
	private static Binding OneTime(string path) => new Binding(path, BindingMode.OneTime);

	private DataTemplate CreateSearchInfosTemplate()
	{
		// The factory runs each time the template is instantiated, so every instance gets its own
		// grid, labels and resource lookup.
		return new DataTemplate(() =>
		{
			var grid = new Grid
			{
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill
			};

			object? mancheColor = null;
			// Looks in the page's own resources first, then falls back to the application
			// resources; when Application.Current is null, that second lookup is skipped.
			if (!Resources.TryGetValue("CreaIdMancheColor", out mancheColor))
				Application.Current?.Resources.TryGetValue("CreaIdMancheColor", out mancheColor);
			// If neither dictionary holds the key, or the value is not a Color, the cast yields
			// null and no background colour is set.
			grid.BackgroundColor = mancheColor as Color;

			grid.SetBinding(VisualElement.WidthRequestProperty, OneTime(nameof(ChordsVM.LargeurListChords)));

			// Rows 0 and 4 get the XSsizeScaled height and hold no child, so they act as top and
			// bottom padding around the three label rows at X5LsizeScaled.
			var row0 = new RowDefinition();
			row0.SetBinding(RowDefinition.HeightProperty, OneTime(nameof(ChordsVM.XSsizeScaled)));
			grid.RowDefinitions.Add(row0);
			var row1 = new RowDefinition();
			row1.SetBinding(RowDefinition.HeightProperty, OneTime(nameof(ChordsVM.X5LsizeScaled)));
			grid.RowDefinitions.Add(row1);
			var row2 = new RowDefinition();
			row2.SetBinding(RowDefinition.HeightProperty, OneTime(nameof(ChordsVM.X5LsizeScaled)));
			grid.RowDefinitions.Add(row2);
			var row3 = new RowDefinition();
			row3.SetBinding(RowDefinition.HeightProperty, OneTime(nameof(ChordsVM.X5LsizeScaled)));
			grid.RowDefinitions.Add(row3);
			var row4 = new RowDefinition();
			row4.SetBinding(RowDefinition.HeightProperty, OneTime(nameof(ChordsVM.XSsizeScaled)));
			grid.RowDefinitions.Add(row4);

			var column0 = new ColumnDefinition();
			column0.SetBinding(ColumnDefinition.WidthProperty, OneTime(nameof(ChordsVM.LargeurListChords)));
			grid.ColumnDefinitions.Add(column0);

			// Key and search title
			var titleLabel = new Label
			{
				HorizontalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				VerticalTextAlignment = TextAlignment.Center,
				Margin = new Thickness(-20),
				TextColor = Colors.White
			};
			// The negative margin lets the title spread 20 units past its cell on every side, so
			// large tonic text is less likely to be clipped.
			Grid.SetRow(titleLabel, 1);
			var titleText = new FormattedString();
			var tonicSpan = new Span { FontAttributes = FontAttributes.Bold };
			// The text bindings use the default mode, so they follow change notifications, while
			// font sizes stay fixed through OneTime.
			tonicSpan.SetBinding(Span.TextProperty, new Binding(nameof(ChordsVM.TonicStr)));
			tonicSpan.SetBinding(Span.FontSizeProperty, OneTime(nameof(ChordsVM.X5LsizeScaled)));
			titleText.Spans.Add(tonicSpan);
			var titleSpace = new Span { Text = " " };
			titleSpace.SetBinding(Span.FontSizeProperty, OneTime(nameof(ChordsVM.X2LsizeScaled)));
			titleText.Spans.Add(titleSpace);
			var searchTitleSpan = new Span { FontAttributes = FontAttributes.Bold };
			searchTitleSpan.SetBinding(Span.TextProperty, new Binding(nameof(ChordsVM.SearchTitle)));
			searchTitleSpan.SetBinding(Span.FontSizeProperty, OneTime(nameof(ChordsVM.X4LsizeScaled)));
			titleText.Spans.Add(searchTitleSpan);
			titleLabel.FormattedText = titleText;
			grid.Children.Add(titleLabel);

			// Number of results
			var resultsLabel = new Label
			{
				HorizontalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Colors.White
			};
			Grid.SetRow(resultsLabel, 2);
			var resultsText = new FormattedString();
			var resultsSizeSpan = new Span();
			resultsSizeSpan.SetBinding(Span.TextProperty, new Binding(nameof(ChordsVM.ResultsSize)));
			resultsSizeSpan.SetBinding(Span.FontSizeProperty, OneTime(nameof(ChordsVM.X4LsizeScaled)));
			resultsText.Spans.Add(resultsSizeSpan);
			var resultsSpace = new Span { Text = " " };
			resultsSpace.SetBinding(Span.FontSizeProperty, OneTime(nameof(ChordsVM.X2LsizeScaled)));
			resultsText.Spans.Add(resultsSpace);
			var positionsSpan = new Span();
			positionsSpan.SetBinding(Span.TextProperty, new Binding(nameof(ChordsVM.TranslatePositions)));
			positionsSpan.SetBinding(Span.FontSizeProperty, OneTime(nameof(ChordsVM.X2LsizeScaled)));
			resultsText.Spans.Add(positionsSpan);
			resultsLabel.FormattedText = resultsText;
			grid.Children.Add(resultsLabel);

			// Fret, inversion and capo wanted
			var infosLabel = new Label
			{
				HorizontalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Colors.White
			};
			Grid.SetRow(infosLabel, 3);
			infosLabel.SetBinding(Label.FontSizeProperty, OneTime(nameof(ChordsVM.X2LsizeScaled)));
			// The whole fret/inversion/capo line is hidden or shown together through this single
			// flag.
			infosLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ChordsVM.SearchInfosResultIsVisible)));
			var infosText = new FormattedString();
			// With values 5, 1 and 0, the spans join into " [ FRET : 5 ]    [ INV : 1 ]   [ CAPO :
			// 0 ]".
			var fretLabelSpan = new Span { Text = " [ FRET : " };
			fretLabelSpan.SetBinding(Span.FontSizeProperty, OneTime(nameof(ChordsVM.X2LsizeScaled)));
			infosText.Spans.Add(fretLabelSpan);
			// This span has no font size of its own, so it uses the label's X2LsizeScaled size;
			// the same holds for the other value and bracket spans.
			var fretSpan = new Span();
			fretSpan.SetBinding(Span.TextProperty, new Binding(nameof(ChordsVM.FretWanted)));
			infosText.Spans.Add(fretSpan);
			infosText.Spans.Add(new Span { Text = " ]   " });
			var inversionLabelSpan = new Span { Text = " [ INV : " };
			inversionLabelSpan.SetBinding(Span.FontSizeProperty, OneTime(nameof(ChordsVM.X2LsizeScaled)));
			infosText.Spans.Add(inversionLabelSpan);
			var inversionSpan = new Span();
			inversionSpan.SetBinding(Span.TextProperty, new Binding(nameof(ChordsVM.InversionWanted)));
			infosText.Spans.Add(inversionSpan);
			var capoLabelSpan = new Span { Text = " ]   [ CAPO : " };
			capoLabelSpan.SetBinding(Span.FontSizeProperty, OneTime(nameof(ChordsVM.X2LsizeScaled)));
			infosText.Spans.Add(capoLabelSpan);
			var capoSpan = new Span();
			capoSpan.SetBinding(Span.TextProperty, new Binding(nameof(ChordsVM.CapoWanted)));
			infosText.Spans.Add(capoSpan);
			infosText.Spans.Add(new Span { Text = " ]" });
			infosLabel.FormattedText = infosText;
			grid.Children.Add(infosLabel);

			// No column is set on any label, so each one sits in the single column, whose width is
			// bound to LargeurListChords like the grid itself.
			return grid;
		});
	}
}
