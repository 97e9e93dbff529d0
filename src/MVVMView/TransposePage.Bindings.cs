/*
 * Wires named page elements to properties and commands of a TransposeVM using typed bindings, so
 * the view model drives the transposer's layout and highlighting. Each static lambda is a property
 * path that is read from the element's BindingContext. Values only flow when that context is a
 * TransposeVM. The bindings are attached when SetTransposerBindings runs.
 */
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class TransposePage : ContentPage
{
    /// <summary>
    /// Sets up every transposer binding in a single pass. Calling it only attaches bindings and
    /// does not read any values yet; the values arrive once the BindingContext resolves.
    /// </summary>
    private void SetTransposerBindings()
    {
        // Taps on RopeTapGesture run RopeTapedCommand. Whether that command's CanExecute allows
        // the tap to act is decided by the view model.
        RopeTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, static (TransposeVM vm) => vm.RopeTapedCommand);

        // The view model sets HighBannerHeight and TransposerHeight. These bindings use the
        // default mode of HeightRequest, so changes flow only from the view model to the view.
        HighBanner.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HighBannerHeight);
        Transposer.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.TransposerHeight);

        //The two pickers of the transposer
        CVG.SetBinding(CarouselView.PositionProperty, static (TransposeVM vm) => vm.CVGPosition, BindingMode.TwoWay);
        // TwoWay lets both carousels report the item the user swipes to back into CVGPosition and
        // CVDPosition. It also lets the view model move either carousel by setting those
        // properties.
        CVD.SetBinding(CarouselView.PositionProperty, static (TransposeVM vm) => vm.CVDPosition, BindingMode.TwoWay);

        //The height of the cases
        TransposerCase01.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        // Case 01 through case 15 all bind to the same HauteurTransposerCases, so one property
        // change resizes all fifteen rows together.
        TransposerCase02.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase03.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase04.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase05.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase06.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase07.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase08.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase09.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase10.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase11.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase12.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase13.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase14.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);
        TransposerCase15.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.HauteurTransposerCases, BindingMode.TwoWay);

        // TransposerCaseThreeQuarter is the only case that reads TroisQuartHauteurTransposerCases.
        // It therefore sizes apart from the other fifteen rows.
        TransposerCaseThreeQuarter.SetBinding(HeightRequestProperty, static (TransposeVM vm) => vm.TroisQuartHauteurTransposerCases, BindingMode.TwoWay);

        //The highlighted cases
        TransposerLabel00.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity00, BindingMode.TwoWay);
        // Every label from 00 to 12, thirteen in all, has its own opacity property. The view model
        // can therefore highlight any combination of them, for example raising TransposerOpacity03
        // while leaving the rest unchanged.
        TransposerLabel01.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity01, BindingMode.TwoWay);
        TransposerLabel02.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity02, BindingMode.TwoWay);
        TransposerLabel03.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity03, BindingMode.TwoWay);
        TransposerLabel04.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity04, BindingMode.TwoWay);
        TransposerLabel05.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity05, BindingMode.TwoWay);
        TransposerLabel06.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity06, BindingMode.TwoWay);
        TransposerLabel07.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity07, BindingMode.TwoWay);
        TransposerLabel08.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity08, BindingMode.TwoWay);
        TransposerLabel09.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity09, BindingMode.TwoWay);
        TransposerLabel10.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity10, BindingMode.TwoWay);
        TransposerLabel11.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity11, BindingMode.TwoWay);
        // Label 12 is the last of the highlighted labels. A new label would need a matching
        // TransposerOpacity property on TransposeVM and its own binding line here.
        TransposerLabel12.SetBinding(OpacityProperty, static (TransposeVM vm) => vm.TransposerOpacity12, BindingMode.TwoWay);
    }
}
