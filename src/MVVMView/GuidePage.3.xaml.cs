/*
 * Code-behind for a guide page that, each time it appears, sets visibility flags and sizes on its
 * GuideVM binding context, starts the view model's next and previous commands without awaiting
 * them, and shows one flag image based on the current culture.
 */
using DorveMex.MVVMViewModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;



namespace DorveMex.MVVMView;

public partial class GuidePage : ContentPage
{


    protected override void OnAppearing()
    {

        base.OnAppearing();

   

        // If flag 03 was false, the larger sizes (35, 65, 50) are set and 0505 is cleared, so the
        // next check falls to its else branch.
        if ((BindingContext as GuideVM).ExpressGuidePageIsVisible03 == false)
        {


            (BindingContext as GuideVM).ExpressGuidePageIsVisible03 = true;

            (BindingContext as GuideVM).ExpressGuidePageIsVisible0505 = false;


            (BindingContext as GuideVM).XLsize = 35;
            (BindingContext as GuideVM).RowHeightFret06 = 65;
            (BindingContext as GuideVM).X3Lsize = 50;

        }


        // The smaller sizes (25, 35, 35) apply only when 03 was already true and 0505 stays true.
        if ((BindingContext as GuideVM).ExpressGuidePageIsVisible0505 == true)
        {

           (BindingContext as GuideVM).ExpressGuidePageIsVisible0505 = true;

            (BindingContext as GuideVM).XLsize = 25;
            (BindingContext as GuideVM).RowHeightFret06 = 35;
            (BindingContext as GuideVM).X3Lsize = 35;
        }


        else
        {
            (BindingContext as GuideVM).ExpressGuidePageIsVisible0505 = false;

        }


        (BindingContext as GuideVM).ExpressGuidePageIsVisible00 = false;

        (BindingContext as GuideVM).GuidePageNextCommand.ExecuteAsync(null!);

        (BindingContext as GuideVM).GuidePagePreviousCommand.ExecuteAsync(null!);



        // Only the exact string "fr-FR" shows the French flag; any other culture shows the English
        // one.
        if (LanguageService.Culture == "fr-FR")
        {

            FlagFr.IsVisible = true;
            FlagEn.IsVisible = false;

        }
        else
        {
            FlagFr.IsVisible = false;
            FlagEn.IsVisible = true;
        }

    }


    /// <summary>
    /// Only forwards to the base handler; no view-model state is reset when the page leaves.
    /// </summary>
    protected override async void OnDisappearing()
    {

        base.OnDisappearing();

    }




}
