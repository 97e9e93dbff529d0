/*
 * Backs a MAUI Grid whose layout is declared in XAML.
 */
using Microsoft.Maui.Controls;

namespace DorveMex.MVVMView;

public partial class TuningViewPresets : Grid
{
	public TuningViewPresets()
	{
        // Creates the child views declared in the paired XAML.
        InitializeComponent();

    }
}
