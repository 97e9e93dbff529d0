/*
 * Code-behind for a XAML content view whose constructor only loads its markup.
 */
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class GuideQuizzView : ContentView
{
	public GuideQuizzView()
	{
		InitializeComponent();
	}
}
