/*
 * Builds a two-row grid whose second row scrolls one bound button per tonic key.
 */
namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TonicsView : Grid
{
	/// <summary>
	/// Array order gives each button its binding suffix "00" to "11" and its CommandParameter.
	/// </summary>
	private static readonly string[] TonicKeys = { "A", "Bb", "B", "C", "Cd", "D", "Eb", "E", "F", "Fd", "G", "Gd" };

	public TonicsView()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		Padding = new Thickness(0);
		ColumnSpacing = 0;
		RowSpacing = 0;

		var titleRow = new RowDefinition();
		titleRow.SetBinding(RowDefinition.HeightProperty, new Binding("ChordColorAndTonicTitleHeight", BindingMode.OneTime));
		RowDefinitions.Add(titleRow);

		var scrollRow = new RowDefinition();
		scrollRow.SetBinding(RowDefinition.HeightProperty, "ChordColorScrollHeight");
		RowDefinitions.Add(scrollRow);

		var outerStack = new VerticalStackLayout
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			Background = Brush.Transparent
		};
		Grid.SetRow(outerStack, 1);

		var scrollView = new ScrollView
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalScrollBarVisibility = ScrollBarVisibility.Never
		};

		var tonicsStack = new VerticalStackLayout();
		tonicsStack.SetBinding(View.VerticalOptionsProperty, "TonicsBtVoptions");
		tonicsStack.Spacing = 2;

		var buttonStyle = (Style)Application.Current!.Resources["TonicButtonStyle"];

		for (int index = 0; index < TonicKeys.Length; index++)
		{
			string suffix = index.ToString("00");
			var button = new Button();
			button.SetBinding(VisualElement.IsVisibleProperty, "BtTonicIsVisible" + suffix);
			button.SetBinding(Button.BorderWidthProperty, "BtTonicBorderWidth" + suffix);
			button.SetBinding(Button.BorderColorProperty, "BtTonicBorderColor" + suffix);
			button.Style = buttonStyle;
			button.SetBinding(Button.TextProperty, ((IMarkupExtension<BindingBase>)new LocalizationExtension { Key = TonicKeys[index] }).ProvideValue(null!));
			button.SetBinding(Button.TextColorProperty, "BtTonicTextColor" + suffix);
			button.CommandParameter = index.ToString();
			button.SetBinding(VisualElement.BackgroundProperty, "BtTonicBackgroundColor" + suffix);
			tonicsStack.Children.Add(button);
		}

		scrollView.Content = tonicsStack;
		outerStack.Children.Add(scrollView);
		Children.Add(outerStack);
	}
}
