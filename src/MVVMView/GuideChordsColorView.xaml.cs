/*
 * Code-behind for a MAUI Grid whose content is declared in XAML.
 */
using Microsoft.Maui.Controls;

namespace DorveMex.MVVMView;

public partial class GuideChordsColorView : Grid
{
	public GuideChordsColorView()
	{
		// Builds the XAML-declared children; skipping it leaves the grid empty.
		InitializeComponent();
	}
}
