namespace DorveMex.MVVMView;

/// <summary>
/// páginas du Guide 
/// </summary>

public partial class GuideNavigationView : Grid
{
    public GuideNavigationView()
    {
        // Builds the XAML children; OneTime bindings read the inherited BaseVM once.
        this.InitializeComponent();
    }
}
