/*
 * Builds the XAML-defined layout, then exposes its chord color scroll view through a public field.
 */
using CommunityToolkit.Mvvm.Input;
using DorveMex.MVVMViewModel;


namespace DorveMex.MVVMView;

public partial class ChordsColorView : Grid
{

	public ScrollView scrollView;

	public ChordsColorView()
	{
		InitializeComponent();
		scrollView = ChordColorScrollView;
	}
}
