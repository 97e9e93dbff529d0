/*
 * Code-behind for a Grid view whose XAML layout is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuideChordsColorFullView : Grid
{
    #region WINDOW-Management

    public GuideChordsColorFullView()
	{
        // Builds the XAML-declared children; named elements stay null until this runs.
        InitializeComponent();
    }

    #endregion
}
