/*
 * Grid-based view whose child layout is declared in XAML and compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;
namespace DorveMex.MVVMView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GuideFullPageBisView : Grid
    {
        public GuideFullPageBisView()
        {
            InitializeComponent();
        }
    }
}
