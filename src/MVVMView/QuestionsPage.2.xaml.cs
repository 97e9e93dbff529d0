/*
 * Page code-behind that keeps the view model passed to its constructor and makes it the page's
 * binding source.
 */
using DorveMex.Model;
using DorveMex.ViewModel;

namespace DorveMex.MVVMView;

public partial class QuestionsPage : ContentPage
{
	QuestionsViewModel viewmodel;

	public QuestionsPage(QuestionsViewModel viewmodel)
    {
		InitializeComponent();
		this.viewmodel = viewmodel;
		BindingContext = viewmodel;
	}
}
