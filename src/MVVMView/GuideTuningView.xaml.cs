/*
 * Grid-based view whose content comes entirely from its paired XAML markup.
 */
using DorveMex.MVVMViewModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DorveMex.MVVMView;

public partial class GuideTuningView : Grid
{
	public GuideTuningView()
	{
		// Builds the XAML-declared children; without it the grid stays empty.
		InitializeComponent();
	}
    
}
