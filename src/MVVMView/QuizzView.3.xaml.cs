/*
 * Builds the QuizzView content view, running a shared helper on it before its XAML loads.
 */
namespace DorveMex.MVVMView;

using static DorveMex.GlobalHelpers;                   // Ajout DorveMex 250420 => embauche directe des helpers

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class QuizzView : ContentView
{

    public QuizzView()
    {
        // Exceptions are logged, not thrown, so construction still completes.
        try
        {
            SetMainVMBindingContext(this);
            InitializeComponent();
        }
        catch (Exception ex) { LogCatchingExceptionsMsg(nameof(QuizzView), ex); }
    }

}
