/*
 * Grid-derived view whose constructor just builds its markup-declared content through
 * InitializeComponent.
 */
using System.Resources;
using DorveMex.Behaviors;

namespace DorveMex.MVVMView;

public partial class NavigationView : Grid
{
    public NavigationView()
    {
        InitializeComponent();
    }
}
