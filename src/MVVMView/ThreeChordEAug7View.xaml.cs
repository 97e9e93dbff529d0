/*
 * Defines a StackLayout view whose child elements come from compiled XAML, which the constructor
 * builds. It holds plain width and font-size properties, four thickness presets, and a handler
 * that reads the selected index of the SliderSwatchies element and branches on it.
 */
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ThreeChordEAug7View : StackLayout
{
    #region Extra Code

    #region WideView Code

    /// <summary>
    /// These are plain auto-properties, so setting one raises no change notification and bindings
    /// will not see later values.
    /// </summary>
    public double WidthSliderWdetLabelsFontSize { get; set; }

    public double WidthSliderW0SizeDetLabels { get; set; }

    public double WidthSliderW1SizeDetLabels { get; set; }

    public double WidthSliderW2SizeDetLabels { get; set; }

    #endregion // WideView Code

    #region InitStuff

    //
    // these are to initialize the margin and padding areas
    // 
    Thickness StackLayoutGuide { get; set; } = new(1);
    /// <summary>
    /// new(1) gives a uniform thickness of one unit on all four sides.
    /// </summary>
    Thickness gridRowLabelGuide { get; set; } = new(1);
    Thickness gridRowOneChordGuide { get; set; } = new(1);
    Thickness SliderTableCollectionView { get; set; } = new(1);

    #endregion // InitStuff

    #region ThicknessSliderPositions

    #region ClickEventHandlersAndSelectors

    private void Slider_SliderSwatch(object sender, EventArgs e)
    {
        int SliderPosition = SliderSwatchies.SelectedIndex;
        switch (SliderPosition)
        {
            case 0:
                break;

            case 1:
                break;

            case 2:
                break;
        }
    }
    #endregion // ClickEventHandlersAndSelectors

    #endregion // ThicknessSliderPositions

    #region UnusedEvnetHandlers

    void LabelRowAndIndex_CHanged(double o, double n)
    {
    }

    #endregion // UnusedEvnetHandlers

    #endregion // Extra Code

    public ThreeChordEAug7View()
    {
        // InitializeComponent creates the elements named in the XAML, so SliderSwatchies can only
        // be used after this call.
        InitializeComponent();
    }
}
