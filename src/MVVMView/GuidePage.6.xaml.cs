/*
 * Sizes and shows the guide page's layouts by binding their height, width and visibility to
 * properties of the single shared `MauiProgram.guideVM`. Each binding names that view model as its
 * source, so they do not depend on the page's BindingContext. Values computed in the view model
 * reach these layouts whenever it raises change notifications for them.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using CommunityToolkit.Maui;

using DorveMex.MVVMViewModel;


namespace DorveMex.MVVMView;


[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuidePage : ContentPage
{
	public GuidePage()
	{
		// Must run first, because it creates the named layouts that the bindings below are
		// attached to.
		InitializeComponent();

		// Binds the page's own `HauteurTransposerCases` property, the same value the next layout
		// uses for its height.
		this.SetBinding(HauteurTransposerCasesProperty, new Binding(nameof(GuideVM.HauteurTransposerCases), source: MauiProgram.guideVM));

		this.X9SymbolsStackLayout.SetBinding(HeightRequestProperty, new Binding(nameof(GuideVM.HauteurTransposerCases), source: MauiProgram.guideVM));
		this.X9SymbolsStackLayout.SetBinding(WidthRequestProperty, new Binding(nameof(GuideVM.ColumnLatDWidth), source: MauiProgram.guideVM));

		// These layouts and their `Cmmt` counterparts share both the `RowHeightFret01` size and
		// the `TransposerGuidePageIsVisible04` visibility flag, so they resize and hide together.
		this.X9LSymbolsStackLayout.SetBinding(HeightRequestProperty, new Binding(nameof(GuideVM.RowHeightFret01), source: MauiProgram.guideVM));
		this.X9LSymbolsStackLayout.SetBinding(IsVisibleProperty, new Binding(nameof(GuideVM.TransposerGuidePageIsVisible04), source: MauiProgram.guideVM));

		this.CmmtX9LSymbolsStackLayout.SetBinding(HeightRequestProperty, new Binding(nameof(GuideVM.RowHeightFret01), source: MauiProgram.guideVM));
		this.CmmtX9LSymbolsStackLayout.SetBinding(IsVisibleProperty, new Binding(nameof(GuideVM.TransposerGuidePageIsVisible04), source: MauiProgram.guideVM));




		this.SymbolsLegendStackLayout.SetBinding(WidthRequestProperty, new Binding(nameof(GuideVM.X9Lsize), source: MauiProgram.guideVM));
		this.SymbolsFiguresLabelsStackLayout01.SetBinding(WidthRequestProperty, new Binding(nameof(GuideVM.X4LsizeScaled), source: MauiProgram.guideVM));

		// Here `RowHeightFret01` sets the width, not the height.
		this.TransposerGuidePageLayout02.SetBinding(WidthRequestProperty, new Binding(nameof(GuideVM.RowHeightFret01), source: MauiProgram.guideVM));
		this.TransposerGuidePageLayout02.SetBinding(IsVisibleProperty, new Binding(nameof(GuideVM.TransposerGuidePageIsVisible04), source: MauiProgram.guideVM));

		this.CmmtTransposerGuidePageLayout02.SetBinding(WidthRequestProperty, new Binding(nameof(GuideVM.RowHeightFret01), source: MauiProgram.guideVM));
		this.CmmtTransposerGuidePageLayout02.SetBinding(IsVisibleProperty, new Binding(nameof(GuideVM.TransposerGuidePageIsVisible04), source: MauiProgram.guideVM));




		// `TransposerGuidePageLayout` shares the same visibility flag as the `02` layouts.
		SymbolsMakingStackLayout.SetBinding(WidthRequestProperty, new Binding(nameof(GuideVM.XLsize), source: MauiProgram.guideVM));
		this.SymbolsLegendStackLayout.SetBinding(WidthRequestProperty, new Binding(nameof(GuideVM.X9Lsize), source: MauiProgram.guideVM));
		this.TransposerGuidePageLayout.SetBinding(IsVisibleProperty, new Binding(nameof(GuideVM.TransposerGuidePageIsVisible04), source: MauiProgram.guideVM));

	
	}
}
