/*
 * Builds the question screen from its markup, hides the navigation bar, and binds the page to the
 * supplied view model.
 */
using CommunityToolkit.Maui.Views;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class QuestionPage : ContentPage
{
	public QuestionPage(QuestionVM questionVM)
	{
		try
		{
			InitializeComponent();

			NavigationPage.SetHasNavigationBar(this, false);

			BindingContext = questionVM; 
		}
		catch (Exception ex) { }
	}
}
