/*
 * Restores a transposer page's display settings from stored preferences each time it appears, and
 * picks a text size from the width it is given. On appearing, it attaches a fresh TransposeVM,
 * reads opacity, note position and case height into the page's properties, and only then calls
 * RopeTransposerEbSampleTypeRowCommand. Layout passes set Ssize separately from the preference
 * loading.
 */
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class TransposePage : ContentPage
{
    public TransposePage()
    {
        Opacity = 10;
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();
        // A new view model is created on every appearance, so state held by an earlier instance is
        // not carried over when the page is shown again.
        BindingContext = new TransposeVM();

        // Passing the current value as the default means a missing key leaves the property
        // unchanged.
        TransposerOpacity13 = Preferences.Get("TransposerOpacity", TransposerOpacity13);
        // A missing key reads as 0 and selects Note00. A stored value outside 0 to 12 matches no
        // case and leaves every horizontal flag as it was. Flags are only ever set to true here,
        // never cleared.
        switch ((int)Preferences.Get("NotePosition", 0))
        {
            case 0:
                Note00Horizontal = true;
                break;
            case 1:
                Note01Horizontal = true;
                break;
            case 2:
                Note02Horizontal = true;
                break;
            case 3:
                Note03Horizontal = true;
                break;
            case 4:
                Note04Horizontal = true;
                break;
            case 5:
                Note05Horizontal = true;
                break;
            case 6:
                Note06Horizontal = true;
                break;
            case 7:
                Note07Horizontal = true;
                break;
            case 8:
                Note08Horizontal = true;
                break;
            case 9:
                Note09Horizontal = true;
                break;
            case 10:
                Note10Horizontal = true;
                break;
            case 11:
                Note11Horizontal = true;
                break;
            case 12:
                Note12Horizontal = true;
                break;
        }
        // Reads the same key with the same mapping as above, so the chosen position gets both
        // flags. For example, a stored 5 sets Note05Horizontal and Note05Visible.
        switch ((int)Preferences.Get("NotePosition", 0))
        {
            case 0:
                Note00Visible = true;
                break;
            case 1:
                Note01Visible = true;
                break;
            case 2:
                Note02Visible = true;
                break;
            case 3:
                Note03Visible = true;
                break;
            case 4:
                Note04Visible = true;
                break;
            case 5:
                Note05Visible = true;
                break;
            case 6:
                Note06Visible = true;
                break;
            case 7:
                Note07Visible = true;
                break;
            case 8:
                Note08Visible = true;
                break;
            case 9:
                Note09Visible = true;
                break;
            case 10:
                Note10Visible = true;
                break;
            case 11:
                Note11Visible = true;
                break;
            case 12:
                Note12Visible = true;
                break;
        }

        HauteurTransposerCases = Preferences.Get("CaseHeight", HauteurTransposerCases);
        // Called last, so it runs after the preference-loaded values have been assigned.
        RopeTransposerEbSampleTypeRowCommand();

    }
    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // The comparison is strict: a width of 800 gives Ssize 22, while exactly 700 gives 16.
        if (width > 700)
        {
            Ssize = 22;
        }
        else
        {
            Ssize = 16;
        }
    }
}
