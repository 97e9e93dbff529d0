using DorveMex.MVVMModel;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class ChordsPage : ContentPage
{
    public ChordsPage(ChordsPageViewModel chordsPageViewModel)
    {
        InitializeComponent();
        this.BindingContext = chordsPageViewModel;

    }

    /// <summary>
    /// A new DataTemplate is built on every read of this property, so each caller gets its own
    /// instance.
    /// </summary>
    private DataTemplate TagSuggestionButtonTemplate => new DataTemplate(() =>
    {
        var button = new Button();

        button.SetBinding(Button.TextProperty, new Binding("."));
        // Source is the tag list itself, so the path reaches its BindingContext rather than the
        // tag item; OneTime reads the value once, when the button is bound.
        button.SetBinding(VisualElement.HeightRequestProperty,
            new Binding("BindingContext.HighBannerHeight", BindingMode.OneTime, source: TagsSuggestionsAllChords));
        button.Margin = new Thickness(0, 2, 0, 0);
        button.SetBinding(Button.FontSizeProperty,
            new Binding("BindingContext.X3Lsize", BindingMode.OneTime, source: TagsSuggestionsAllChords));
        button.TextColor = Colors.Black;
        button.BackgroundColor = Colors.Aqua;
        button.HorizontalOptions = LayoutOptions.Fill;
        button.SetBinding(Button.CommandProperty,
            new Binding("BindingContext.TagsSuggestionTapedCommand", BindingMode.OneTime, source: TagsSuggestionsAllChords));
        // The tag string itself is passed to the command.
        button.SetBinding(Button.CommandParameterProperty, new Binding("."));

        return button;
    });
}
