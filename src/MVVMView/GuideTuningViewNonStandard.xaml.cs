/*
 * Grid-based view whose constructor loads its layout from the paired XAML.
 */
using DorveMex.MVVMViewModel;
using Microsoft.Maui.Controls.Shapes;

namespace DorveMex.MVVMView;

public partial class GuideTuningViewNonStandard : Grid
{
	public GuideTuningViewNonStandard()
	{
		// Builds the XAML-declared children; skipping it leaves the grid empty.
		InitializeComponent();
    }
}
