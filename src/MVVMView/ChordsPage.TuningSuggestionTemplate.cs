/*
 * Builds one tuning suggestion view in code: a grid whose single cell holds a full-height button
 * with a centred, click-through label on top. Sizes, font sizes and the tap command come from the
 * BindingContext of TuningSuggestionsStackLayout, while the command parameter and the label text
 * come from the view's own binding context, which two converters turn into a tuning and a name.
 */
using DorveMex.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DorveMex.MVVMView {

    public partial class ChordsPage : global::Microsoft.Maui.Controls.ContentPage {

        private object CreateTuningSuggestionView() {
            // OneTime bindings read each value once and miss later changes. The source is
            // TuningSuggestionsStackLayout, so these paths reach its context rather than the
            // view's own.
            Binding ReferenceBinding(string path) =>
                new Binding(path, BindingMode.OneTime, source: TuningSuggestionsStackLayout);

            var toNameConverter = new TuningsAndNamesToNameConverter();
            var toTuningConverter = new TuningsAndNamesToTuningConverter();

            var grid = new Grid {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Fill,
                Margin = new Thickness(0, 2, 0, 0),
                RowSpacing = 0
            };
            grid.SetBinding(VisualElement.WidthRequestProperty, ReferenceBinding("BindingContext.ScreenWidth"));
            // The same converter instances are also used directly by the spans below.
            grid.Resources.Add("TuningsAndNamesToName", toNameConverter);
            grid.Resources.Add("TuningsAndNamesToTuning", toTuningConverter);

            var button = new Button {
                BackgroundColor = Colors.Aqua,
                BorderWidth = 0,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };
            button.SetBinding(VisualElement.HeightRequestProperty, ReferenceBinding("BindingContext.HighBannerHeight"));
            button.SetBinding(Button.CommandProperty, ReferenceBinding("BindingContext.TuningSuggestionTapedCommand"));
            // The "." path passes the view's whole binding context to the command.
            button.SetBinding(Button.CommandParameterProperty, new Binding("."));
            grid.Children.Add(button);

            // InputTransparent lets taps on the text reach the button underneath.
            var label = new Label {
                InputTransparent = true,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            label.SetBinding(VisualElement.WidthRequestProperty, ReferenceBinding("BindingContext.ScreenWidth"));

            var formattedText = new FormattedString();

            var tuningSpan = new Span { TextColor = Colors.Gray };
            tuningSpan.SetBinding(Span.TextProperty, new Binding(".", converter: toTuningConverter));
            tuningSpan.SetBinding(Span.FontSizeProperty, ReferenceBinding("BindingContext.X2Lsize"));
            formattedText.Spans.Add(tuningSpan);

            // This span gets the same font size as the tuning span, so the gap grows with that
            // text.
            var spacerSpan = new Span { Text = "   " };
            spacerSpan.SetBinding(Span.FontSizeProperty, ReferenceBinding("BindingContext.X2Lsize"));
            formattedText.Spans.Add(spacerSpan);

            var nameSpan = new Span {
                TextColor = Colors.Black,
                FontAttributes = FontAttributes.Bold
            };
            nameSpan.SetBinding(Span.TextProperty, new Binding(".", converter: toNameConverter));
            nameSpan.SetBinding(Span.FontSizeProperty, ReferenceBinding("BindingContext.X3Lsize"));
            formattedText.Spans.Add(nameSpan);

            label.FormattedText = formattedText;
            // Children added later draw on top, so the label covers the button.
            grid.Children.Add(label);

            return grid;
        }
    }
}
