/*
 * Shows one chord on a page: the constructor checks that the given object is a OneChord, links it
 * to this page, binds it as the page's data, and places an SVG chord drawing in the main grid's
 * first cell.
 */
using CommunityToolkit.Maui.Core.Platform;
using CommunityToolkit.Maui.Views;
using DorveMex.MVVMModel;
using System.Diagnostics.Contracts;

namespace DorveMex.MVVMView;

public partial class OneChordPage : ContentPage
{
    // constructor to set local variables and control the screen, called when the parent calls Navigation.PushAsync
    public OneChordPage(object b, bool _init = true)
	{
        InitializeComponent();
        // The check compares full runtime type names, so a subclass of OneChord would fail it.
        Contract.Assert(b.GetType().ToString() == "DorveMex.MVVMModel.OneChord", b.GetType().ToString());
        ((OneChord)b).SetPage(this);        //set the page
        BindingContext = b;     // and bind it to this page

        // A null chord falls back to "A" and a null sub-chord to empty, giving "A".
        var chordsLayout = new SvgChordLayout
        {
            ChordName = $"{((OneChord)b).TheChord ?? "A"}{((OneChord)b).TheSubChord ?? ""}",
            Margin = new Thickness(10),
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Start,
            BackgroundColor = Colors.White,
        };
        chordsLayout.SetChord(((OneChord)b).TheChord ?? "A", ((OneChord)b).TheSubChord ?? "");

        MainGrid.Children.Add(chordsLayout);
        
        Grid.SetRow(chordsLayout, 0);
        Grid.SetColumn(chordsLayout, 0);
        MainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
    }

    private sealed class PageArguments
    {
        /// <summary>
        /// Pairs the object with true, matching the constructor's parameter order.
        /// </summary>
        private static (object, bool) Create(object b)
        {
            return (b, true);
        }
    }
}
