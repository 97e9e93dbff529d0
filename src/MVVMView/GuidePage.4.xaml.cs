/*
 * Code-behind for a guide page that connects named XAML elements to a GuideVM taken from the app's
 * service container. The constructor builds the XAML tree, sets the view model as BindingContext,
 * then binds sizes, vertical placement, visibility and a command to GuideVM properties. Most
 * bindings feed a GuideVM size value into a HeightRequest, WidthRequest or MaximumWidthRequest, so
 * layout follows the view model's numbers rather than fixed XAML values. SetBinding calls use
 * static lambdas that read the property from the view model, and BinderC calls also pass a second
 * lambda that maps the double to the value given to the target property.
 */
namespace DorveMex.MVVMView;

public partial class GuidePage : ContentPage
{		
	/// <summary>
	/// Does all its work in one pass; every binding targets a named element, so the body holds no
	/// logic beyond wiring.
	/// </summary>
	public GuidePage()
	{
		// Must run first: the named elements used below are created here, and calling SetBinding
		// on them before this would dereference null.
		InitializeComponent();
		// Both the null-conditional and GetService can yield null (no current application, or
		// GuideVM not registered); the bindings below then have no source and the elements keep
		// their XAML or default values.
		BindingContext = IPlatformApplication.Current?.Services.GetService<DorveMex.MVVMViewModel.GuideVM>();
		
		// Lambda bindings read GuideVM members directly; the static modifier keeps each lambda
		// from capturing page state.
		SlMain.SetBinding(HeightRequestProperty, 
			static (DorveMex.MVVMViewModel.GuideVM b) => b.ScrollGuideHeightFretUntil_04);
		TA_Top_High.SetBinding(WidthRequestProperty, 
			static (DorveMex.MVVMViewModel.GuideVM b) => b.ColumnLatGWidth);
		FretWire.SetBinding(WidthRequestProperty, 
			static (DorveMex.MVVMViewModel.GuideVM b) => b.LargeurManche);
			
			// Here the mapping lambda passes the width through unchanged, so TA_Top_Low's width
			// tracks ColumnLatDWidth.
			TA_Top_Low.BinderC(WidthRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.ColumnLatDWidth, 
				static (double p) => p);
			// Maps the banner height to a vertical placement: for example HighBannerHeight 0 or 1
			// gives Center, while 40 gives End, pinning LColumnHigh to the bottom.
			LColumnHigh.BinderC(VerticalOptionsProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.HighBannerHeight,
				static (double p) =>  p > 1? LayoutOptions.End : LayoutOptions.Center);
			// Same threshold as above but with Start: TuningBannerHeight 40 places LColumnLow at
			// the top, and 1 or less centres it.
			LColumnLow.BinderC(VerticalOptionsProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.TuningBannerHeight,
				static (double p) =>  p > 1? LayoutOptions.Start : LayoutOptions.Center);
				
			//LRows03
			lHauteurManche.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.HeightRowHautManche);
			// Each numbered row gets its own GuideVM height, so rows can differ in size; lRow01 to
			// lRow09 map one-to-one to RowHeightFret01 to RowHeightFret09.
			lRow01.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.RowHeightFret01);
			lRow02.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.RowHeightFret02);
			lRow03.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.RowHeightFret03);
			lRow04.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.RowHeightFret04);
			lRow05.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.RowHeightFret05);
			lRow06.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.RowHeightFret06);
			lRow07.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.RowHeightFret07);
			lRow08.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.RowHeightFret08);
			lRow09.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.RowHeightFret09);
			//LRows03
			
			// Page pleine page Top
		FullGuidePage00.SetBinding(IsVisibleProperty, 
			static (DorveMex.MVVMViewModel.GuideVM b) => b.FullGuidePageIsVisible00,
			BindingMode.TwoWay);
		// FullGuidePage00, FullGuideTop00 and FullGuideBottom00 share FullGuidePageIsVisible00, so
		// they show and hide together; being TwoWay, a change to IsVisible on any of them is
		// written back to the view model.
		FullGuideTop00.SetBinding(IsVisibleProperty, 
			static (DorveMex.MVVMViewModel.GuideVM b) => b.FullGuidePageIsVisible00,
			BindingMode.TwoWay);
		FullGuideBottom00.SetBinding(IsVisibleProperty, 
			static (DorveMex.MVVMViewModel.GuideVM b) => b.FullGuidePageIsVisible00,
			BindingMode.TwoWay);
		// The button runs GuidePageNextCommand, which lives in the view model.
		BtnGuideNext.SetBinding(Button.CommandProperty, 
			static (DorveMex.MVVMViewModel.GuideVM b) => b.GuidePageNextCommand);
		// FullGuidePage01 has its own flag, so its visibility is set independently of the three
		// elements above.
		FullGuidePage01.SetBinding(IsVisibleProperty, 
			static (DorveMex.MVVMViewModel.GuideVM b) => b.FullGuidePageIsVisible01,
			BindingMode.TwoWay);
		// Shares HighBannerHeight with the LColumnHigh placement, so this banner's height and that
		// column's alignment change together.
		FullGuideBanner01.SetBinding(HeightRequestProperty, 
			static (DorveMex.MVVMViewModel.GuideVM b) => b.HighBannerHeight);
			// Page pleine page Top
		
			// lGuides 01-06
				// l05m
			ImageX6Ls1.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X6LsizeScaled);
			// Both images in this pair take X6LsizeScaled, so they always match in height.
			ImageX6Ls2.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X6LsizeScaled);
				// m7 X3
			ImageX7Ls1.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			// Every ImageX7Ls image from here to ImageX7Ls13 shares X7LsizeScaled, so one
			// view-model change resizes all of them at once.
			ImageX7Ls2.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
				// m7 X4
			ImageX7Ls3.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Ls4.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
				// m7 X1
			ImageX7Ls5.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Ls6.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
				// m7 X2
			ImageX7Ls7.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Ls8.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Ls9.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Ls10.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Ls11.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Ls12.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Ls13.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
				
			// Caps the column's width with MaximumWidthRequest rather than fixing it, so it can
			// render narrower than ColumnLatDWidth.
			ColumnLatD.BinderC(MaximumWidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.ColumnLatDWidth,
				static (double p) =>  p);
			lLFrette.BinderC(MaximumWidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.LargeurListChords,
				static (double p) =>  p);
			LColumnP.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.ColumnLatDWidth,
				static (double p) =>  p);
			BColD.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.Ssize,
				static (double p) => p);
			// PColD takes both height and width from ColumnLatDWidthScaled (see the width binding
			// below), so it stays square.
			PColD.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.ColumnLatDWidthScaled,
				static (double p) => p);
				
			// Image2D's width follows Ssize but its height follows X4LsizeScaled, so its aspect
			// ratio depends on both values.
			Image2D.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.Ssize,
				static (double p) => p);
			PColD.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.ColumnLatDWidthScaled,
				static (double p) => p);
			LColumnD.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X2Ssize,
				static (double p) => p);
			SColD.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.XSsizeScaled,
				static (double p) => p);
				
			Image2D.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X4LsizeScaled,
				static (double p) => p);
			PColS.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.XSsizeScaled,
				static (double p) => p);
				//PSecScale
			X6LsizeStackLayout.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X4LsizeScaled,
				static (double p) =>  p);
			// X6LayoutScaled takes its height from X4LsizeScaled and its width from XLsizeScaled.
			X6LayoutScaled.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X4LsizeScaled,
				static (double p) =>  p);
			X6LayoutScaled.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.XLsizeScaled,
				static (double p) =>  p);
			X7LScaleX6.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.XSsizeScaled,
				static (double p) =>  p);
			X7LScaleX6.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X4LsizeScaled,
				static (double p) =>  p);
				//PSaut3
			X7LScaleX3.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X4LsizeScaled,
				static (double p) =>  p);
			XScaleX3.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.XLsizeScaled,
				static (double p) => p);
			LXScaleX3.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.XSsizeScaled,
				static (double p) =>  p);
				//PSaut11
			X7LScaleX4.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X4LsizeScaled,
				static (double p) =>  p);
			// LXScaleX7 is bound twice: height to XSsizeScaled here and width to X4LsizeScaled
			// further down.
			LXScaleX7.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.XSsizeScaled,
				static (double p) => p);
			XScaleX7.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X4LsizeScaled,
				static (double p) =>  p);
				//PSaut16
			X7LScaleX7.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.LsizeScaled,
				static (double p) =>  p);
			LayoutScaleX7.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.XSsizeScaled,
				static (double p) => p);
			LXScaleX7.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X4LsizeScaled,
				static (double p) =>  p);
			// This block repeats the X7 pattern for index 8: height from LsizeScaled, layout width
			// from XSsizeScaled, label width from X4LsizeScaled.
			X7LScaleX8.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.LsizeScaled,
				static (double p) =>  p);
			LayoutScaleX8.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.XSsizeScaled,
				static (double p) => p);
			LXScaleX8.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X4LsizeScaled,
				static (double p) =>  p);
			X7LScaleX9.BinderC(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.LsizeScaled,
				static (double p) =>  p);
			LayoutScaleX9.BinderC(WidthRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.XSsizeScaled,
				static (double p) => p);

		// lGuides 07-12
				// m6
			ImageX6Chords1.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X6LsizeScaled);
			// The chord images follow the same scheme as the ImageX6Ls and ImageX7Ls images, so
			// both sets resize together when X6LsizeScaled or X7LsizeScaled changes.
			ImageX6Chords2.SetBinding(HeightRequestProperty,
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X6LsizeScaled);
				// m7 X1
			ImageX7Chords1.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Chords2.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
				// m7 X2
			ImageX7Chords3.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Chords4.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
				// m7 X3
			ImageX7Chords5.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Chords6.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
				// M7
			ImageX7Chords7.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Chords8.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
				// m7b5 X2
			ImageX7Chords9.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			ImageX7Chords10.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
				// m7b5 X3
			ImageX7Chords11.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
			// The last chord image; a new chord image needs a binding added here, or it keeps its
			// XAML height.
			ImageX7Chords12.SetBinding(HeightRequestProperty, 
				static (DorveMex.MVVMViewModel.GuideVM b) => b.X7LsizeScaled);
	}
}
