/*
 * Builds the guide page and binds it to a GuideVM. It sets the view model's page count to 5 and
 * installs two async commands, next and previous, each taking a step code from "00" to "05". Each
 * command runs two switches in order. The first collapses the expander of the section being left,
 * stores its height and toggles visibility flags. The second waits briefly, opens the target
 * expander, scrolls to a marker element and, for the first step, resizes the neck drawing.
 */
using CommunityToolkit.Mvvm.Input;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class GuidePage : ContentPage
{
	public GuidePage(GuideVM viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
		
		// Reads the current display size once, at construction. isTall is true when height exceeds
		// 1.5 times width: 2400×1080 gives 2400 > 1620, so it is tall. The same screen in
		// landscape (1080 tall, 2400 wide) is not. The next command captures it, and only step
		// "00" reads it.
		var height01 = DeviceDisplay.Current.MainDisplayInfo.Height;
		var width01 = DeviceDisplay.Current.MainDisplayInfo.Width;
		bool isTall = height01 > 1.5 * width01;
		
		if (viewModel != null)
		{
			viewModel.CurrentNumberOfPages = 5;
		}
		
		// Next command. The first switch only collapses sections and sets flags, with no awaits.
		// That state is therefore set before the delays in the second switch let the collapse show
		// on screen.
		viewModel.GuidePageNextCommand = new AsyncRelayCommand<string>(async (cmd) =>
		{
			switch (cmd)
			{
				case "00":
					
					viewModel.IsExpanded01 = false;
					// Each expander height is the measured content height plus a 20-unit margin.
					// Content laid out at 300 gives 320. Here it is read right after IsExpanded
					// changes, so it reflects the last layout pass.
					viewModel.HeightGuideExpander01 = GetStarted01.Height + 20;
					
					// Scales X6Lsize to 80% of Lsize, so an Lsize of 50 gives 40.
					viewModel.X6Lsize = viewModel.Lsize * 0.8;
					
					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible04 = false;
					}
					
					viewModel.IsExpanded02 = false;
					viewModel.HeightGuideExpander02 = GetStarted02.Height + 20;
	
					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible01 = true;
					}
					break;
				case "01":
					viewModel.IsExpanded02 = false;
					viewModel.HeightGuideExpander02 = GetStarted02.Height + 20;
					
					viewModel.IsExpanded03 = false;
					viewModel.HeightGuideExpander03 = GetStarted03.Height + 20;

					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible02 = true;
					}
					break;
				case "02":
					viewModel.IsExpanded03 = false;
					viewModel.HeightGuideExpander03 = GetStarted03.Height + 20;
					
					viewModel.IsExpanded04 = false;
					viewModel.HeightGuideExpander04 = GetStarted04.Height + 20;
					
					viewModel.X6LsizeScaled = viewModel.X6Lsize * 0.8;
					viewModel.X2LsizeScaled = viewModel.X2Lsize * 0.8;
					
					viewModel.IsExpanded05 = false;
					viewModel.HeightGuideExpander05 = GetStarted05.Height + 20;
					
					viewModel.X6LsizeScaled = viewModel.X6Lsize;
					viewModel.X2LsizeScaled = viewModel.X2Lsize;

					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible02 = true;
					}
					break;
				case "03":
					viewModel.IsExpanded04 = false;
					viewModel.HeightGuideExpander04 = GetStarted04.Height + 20;
					
					viewModel.X6LsizeScaled = viewModel.X6Lsize;
					viewModel.X2LsizeScaled = viewModel.X2Lsize;

					viewModel.IsExpanded05 = false;
					viewModel.HeightGuideExpander05 = GetStarted05.Height + 20;

					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible02 = true;
					}
					break;
				case "04":
					
					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible04 = true;
					}
					
					viewModel.IsExpanded06 = false;
					viewModel.HeightGuideExpander06 = GetStarted06.Height + 20;
					break;
				default:
					break;
			}
			
			switch (cmd)
			{
				case "00":

					// The 200 ms pause gives the collapses above time to take effect before
					// section 02 opens. ConfigureAwait(true) resumes on the UI context, which the
					// following view and element updates depend on.
					await Task.Delay(200).ConfigureAwait(true);

					viewModel.IsExpanded02 = true;

					viewModel.HeightGuideExpander02 = GetStarted02.Height + 20;

					await Task.Delay(50).ConfigureAwait(true);

					// Animates the scroll view so GuideLongNeckWithText sits in the center. A
					// short 50 ms pause follows before the neck parts are resized.
					ScrollGuideHeightFretUntil_09.ScrollToAsync(GuideLongNeckWithText, ScrollToPosition.Center, true);

					await Task.Delay(50).ConfigureAwait(true);

					// The side strip's height is the five fret row heights plus the top row height
					// plus 16. Rows of 60 with a top row of 40 give 300 + 40 + 16 = 356.
					MancheLatExt.HeightRequest = viewModel.RowHeightFret01
						+ viewModel.RowHeightFret02 + viewModel.RowHeightFret03
						+ viewModel.RowHeightFret04 + viewModel.RowHeightFret05
						+ viewModel.HeightRowHautManche + 16;

					// The neck body gets 87% of LargeurManche, so 200 gives 174. The side columns
					// take their widths straight from the view model.
					MancheG.WidthRequest = viewModel.LargeurManche * 0.87;
					
					MancheLatG.WidthRequest = viewModel.ColumnLatGWidth;

					MancheLatD.WidthRequest = viewModel.ColumnLatDWidth;
					
					// All three banners use 80% of HighBannerHeight on tall screens and 90%
					// otherwise. A HighBannerHeight of 100 gives 80 or 90.
					if (isTall)
					{
						GuideLowBanner.HeightRequest = viewModel.HighBannerHeight * 0.8;
						
						GuideHighBanner.HeightRequest = viewModel.HighBannerHeight * 0.8;
						
						LowHighBanner.HeightRequest = viewModel.HighBannerHeight * 0.8;
					}
					else
					{
						GuideLowBanner.HeightRequest = viewModel.HighBannerHeight * 0.9;
						
						GuideHighBanner.HeightRequest = viewModel.HighBannerHeight * 0.9;
						
						LowHighBanner.HeightRequest = viewModel.HighBannerHeight * 0.9;
					}
					
					break;
				case "01":
					// Step "01" needs no delay because it opens no expander; it only scrolls
					// GuideFirstNoteExplanation to the top.
					ScrollGuideHeightFretUntil_09.ScrollToAsync(GuideFirstNoteExplanation, ScrollToPosition.Start, true);
					break;
				case "02":
					// Steps "02" and "03" follow the same pattern. They wait 100 ms, open the next
					// expander, record its height, wait 50 ms so the layout can grow, then bring
					// the marker into view.
					await Task.Delay(100).ConfigureAwait(true);

					viewModel.IsExpanded03 = true;

					viewModel.HeightGuideExpander03 = GetStarted03.Height + 20;

					await Task.Delay(50).ConfigureAwait(true);

					ScrollGuideHeightFretUntil_09.ScrollToAsync(Make2Sounds, ScrollToPosition.MakeVisible, true);
					break;
				case "03":
					await Task.Delay(100).ConfigureAwait(true);

					viewModel.IsExpanded04 = true;

					viewModel.HeightGuideExpander04 = GetStarted04.Height + 20;

					await Task.Delay(50).ConfigureAwait(true);

					ScrollGuideHeightFretUntil_09.ScrollToAsync(Make4Sounds, ScrollToPosition.MakeVisible, true);
					break;
				case "04":
					ScrollGuideHeightFretUntil_09.ScrollToAsync(CapoDescription, ScrollToPosition.MakeVisible, true);
					break;
				default:
					break;
			}
		});

		// Previous command. The code names the step being left. The first switch collapses that
		// step's expander. The second reopens the one before it and scrolls to its marker. Code
		// "05" collapses nothing and only sets IdGuidePageIsVisible04.
		viewModel.GuidePagePreviousCommand = new AsyncRelayCommand<string>(async (cmd) =>
		{
			switch (cmd)
			{
				case "01":

					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible04 = false;
					}

					viewModel.IsExpanded02 = false;
					viewModel.HeightGuideExpander02 = GetStarted02.Height + 20;

					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible01 = true;
					}

					break;

				case "02":

					viewModel.IsExpanded03 = false;
					viewModel.HeightGuideExpander03 = GetStarted03.Height + 20;

					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible02 = true;
					}

					break;

				case "03":

					viewModel.IsExpanded04 = false;
					viewModel.HeightGuideExpander04 = GetStarted04.Height + 20;

					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible02 = true;
					}

					break;

				case "04":

					viewModel.IsExpanded05 = false;
					viewModel.HeightGuideExpander05 = GetStarted05.Height + 20;

					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible02 = true;
					}

					break;

				case "05":

					if (viewModel != null)
					{
						viewModel.IdGuidePageIsVisible04 = true;
					}

					break;

				default:
					break;
			}

			switch (cmd)
			{
				case "01":

					await Task.Delay(100).ConfigureAwait(true);

					viewModel.IsExpanded01 = true;

					viewModel.HeightGuideExpander01 = GetStarted01.Height + 20;

					await Task.Delay(50).ConfigureAwait(true);

					// Scrolls so the end of GuideWhatLongNeck is aligned to the viewport.
					ScrollGuideHeightFretUntil_09.ScrollToAsync(GuideWhatLongNeck, ScrollToPosition.End, true);

					await Task.Delay(50).ConfigureAwait(true);

					// Undoes the step "00" sizing. The side strip drops to 0.001 of one fret row,
					// MancheG and MancheLatG go to zero width, and MancheLatD widens to 1.1 times
					// its column. A column of 40 gives 44.
					MancheLatExt.HeightRequest = viewModel.RowHeightFret01 * 0.001;

					MancheG.WidthRequest = viewModel.LargeurManche * 0;

					MancheLatG.WidthRequest = viewModel.ColumnLatGWidth * 0;

					MancheLatD.WidthRequest = viewModel.ColumnLatDWidth * 1.1;
					
						
					break;
				case "02":
					await Task.Delay(100).ConfigureAwait(true);

					viewModel.IsExpanded02 = true;

					viewModel.HeightGuideExpander02 = GetStarted02.Height + 20;

					await Task.Delay(50).ConfigureAwait(true);

					ScrollGuideHeightFretUntil_09.ScrollToAsync(GuideFirstNoteExplanation, ScrollToPosition.Start, true);
					break;
				case "03":
					await Task.Delay(100).ConfigureAwait(true);

					viewModel.IsExpanded03 = true;

					viewModel.HeightGuideExpander03 = GetStarted03.Height + 20;

					await Task.Delay(50).ConfigureAwait(true);

					ScrollGuideHeightFretUntil_09.ScrollToAsync(Make2Sounds, ScrollToPosition.MakeVisible, true);
					break;
				case "04":
					await Task.Delay(100).ConfigureAwait(true);

					viewModel.IsExpanded04 = true;

					viewModel.HeightGuideExpander04 = GetStarted04.Height + 20;

					await Task.Delay(50).ConfigureAwait(true);

					ScrollGuideHeightFretUntil_09.ScrollToAsync(Make4Sounds, ScrollToPosition.MakeVisible, true);
					break;
				case "05":
					// Reopens section 05 and brings CapoDescription into view. This matches where
					// the next command leaves the user after step "04".
					await Task.Delay(100).ConfigureAwait(true);

					viewModel.IsExpanded05 = true;

					viewModel.HeightGuideExpander05 = GetStarted05.Height + 20;

					await Task.Delay(50).ConfigureAwait(true);

					ScrollGuideHeightFretUntil_09.ScrollToAsync(CapoDescription, ScrollToPosition.MakeVisible, true);
					break;
				default:
					break;
			}
		});
	}
}
