/*
 * Builds the page by loading the layout its XAML markup defines.
 */
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class QuestionPage : ContentPage
{
	public QuestionPage()
	{
		InitializeComponent();
	}
}
