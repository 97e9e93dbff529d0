namespace DorveMex.MVVMView;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Color = Microsoft.Maui.Graphics.Color;
using DorveMex.MVVMViewModel;
using Microsoft.Maui.Devices;
using DorveMex;
using CommunityToolkit.Mvvm.ComponentModel;
using DorveMex.MVVMView;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Views;
using System.Windows.Input;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using static Microsoft.Maui.ApplicationModel.Permissions;
using System.Runtime.CompilerServices;
using Application = Microsoft.Maui.Controls.Application;
using Microsoft.Maui.Controls.Shapes;
#if __IOS__
using UIKit;
using CoreGraphics;
#endif
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;

public partial class ChordsPage : ContentPage
{

	public ChordsPage(ChordsVM vm)
	{
		InitializeComponent();
		BindingContext = vm;
	}

	private DataTemplate CreateMoreResultsTemplate()
	{
		return new DataTemplate(() =>
		{
			var grid = new Grid
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Start
			};
			// Page resources are checked before application resources, so a page-level key with
			// the same name wins. When neither has the key, the grid keeps its default background.
			var background = FindResource("CreaIdMancheColor");
			if (background != null)
				grid.SetValue(VisualElement.BackgroundColorProperty, background);
			// The width and both size bindings are OneTime, so they read the binding context once
			// when the template is created. Later changes to these view model properties do not
			// resize the footer.
			grid.SetBinding(VisualElement.WidthRequestProperty, new Binding("LargeurListChords", BindingMode.OneTime));

			var row = new RowDefinition();
			// The row height comes from the scaled size value, so the footer's height follows the
			// app's scaling instead of fixed units.
			row.SetBinding(RowDefinition.HeightProperty, new Binding("X7LsizeScaled", BindingMode.OneTime));
			grid.RowDefinitions.Add(row);

			var column = new ColumnDefinition();
			column.SetBinding(ColumnDefinition.WidthProperty, new Binding("LargeurListChords", BindingMode.OneTime));
			grid.ColumnDefinitions.Add(column);

			var stack = new VerticalStackLayout
			{
				Spacing = 0,
				HorizontalOptions = LayoutOptions.Fill
			};
			// This binding has the default mode, so the hint lines show or hide whenever the view
			// model changes SearchInfosResultIsVisible. The grid and its background stay in place
			// when the lines are hidden.
			stack.SetBinding(VisualElement.IsVisibleProperty, new Binding("SearchInfosResultIsVisible"));

			var firstLine = new Label
			{
				HorizontalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				Margin = new Thickness(0, 4, 0, 0),
				TextColor = Microsoft.Maui.Graphics.Colors.YellowGreen
			};
			// The localization extension is called directly with a null service provider to get a
			// binding, so the text follows language changes just as it would in XAML.
			firstLine.SetBinding(Label.TextProperty, new LocalizationExtension { Key = "MoreResults01" }.ProvideValue(null));
			firstLine.SetBinding(Label.FontSizeProperty, new Binding("X2LsizeScaled", BindingMode.OneTime));
			stack.Children.Add(firstLine);

			var secondLine = new Label
			{
				HorizontalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				Margin = new Thickness(0, 0, 0, 8),
				TextColor = Microsoft.Maui.Graphics.Colors.YellowGreen
			};
			secondLine.SetBinding(Label.TextProperty, new LocalizationExtension { Key = "MoreResults02" }.ProvideValue(null));
			secondLine.SetBinding(Label.FontSizeProperty, new Binding("X2LsizeScaled", BindingMode.OneTime));
			stack.Children.Add(secondLine);

			grid.Children.Add(stack);
			return grid;
		});
	}

	private object FindResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		return null;
	}
}
