/*
 * Builds the item template for the tuning presets list in code. Each item stacks a spacer, a name
 * label, a notes label, a second spacer and a black separator. Text comes from the preset through
 * resource converters, and sizes are read from the list's own binding context.
 */
using DorveMex.MVVMViewModel;
using Plugin.Maui.Audio;
using MauiUris = Microsoft.Maui.Storage;

namespace DorveMex.MVVMView;

public partial class TuningPresetsPage : ContentPage
{
	private DataTemplate CreatePresetTemplate()
	{
		return new DataTemplate(() =>
		{
			var topSpacer = new BoxView { Color = Colors.Transparent };
			topSpacer.SetBinding(VisualElement.HeightRequestProperty, ListBinding("BindingContext.X3Lsize"));

			var nameLabel = new Label
			{
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Colors.Aqua
			};
			// Path "." hands the whole preset to the converter, which derives the displayed name
			// from it.
			nameLabel.SetBinding(Label.TextProperty, new Binding(".", converter: FindConverter("TuningPresetToTuningNameConv")));
			nameLabel.SetBinding(Label.FontSizeProperty, ListBinding("BindingContext.X5LsizeScaled"));

			var notesLabel = new Label
			{
				FontAttributes = FontAttributes.Italic,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				TextColor = Colors.Gray
			};
			notesLabel.SetBinding(Label.TextProperty, new Binding(".", converter: FindConverter("TuningPresetToTuningNotesConv")));
			notesLabel.SetBinding(Label.FontSizeProperty, ListBinding("BindingContext.X3LsizeScaled"));

			var bottomSpacer = new BoxView { Color = Colors.Transparent };
			bottomSpacer.SetBinding(VisualElement.HeightRequestProperty, ListBinding("BindingContext.X3LsizeScaled"));

			var separator = new BoxView { Color = Colors.Black };
			separator.SetBinding(VisualElement.HeightRequestProperty, ListBinding("BindingContext.X2SsizeScaled"));

			return new ContentView
			{
				Content = new VerticalStackLayout
				{
					VerticalOptions = LayoutOptions.Center,
					Spacing = 0,
					Children = { topSpacer, nameLabel, notesLabel, bottomSpacer, separator }
				}
			};
		});
	}

	/// <summary>
	/// Sizes come from the list's BindingContext, not the item, and OneTime reads them once per
	/// created item, so later size changes don't reach existing items.
	/// </summary>
	private Binding ListBinding(string path)
	{
		return new Binding(path, BindingMode.OneTime, source: PresetsTuningList);
	}

	private IValueConverter FindConverter(string key)
	{
		// Page resources are checked first, so a page key shadows an application key of the same
		// name; a missing key or a null application yields null.
		if (Resources.TryGetValue(key, out var value) || Application.Current?.Resources.TryGetValue(key, out value) == true)
			return value as IValueConverter;
		return null;
	}
}
