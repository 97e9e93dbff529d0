/*
 * Builds the guide page from its markup, passes its named scroll views, expanders and lazy views
 * to a GuideVM, then binds the page to that view model, so the view model works on these controls
 * directly.
 */
using DorveMex.MVVMViewModel;
using Microsoft.Maui.Controls;

namespace DorveMex.MVVMView;

public partial class GuidePage : ContentPage
{
    public GuidePage()
    {
        // This must run first, because it creates the named elements; before it, each field passed
        // below is still null.
        InitializeComponent();
        // The arguments are positional, so their order must match the GuideVM constructor's
        // parameter order.
        GuideVM vm = new GuideVM(LegendGuideScrollView, TuningGuideScrollView, IdGuideScrollView, CreaGuideScrollView,
            ExpressSearchGuideScrollView, FullSearchGuideScrollView01, FullSearchGuideScrollView02, FullSearchGuideScrollView03,
            TransposerGuideScrollView01, TransposerGuideScrollView02, TransposerGuideScrollView03,
            TransposerSVG, TransposerSVD,
            TuningGuideExpander, IdGuideExpander, CreaGuideExpander, ExpressGuideExpander, FullGuideExpander, TransposerGuideExpander,
            Legend01lazyView, Legend02lazyView, Crea06lazyView, Crea07lazyView,
            Tuning01lazyView, Tuning02lazyView, Tuning03lazyView,
            Id01lazyView, Id02lazyView, Id03lazyView,
            Crea01lazyView, Crea02lazyView, Crea03lazyView, Crea04lazyView, Crea05lazyView,
            Express01lazyView, Express02lazyView, Express03lazyView, Express04lazyView,
            Full01lazyView, Full02lazyView, Full03lazyView, Full04lazyView,
            Transposer01lazyView);

        // Bindings in the page markup resolve against this view model.
        BindingContext = vm;
    }
}
