/*
 * Builds the guide page and binds it to the guide view model held by the repository from GetRepo.
 */
using DorveMex.MVVMViewModel;
using DorveMex.Resources.i18n;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Layouts;
namespace DorveMex.MVVMView;

public partial class GuidePage : ContentPage
{
	appRepository appRepo;
	static appRepository? fromapp;

    public GuidePage(appRepository appRepo,GuideVM guideVM)
	{	this.appRepo = appRepository.GetRepo();
        // Binds to the repository's guideVM, which may differ from the injected guideVM used
        // below.
        this.BindingContext = this.appRepo.guideVM;
		guideVM.GuidePageisnotAppearing();
        InitializeComponent();
    }
}
